/*
 * The role provider registers its default name and description and uses PgSqlDataAccess for
 * storage. It binds and reads parameters with the same Guid-as-bits and Binary-as-Text mapping as
 * the personalization provider.
 */
using JallaRel.PostgreSql;
using JallaRel.Common;
using System.Data;

namespace JallaRel.PostgreSql.Web.Providers
{
	public sealed class PgSqlRoleProvider : JallaRel.Common.Web.Providers.DbRoleProvider
	{
		public PgSqlRoleProvider() : base("PgSqlRoleProvider", "PostgreSQLDirect Role provider", PgSqlDirectFactory.Instance) { }

		internal override JallaRel.Common.Web.Providers.DbDataAccess CreateStore()
		{
			return new PgSqlDataAccess(this, PgSqlDirectFactory.Instance, ApplicationName);
		}
		
		protected override void ApplyParameterInfo(System.Data.Common.DbParameter parameter, DbType dbType, object value)
		{
			PgSqlParameter pgParameter = (PgSqlParameter)parameter;

			switch (dbType)
			{
				case DbType.Binary: pgParameter.PgSqlType = PgSqlType.Text; break;
				case DbType.Guid: pgParameter.PgSqlType = PgSqlType.Bit; break;
				default: pgParameter.DbType = dbType; break;
			}

			// With a null value the type is still set, but Value is left as it is, so a null Guid
			// never reaches the cast.
			if (value != null)
				switch (dbType)
				{
					case DbType.Guid: pgParameter.Value = new System.Collections.BitArray(((System.Guid)value).ToByteArray()); break;
					default: pgParameter.Value = value; break;
				}
		}

		protected override object ReadField(IDataReader reader, int i, DbType dbType)
		{
			switch (dbType)
			{
				case DbType.Guid:
					// The 16-byte unpacking is the same as in PgSqlDataAccess.ReadValue.
					System.Collections.BitArray bitArray = ((PgSqlDataReader)reader).GetBitArray(i);
					byte[] bytes = new byte[16];
					bitArray.CopyTo(bytes, 0);
					return new System.Guid(bytes);
				default:
					return reader.GetValue(i);
			}
		}
	}
}

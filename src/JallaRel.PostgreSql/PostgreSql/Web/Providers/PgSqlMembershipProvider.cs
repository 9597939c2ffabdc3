/*
 * Adapts the shared database membership provider to PostgreSQL through PgSqlDirectFactory,
 * building a PgSqlDataAccess bound to the current ApplicationName. Values are converted at the
 * database boundary. A Guid parameter becomes a BitArray over its 16 bytes and is typed Bit. When
 * reading, that bit array is copied back into 16 bytes to rebuild the same Guid. Binary parameters
 * are typed Text, and every other type keeps its DbType.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Web.Security;
using JallaRel.Common.Web.Providers;

namespace JallaRel.PostgreSql.Web.Providers
{
	public sealed class PgSqlMembershipProvider : DbMembershipProvider
	{
		public PgSqlMembershipProvider()
			: base("PgSqlMembershipProvider", "PostgreSQLDirect membership provider", PgSqlDirectFactory.Instance)
		{
		}

		internal override DbDataAccess CreateMembershipHandler()
		{
			return new PgSqlDataAccess(this, PgSqlDirectFactory.Instance, ApplicationName);
		}

		protected override object ReadField(IDataReader reader, int i, DbType dbType)
		{
			switch(dbType)
			{
				case DbType.Guid:
					// The reader must be a PgSqlDataReader, or this cast throws.
					BitArray bitArray = ((PgSqlDataReader)reader).GetBitArray(i);
					byte[] bytes = new byte[16];
					bitArray.CopyTo(bytes, 0);
					return new Guid(bytes);
				default:
					return reader.GetValue(i);
			}
		}

		protected override void ApplyParameterInfo(DbParameter parameter, DbType dbType, object value)
		{
			var param = (PgSqlParameter)parameter;
			switch (dbType)
			{
				case DbType.Binary:
					param.PgSqlType = PgSqlType.Text;
					break;
				case DbType.Guid:
					param.PgSqlType = PgSqlType.Bit;
					break;
				default:
					param.DbType = dbType;
					break;
			}

			switch(dbType)
			{
				case DbType.Guid:
					// When dbType is Guid, value must be a boxed Guid for this unboxing to
					// succeed.
					param.Value = new BitArray(((Guid)value).ToByteArray());
					break;
				default:
					param.Value = value;
					break;
			}
		}
	}
}

/*
 * Adapts the shared database profile provider to PostgreSQL through PgSqlDirectFactory, creating a
 * PgSqlDataAccess tied to the current ApplicationName. A Guid is stored as a PostgreSQL bit value.
 * Writing wraps its 16 bytes in a BitArray typed Bit, and reading copies the column's bits into a
 * 16-byte array and rebuilds the Guid. Types other than Guid and Binary keep their DbType and
 * value unchanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Web.Profile;
using JallaRel.Common.Web.Providers;

namespace JallaRel.PostgreSql.Web.Providers
{
	public sealed class PgSqlProfileProvider : DbProfileProvider
	{
		public PgSqlProfileProvider()
			: base("PgSqlProfileProvider", "PostgreSQLDirect profile provider", PgSqlDirectFactory.Instance)
		{
		}

		internal override DbDataAccess CreateDataAccessor()
		{
			return new PgSqlDataAccess(this, PgSqlDirectFactory.Instance, ApplicationName);
		}

		protected override object ReadField(IDataReader reader, int i, DbType dbType)
		{
			switch (dbType)
			{
				case DbType.Guid:
					// Casting to PgSqlDataReader is needed because GetBitArray is not part of
					// IDataReader.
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
				// Profile binary data uses ByteA, unlike the membership provider, which uses Text.
				case DbType.Binary:
					param.PgSqlType = PgSqlType.ByteA;
					break;
				case DbType.Guid:
					param.PgSqlType = PgSqlType.Bit;
					break;
				default:
					param.DbType = dbType;
					break;
			}

			switch (dbType)
			{
				case DbType.Guid:
					// A Guid's 16 bytes give 128 bits, which is what ReadField copies back.
					param.Value = new BitArray(((Guid)value).ToByteArray());
					break;
				default:
					param.Value = value;
					break;
			}
		}
	}
}

/*
 * Adapts the shared personalization provider to PostgreSQL: the base provider gets a
 * PgSqlConnection, blob parameters are typed ByteA, and data access goes through PgSqlDataAccess.
 * PgSqlDataAccess stores each Guid as a bit string built from the Guid's 16 bytes and rebuilds the
 * Guid from those bits on read.
 */
using System;
using System.Collections;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using System.Web.UI.WebControls.WebParts;
using JallaRel.PostgreSql;
using JallaRel.Common;

namespace JallaRel.PostgreSql.Web.Providers
{
  /// <summary>
  /// Represents storage for Web Part personalization data.
  /// </summary>
  public class PgSqlPersonalizationProvider :
    JallaRel.Common.Web.Providers.DbPersonalizationProvider
  {
    protected override DbConnection CreateConnection()
    {
      return new PgSqlConnection();
    }

    protected override void SetBlobType(DbParameter parameter)
    {
      ((PgSqlParameter)parameter).PgSqlType = PgSqlType.ByteA;
    }

    internal override JallaRel.Common.Web.Providers.DbDataAccess CreateUserIdResolver()
    {
      return new PgSqlDataAccess(this, PgSqlDirectFactory.Instance, ApplicationName);
    }
  }

  internal class PgSqlDataAccess : JallaRel.Common.Web.Providers.DbDataAccess
  {
    public PgSqlDataAccess(ProviderBase owner,
      System.Data.Common.DbProviderFactory providerFactory, string applicationName)
      : base(owner, providerFactory, applicationName)
    {
    }

    protected override object ReadValue(IDataReader reader, int i, DbType dbType)
    {
      switch (dbType)
      {
        case DbType.Guid:
          // Reverses SetParameterValue: the bit string holds the 128 bits of Guid.ToByteArray, and
          // CopyTo packs them back into the same 16 bytes.
          BitArray bitArray = ((PgSqlDataReader)reader).GetBitArray(i);
          byte[] bytes = new byte[16];
          bitArray.CopyTo(bytes, 0);
          return new Guid(bytes);
        default:
          return reader.GetValue(i);
      }
    }

    protected override void SetParameterValue(DbParameter parameter, DbType dbType, object value)
    {
      PgSqlParameter pgParameter = (PgSqlParameter)parameter;

      switch (dbType)
      {
        // Binary values are bound as Text here, while blobs set through SetBlobType are bound as
        // ByteA.
        case DbType.Binary:
          pgParameter.PgSqlType = PgSqlType.Text;
          break;
        case DbType.Guid:
          pgParameter.PgSqlType = PgSqlType.Bit;
          break;
        default:
          // Every type other than Binary and Guid keeps the standard DbType mapping.
          pgParameter.DbType = dbType;
          break;
      }

      switch (dbType)
      {
        case DbType.Guid:
          // The value must be a boxed Guid, because unboxing null throws. Its 16 bytes become 128
          // bits, which matches the Bit type chosen above.
          pgParameter.Value = new BitArray(((Guid)value).ToByteArray());
          break;
        default:
          pgParameter.Value = value;
          break;
      }
    }
  }
}

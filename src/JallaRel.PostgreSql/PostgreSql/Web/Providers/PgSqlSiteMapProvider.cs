using System.Data.Common;
using JallaRel.PostgreSql;

namespace JallaRel.PostgreSql.Web.Providers
{
  /// <summary>
  /// Represents the PostgreSQL site map provider.
  /// </summary>
  public class PgSqlSiteMapProvider :
    JallaRel.Common.Web.Providers.DbSiteMapProvider
  {
    /// <summary>
    /// Site map queries run on PgSqlConnection instances.
    /// </summary>
    protected override DbConnection CreateConnection()
    {
      return new PgSqlConnection();
    }
  }
}

/*
 * Connects the shared web event provider to PostgreSQL. It opens a new PgSqlConnection, types the
 * Details parameter as Text, and reports int.MaxValue as the details length limit.
 */
using System.Web.Management;

namespace JallaRel.PostgreSql.Web.Providers
{
	public class PgSqlWebEventProvider : Common.Web.Providers.DbWebEventProvider
	{
		protected override System.Data.Common.DbConnection CreateConnection()
		{
			return new PgSqlConnection();
		}

		/// <summary>
		/// The command must already hold a parameter named Details, which must be a PgSqlParameter.
		/// </summary>
		protected override void InitializeParams(System.Data.Common.DbCommand command)
		{
			((PgSqlParameter)(command.Parameters["Details"])).PgSqlType = PgSqlType.Text;
		}

		protected override int MaxDetailsLength
		{
			get { return int.MaxValue; }
		}
	}
}

using System.Data.Common;

namespace JallaRel.PostgreSql
{
	/// <summary>
	/// The provider factory registered under the invariant name JallaRel.PostgreSql; it creates
	/// the provider's connections, commands, parameters and data adapters.
	/// </summary>
	public class PgSqlDirectFactory : DbProviderFactory
	{
		public static readonly PgSqlDirectFactory Instance = new PgSqlDirectFactory();

		public override DbConnection CreateConnection()
		{
			return new PgSqlConnection();
		}

		public override DbCommand CreateCommand()
		{
			return new PgSqlCommand();
		}

		public override DbParameter CreateParameter()
		{
			return new PgSqlParameter();
		}

		public override DbDataAdapter CreateDataAdapter()
		{
			return new PgSqlDataAdapter();
		}
	}

	/// <summary>
	/// Fills data sets from a <see cref="PgSqlCommand"/> and writes their changes back.
	/// </summary>
	public class PgSqlDataAdapter : DbDataAdapter
	{
		public PgSqlDataAdapter()
		{
		}

		public PgSqlDataAdapter(PgSqlCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}
	}
}

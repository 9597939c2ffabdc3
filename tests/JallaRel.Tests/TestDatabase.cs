using System;
using JallaRel.PostgreSql;

// The tests share one database and the process's configuration, which Mono's System.Web takes over
// once it is read (see WebProviderTests): the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JallaRel.Tests
{
	/// <summary>
	/// The test database: JALLAREL_TEST_CONNECTION, or the local testdb that .ci/run prepares.
	/// </summary>
	internal static class TestDatabase
	{
		public static readonly string ConnectionString =
			Environment.GetEnvironmentVariable("JALLAREL_TEST_CONNECTION")
			?? "Host=localhost;Username=postgres;Password=postgres;Database=testdb";

		public static PgSqlConnection Open()
		{
			PgSqlConnection connection = new PgSqlConnection(ConnectionString);
			connection.Open();
			return connection;
		}

		public static void Execute(string sql)
		{
			using (PgSqlConnection connection = Open())
			{
				new PgSqlCommand(sql, connection).ExecuteNonQuery();
			}
		}
	}
}

using System;
using JallaRel.PostgreSql;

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

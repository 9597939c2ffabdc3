/*
 * Runs the PostgreSQL provider against the test database along three paths: the generic
 * DbProviderFactories route with named parameters, a bit(128) column written from and read back
 * into a BitArray, and two transactions on one connection, where the rolled-back insert disappears
 * and the committed one stays.
 */
using System.Collections;
using System.Data;
using System.Data.Common;
using JallaRel.PostgreSql;
using Xunit;

namespace JallaRel.Tests
{
	public class CoreProviderTests
	{
		[Fact]
		public void RegisteredFactoryRunsAParameterizedQuery()
		{
			// Looking up the invariant name must return the provider's singleton factory, so
			// generic ADO.NET code and direct use get the same object.
			DbProviderFactory factory = DbProviderFactories.GetFactory("JallaRel.PostgreSql");
			Assert.Same(PgSqlDirectFactory.Instance, factory);
			using (DbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = TestDatabase.ConnectionString;
				connection.Open();
				DbCommand command = connection.CreateCommand();
				// The :: after :name is a PostgreSQL cast, so the placeholder has to end before
				// it; 41 + 1 gives the 42 checked below.
				command.CommandText = "select :a + 1, :name::text";
				DbParameter a = factory.CreateParameter();
				a.ParameterName = "a";
				a.DbType = DbType.Int32;
				a.Value = 41;
				command.Parameters.Add(a);
				DbParameter name = factory.CreateParameter();
				// One parameter name is given bare and the other with its colon, so both spellings
				// are expected to bind to their placeholders.
				name.ParameterName = ":name";
				name.Value = "x";
				command.Parameters.Add(name);
				using (DbDataReader reader = command.ExecuteReader())
				{
					Assert.True(reader.Read());
					Assert.Equal(42, reader.GetInt32(0));
					Assert.Equal("x", reader.GetString(1));
				}
			}
		}

		[Fact]
		public void BitArrayRoundTripsThroughBit128()
		{
			TestDatabase.Execute("drop table if exists core_bits; create table core_bits (id bit(128))");
			// Sixteen bytes give exactly 128 bits, the width of the bit(128) column.
			BitArray bits = new BitArray(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 });
			using (PgSqlConnection connection = TestDatabase.Open())
			{
				PgSqlCommand insert = new PgSqlCommand("insert into core_bits values (:id)", connection);
				insert.Parameters.Add(new PgSqlParameter("id", bits) { PgSqlType = PgSqlType.Bit });
				Assert.Equal(1, insert.ExecuteNonQuery());
				using (PgSqlDataReader reader = new PgSqlCommand("select id from core_bits", connection).ExecuteReader())
				{
					Assert.True(reader.Read());
					BitArray read = reader.GetBitArray(0);
					Assert.Equal(128, read.Length);
					for (int i = 0; i < 128; i++)
					{
						Assert.Equal(bits[i], read[i]);
					}
				}
			}
		}

		[Fact]
		public void TransactionCommitKeepsAndRollbackDrops()
		{
			TestDatabase.Execute("drop table if exists core_tx; create table core_tx (v int)");
			using (PgSqlConnection connection = TestDatabase.Open())
			{
				PgSqlTransaction rolledBack = connection.BeginTransaction();
				PgSqlCommand insert = new PgSqlCommand("insert into core_tx values (1)", connection);
				insert.Transaction = rolledBack;
				insert.ExecuteNonQuery();
				rolledBack.Rollback();

				DbTransaction committed = connection.BeginTransaction();
				// The base DbTransaction must report the very connection that began it.
				Assert.Same(connection, committed.Connection);
				insert = new PgSqlCommand("insert into core_tx values (2)", connection);
				// The cast back is needed because PgSqlCommand.Transaction takes a
				// PgSqlTransaction, not a DbTransaction.
				insert.Transaction = (PgSqlTransaction)committed;
				insert.ExecuteNonQuery();
				committed.Commit();

				// Only the committed 2 is left. PostgreSQL's sum over int returns bigint, so the
				// ::int cast makes the scalar equal the boxed int 2.
				Assert.Equal(2, new PgSqlCommand("select sum(v)::int from core_tx", connection).ExecuteScalar());
			}
		}
	}
}

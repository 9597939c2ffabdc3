/*
 * Wraps one NpgsqlConnection that is created with the object and disposed with it; its state,
 * Open, Close, ChangeDatabase and transactions pass straight through. PgSqlCommand reaches the
 * Npgsql connection through InnerConnection. PgSqlTransaction pairs this wrapper with Npgsql's
 * transaction, so commands can take InnerTransaction. UserId and Password read and rewrite single
 * keys of the connection string through NpgsqlConnectionStringBuilder.
 */
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace JallaRel.PostgreSql
{
	/// <summary>
	/// A connection to a PostgreSQL server. The connection string is handed on to Npgsql as
	/// given; the work is done by an NpgsqlConnection underneath.
	/// </summary>
	public class PgSqlConnection : DbConnection
	{
		private readonly NpgsqlConnection inner = new NpgsqlConnection();

		public PgSqlConnection()
		{
		}

		public PgSqlConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		internal NpgsqlConnection InnerConnection
		{
			get { return inner; }
		}

		public override string ConnectionString
		{
			get { return inner.ConnectionString; }
			set { inner.ConnectionString = value; }
		}

		/// <summary>
		/// The user name; setting it rewrites the connection string.
		/// </summary>
		public string UserId
		{
			get { return new NpgsqlConnectionStringBuilder(ConnectionString).Username; }
			// Each set parses the current string, changes one key and writes the whole string
			// back, so all other keys are kept.
			set { ConnectionString = new NpgsqlConnectionStringBuilder(ConnectionString) { Username = value }.ConnectionString; }
		}

		/// <summary>
		/// The password; setting it rewrites the connection string.
		/// </summary>
		public string Password
		{
			get { return new NpgsqlConnectionStringBuilder(ConnectionString).Password; }
			set { ConnectionString = new NpgsqlConnectionStringBuilder(ConnectionString) { Password = value }.ConnectionString; }
		}

		public override string Database
		{
			get { return inner.Database; }
		}

		public override string DataSource
		{
			// DataSource reports the host name from the connection settings.
			get { return inner.Host; }
		}

		public override string ServerVersion
		{
			get { return inner.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return inner.State; }
		}

		public override void Open()
		{
			inner.Open();
		}

		public override void Close()
		{
			inner.Close();
		}

		public override void ChangeDatabase(string databaseName)
		{
			inner.ChangeDatabase(databaseName);
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			// The transaction keeps this wrapper as its connection, so DbTransaction.Connection
			// returns the PgSqlConnection rather than the NpgsqlConnection.
			return new PgSqlTransaction(this, inner.BeginTransaction(isolationLevel));
		}

		public new PgSqlTransaction BeginTransaction()
		{
			// With Unspecified, no level is asked for, so the transaction runs at Npgsql's default
			// level.
			return (PgSqlTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
		}

		protected override DbCommand CreateDbCommand()
		{
			// The null text is stored as "" by the CommandText setter.
			return new PgSqlCommand(null, this);
		}

		protected override DbProviderFactory DbProviderFactory
		{
			// Every connection returns the same shared factory instance.
			get { return PgSqlDirectFactory.Instance; }
		}

		protected override void Dispose(bool disposing)
		{
			// The Npgsql connection is disposed only on an explicit Dispose call, not on the
			// finalizer path.
			if (disposing)
			{
				inner.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A transaction on a <see cref="PgSqlConnection"/>.
	/// </summary>
	public class PgSqlTransaction : DbTransaction
	{
		private readonly PgSqlConnection connection;
		private readonly NpgsqlTransaction inner;

		internal PgSqlTransaction(PgSqlConnection connection, NpgsqlTransaction inner)
		{
			this.connection = connection;
			this.inner = inner;
		}

		internal NpgsqlTransaction InnerTransaction
		{
			get { return inner; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
		}

		public override IsolationLevel IsolationLevel
		{
			get { return inner.IsolationLevel; }
		}

		public override void Commit()
		{
			inner.Commit();
		}

		public override void Rollback()
		{
			inner.Rollback();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The Npgsql transaction is disposed only on an explicit Dispose call, not on the
				// finalizer path.
				inner.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

/*
 * Each execute builds a new NpgsqlCommand from the stored text, command type, timeout, transaction
 * and parameters, then runs it. ExecuteNonQuery and ExecuteScalar then copy output values back
 * into the PgSqlParameters by position. Readers come back as a PgSqlDataReader wrapped around the
 * Npgsql reader. Connection must be set before any execute. The command built most recently is
 * kept so that Cancel can reach it while it runs. Clone copies the settings and gives the copy its
 * own collection of cloned parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace JallaRel.PostgreSql
{
	/// <summary>
	/// A SQL statement or stored procedure to run on a <see cref="PgSqlConnection"/>. Parameters
	/// are written in the text as :name; each run hands the text and parameters on to an
	/// NpgsqlCommand.
	/// </summary>
	public class PgSqlCommand : DbCommand, ICloneable
	{
		private string commandText = "";
		private int commandTimeout = 30;
		private CommandType commandType = CommandType.Text;
		private PgSqlConnection connection;
		private PgSqlTransaction transaction;
		private readonly PgSqlParameterCollection parameters = new PgSqlParameterCollection();
		/// <summary>
		/// Holds the command built most recently. Cancel reads it and Dispose clears it. It stays
		/// set after the command has finished.
		/// </summary>
		private NpgsqlCommand running;

		public PgSqlCommand()
		{
		}

		public PgSqlCommand(string commandText, PgSqlConnection connection)
		{
			CommandText = commandText;
			this.connection = connection;
		}

		public override string CommandText
		{
			get { return commandText; }
			// A null text is stored as "", so the NpgsqlCommand is never given null, even for
			// commands made by PgSqlConnection.CreateDbCommand with null.
			set { commandText = value ?? ""; }
		}

		public override int CommandTimeout
		{
			get { return commandTimeout; }
			set { commandTimeout = value; }
		}

		public override CommandType CommandType
		{
			get { return commandType; }
			set { commandType = value; }
		}

		/// <summary>
		/// When set, a reader is asked to bring every row of the result at once.
		/// </summary>
		public bool FetchAll { get; set; }

		public override bool DesignTimeVisible { get; set; }

		public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

		public new PgSqlConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		public new PgSqlTransaction Transaction
		{
			get { return transaction; }
			set { transaction = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new PgSqlParameterCollection Parameters
		{
			get { return parameters; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (PgSqlConnection)value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return transaction; }
			set { transaction = (PgSqlTransaction)value; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return parameters; }
		}

		protected override DbParameter CreateDbParameter()
		{
			return new PgSqlParameter();
		}

		public override void Cancel()
		{
			// The field is read once into a local, so the null check and the Cancel call see the
			// same command even if running is replaced in between.
			NpgsqlCommand command = running;
			if (command != null)
			{
				command.Cancel();
			}
		}

		public override void Prepare()
		{
		}

		public override int ExecuteNonQuery()
		{
			using (NpgsqlCommand command = CreateNpgsqlCommand())
			{
				int result = command.ExecuteNonQuery();
				// Output and return values exist only after the call returns, so they are copied
				// here, before the using block disposes the command.
				CopyOutputValues(command);
				return result;
			}
		}

		public override object ExecuteScalar()
		{
			using (NpgsqlCommand command = CreateNpgsqlCommand())
			{
				object result = command.ExecuteScalar();
				CopyOutputValues(command);
				return result;
			}
		}

		public new PgSqlDataReader ExecuteReader()
		{
			return (PgSqlDataReader)ExecuteDbDataReader(CommandBehavior.Default);
		}

		public new PgSqlDataReader ExecuteReader(CommandBehavior behavior)
		{
			return (PgSqlDataReader)ExecuteDbDataReader(behavior);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			NpgsqlCommand command = CreateNpgsqlCommand();
			return new PgSqlDataReader(command.ExecuteReader(behavior));
		}

		public object Clone()
		{
			// The clone shares the same connection and transaction objects, but its parameters are
			// new objects, so editing them leaves this command's parameters unchanged.
			PgSqlCommand clone = new PgSqlCommand(commandText, connection);
			clone.commandTimeout = commandTimeout;
			clone.commandType = commandType;
			clone.transaction = transaction;
			clone.FetchAll = FetchAll;
			clone.UpdatedRowSource = UpdatedRowSource;
			foreach (PgSqlParameter parameter in parameters)
			{
				clone.parameters.Add(parameter.Clone());
			}
			return clone;
		}

		private NpgsqlCommand CreateNpgsqlCommand()
		{
			if (connection == null)
			{
				throw new InvalidOperationException("Connection property has not been initialized.");
			}
			// The text is passed on as written. Only the parameter names are trimmed of a leading
			// ':' or '@' when each NpgsqlParameter is made.
			NpgsqlCommand command = new NpgsqlCommand(commandText, connection.InnerConnection);
			command.CommandType = commandType;
			command.CommandTimeout = commandTimeout;
			if (transaction != null)
			{
				command.Transaction = transaction.InnerTransaction;
			}
			// Parameters are added in collection order, so index i names the same parameter on
			// both sides; CopyOutputValues relies on this.
			foreach (PgSqlParameter parameter in parameters)
			{
				command.Parameters.Add(parameter.CreateNpgsqlParameter());
			}
			// Set before the command runs, so that Cancel, called from elsewhere during execution,
			// finds it.
			running = command;
			return command;
		}

		private void CopyOutputValues(NpgsqlCommand command)
		{
			for (int i = 0; i < parameters.Count; i++)
			{
				// Output, InputOutput and ReturnValue parameters all take the value from the
				// Npgsql parameter at the same index.
				if (parameters[i].Direction != ParameterDirection.Input)
				{
					parameters[i].Value = command.Parameters[i].Value;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			running = null;
			base.Dispose(disposing);
		}
	}
}

// Stand-in for the Reporting Services host (the report server's base classes for data
// extensions), which can't run here. The wrappers hand every call on to the System.Data
// connection, command and reader they wrap.
using Microsoft.ReportingServices.DataProcessing;

namespace Microsoft.ReportingServices.DataExtensions
{
	/// <summary>
	/// Makes a System.Data connection usable by the report server.
	/// </summary>
	public class ConnectionWrapper : IDbConnection
	{
		private readonly System.Data.IDbConnection connection;

		public ConnectionWrapper(System.Data.IDbConnection connection)
		{
			this.connection = connection;
		}

		public System.Data.IDbConnection UnderlyingConnection
		{
			get { return connection; }
		}

		public virtual string LocalizedName
		{
			get { return null; }
		}

		public string ConnectionString
		{
			get { return connection.ConnectionString; }
			set { connection.ConnectionString = value; }
		}

		public void Open()
		{
			connection.Open();
		}

		public void Close()
		{
			connection.Close();
		}

		public IDbCommand CreateCommand()
		{
			return new CommandWrapper(connection.CreateCommand());
		}

		public void Dispose()
		{
			connection.Dispose();
		}
	}

	public class CommandWrapper : IDbCommand
	{
		private readonly System.Data.IDbCommand command;

		public CommandWrapper(System.Data.IDbCommand command)
		{
			this.command = command;
		}

		public string CommandText
		{
			get { return command.CommandText; }
			set { command.CommandText = value; }
		}

		public CommandType CommandType
		{
			get { return (CommandType)command.CommandType; }
			set { command.CommandType = (System.Data.CommandType)value; }
		}

		public IDataReader ExecuteReader()
		{
			return new DataReaderWrapper(command.ExecuteReader());
		}

		public void Dispose()
		{
			command.Dispose();
		}
	}

	public class DataReaderWrapper : IDataReader
	{
		private readonly System.Data.IDataReader reader;

		public DataReaderWrapper(System.Data.IDataReader reader)
		{
			this.reader = reader;
		}

		public int FieldCount
		{
			get { return reader.FieldCount; }
		}

		public bool Read()
		{
			return reader.Read();
		}

		public object GetValue(int fieldIndex)
		{
			return reader.GetValue(fieldIndex);
		}

		public void Dispose()
		{
			reader.Dispose();
		}
	}
}

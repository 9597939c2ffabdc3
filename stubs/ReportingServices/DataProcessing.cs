// Stand-in for the Reporting Services host (the report server's data processing interfaces),
// which can't run here. Only the members the data extension, the query designer and the
// example call.
using System;

namespace Microsoft.ReportingServices.DataProcessing
{
	/// <summary>
	/// How a command's text is read; the values match System.Data.CommandType.
	/// </summary>
	public enum CommandType
	{
		Text = 1,
		StoredProcedure = 4,
		TableDirect = 512
	}

	/// <summary>
	/// A connection as the report server uses it.
	/// </summary>
	public interface IDbConnection : IDisposable
	{
		string ConnectionString { get; set; }

		string LocalizedName { get; }

		void Open();

		void Close();

		IDbCommand CreateCommand();
	}

	/// <summary>
	/// A connection that also takes the credentials the report server holds.
	/// </summary>
	public interface IDbConnectionExtension : IDbConnection
	{
		string Impersonate { set; }

		string UserName { set; }

		string Password { set; }

		bool IntegratedSecurity { get; set; }
	}

	public interface IDbCommand : IDisposable
	{
		string CommandText { get; set; }

		CommandType CommandType { get; set; }

		IDataReader ExecuteReader();
	}

	public interface IDataReader : IDisposable
	{
		int FieldCount { get; }

		bool Read();

		object GetValue(int fieldIndex);
	}
}

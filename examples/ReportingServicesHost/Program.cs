using System;
using System.Data.Common;
using System.Windows.Forms;
using JallaRel.PostgreSql.ReportingServices;
using JallaRel.PostgreSql.ReportingServices.Design;
using Microsoft.ReportingServices.DataProcessing;

namespace ReportingServicesHost
{
	/// <summary>
	/// Does the report server's part: connects through the data extension with the user name and
	/// password it holds apart from the connection string, and runs a query; then the report
	/// designer's part: opens the query designer on a text and a stored procedure command.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			DbConnectionStringBuilder settings = new DbConnectionStringBuilder();
			settings.ConnectionString = Environment.GetEnvironmentVariable("JALLAREL_TEST_CONNECTION")
				?? "Host=localhost;Username=postgres;Password=postgres;Database=testdb";
			string userName = (string)settings["Username"];
			string password = (string)settings["Password"];
			settings.Remove("Username");
			settings.Remove("Password");

			using (IDbConnectionExtension connection = new PostgreSqlConnectionWrapper())
			{
				connection.ConnectionString = settings.ConnectionString;
				connection.UserName = userName;
				connection.Password = password;
				connection.Open();
				Console.WriteLine("LocalizedName: " + connection.LocalizedName);
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = "select n, n * n as square from generate_series(1, 3) as n";
					using (IDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
							Console.WriteLine("row: " + reader.GetValue(0) + ", " + reader.GetValue(1));
					}
				}

				foreach (CommandType commandType in new[] { CommandType.Text, CommandType.StoredProcedure })
				{
					IDbCommand command = connection.CreateCommand();
					command.CommandType = commandType;
					command.CommandText = commandType == CommandType.Text ? "select * from pg_tables" : "pg_backend_pid";
					PostgreSqlQueryDesigner designer = new PostgreSqlQueryDesigner();
					designer.Command = command;
					bool opened = designer.InitializeQueryDesigner();
					Control editor = designer.Controls[0];
					Console.WriteLine(commandType + " command: opened=" + opened + ", designer " + editor.Name + " on \"" + editor.Text + "\"");
				}
			}
		}
	}
}

/*
 * Tests the Reporting Services extension. The connection wrapper must connect with the user name
 * and password set through its properties rather than through the connection string, and fail when
 * the password is wrong. The query designer opens no editor without a command; with one it shows a
 * query text editor for Text and a procedure-name editor for StoredProcedure and TableDirect,
 * filled with the command text.
 */
using System;
using System.Data.Common;
using JallaRel.PostgreSql.ReportingServices;
using JallaRel.PostgreSql.ReportingServices.Design;
using Microsoft.ReportingServices.DataProcessing;
using Xunit;

namespace JallaRel.Tests
{
	public class ReportingServicesTests
	{
		/// <summary>
		/// A wrapper on the test database's connection string without its credentials, which are
		/// set through the wrapper as the report server does.
		/// </summary>
		private static PostgreSqlConnectionWrapper Wrapper(string wrongPassword = null)
		{
			DbConnectionStringBuilder settings = new DbConnectionStringBuilder();
			settings.ConnectionString = TestDatabase.ConnectionString;
			// The casts assume the test connection string holds both Username and Password;
			// removing them afterwards leaves the wrapper's string without credentials.
			string userName = (string)settings["Username"];
			string password = (string)settings["Password"];
			settings.Remove("Username");
			settings.Remove("Password");
			PostgreSqlConnectionWrapper wrapper = new PostgreSqlConnectionWrapper();
			wrapper.ConnectionString = settings.ConnectionString;
			wrapper.UserName = userName;
			// A given wrongPassword replaces the real one; the user name is always the real one.
			wrapper.Password = wrongPassword ?? password;
			return wrapper;
		}

		[Fact]
		public void WrapperConnectsWithTheUserAndPasswordSetThroughIt()
		{
			string userName = (string)new DbConnectionStringBuilder { ConnectionString = TestDatabase.ConnectionString }["Username"];
			using (PostgreSqlConnectionWrapper wrapper = Wrapper())
			{
				wrapper.Open();
				IDbCommand command = wrapper.CreateCommand();
				command.CommandText = "select current_user";
				using (IDataReader reader = command.ExecuteReader())
				{
					Assert.True(reader.Read());
					// current_user equal to the name set on the wrapper shows those credentials
					// were the ones used to log in.
					Assert.Equal(userName, reader.GetValue(0));
				}
			}
		}

		[Fact]
		public void WrapperFailsWithAWrongPassword()
		{
			using (PostgreSqlConnectionWrapper wrapper = Wrapper("wrong password"))
			{
				// ThrowsAny accepts whatever exception type the failed login raises.
				Assert.ThrowsAny<Exception>(() => wrapper.Open());
			}
		}

		[Fact]
		public void DesignerWithoutACommandOpensNothing()
		{
			PostgreSqlQueryDesigner designer = new PostgreSqlQueryDesigner();
			Assert.False(designer.InitializeQueryDesigner());
			Assert.Empty(designer.Controls);
		}

		[Theory]
		[InlineData(CommandType.Text, "QueryText")]
		[InlineData(CommandType.StoredProcedure, "StoredProcedureName")]
		[InlineData(CommandType.TableDirect, "StoredProcedureName")]
		public void DesignerOpensTheEditorForTheCommandType(CommandType commandType, string editor)
		{
			IDbCommand command = new PostgreSqlConnectionWrapper().CreateCommand();
			command.CommandType = commandType;
			command.CommandText = "report_rows";
			PostgreSqlQueryDesigner designer = new PostgreSqlQueryDesigner();
			designer.Command = command;
			Assert.True(designer.InitializeQueryDesigner());
			Assert.Equal(editor, designer.Controls[0].Name);
			Assert.Equal("report_rows", designer.Controls[0].Text);
		}
	}
}

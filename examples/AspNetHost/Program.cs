using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace AspNetHost
{
	/// <summary>
	/// Does the web server's part for the example site: hosts ASP.NET in-process and prints the
	/// HTML of one request. Usage: AspNetHost.exe [page] [query], e.g.
	/// AspNetHost.exe Default.aspx "page=2&amp;sort=name&amp;dir=desc".
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string page = args.Length > 0 ? args[0] : "Default.aspx";
			string query = args.Length > 1 ? args[1] : "";
			string siteDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
			Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", siteDir);
			host.CreateExampleTables();
			Console.WriteLine(host.Process(page, query));
			return 0;
		}
	}

	/// <summary>
	/// Lives in the site's application domain.
	/// </summary>
	public class Host : MarshalByRefObject
	{
		/// <summary>
		/// Runs the site's App_Data/*.sql files (each creates and fills the ds_* tables of the
		/// pages) through the provider and connection string that web.config names.
		/// </summary>
		public void CreateExampleTables()
		{
			ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["JallaRel"];
			DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
			using (DbConnection connection = factory.CreateConnection())
			{
				connection.ConnectionString = settings.ConnectionString;
				connection.Open();
				string[] files = Directory.GetFiles(
					Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data"), "*.sql");
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string file in files)
				{
					DbCommand command = connection.CreateCommand();
					command.CommandText = File.ReadAllText(file);
					command.ExecuteNonQuery();
				}
			}
		}

		public string Process(string page, string query)
		{
			StringWriter writer = new StringWriter();
			HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, writer));
			writer.Flush();
			return writer.ToString();
		}
	}
}

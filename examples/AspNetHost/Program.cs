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
	/// AspNetHost.exe Default.aspx "page=2&amp;sort=name&amp;dir=desc". Further page and query
	/// pairs are requested in turn, with the cookies the earlier responses set (as a browser would).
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
			for (int i = 2; i < args.Length; i += 2)
			{
				Console.WriteLine(host.Process(args[i], i + 1 < args.Length ? args[i + 1] : ""));
			}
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

		/// <summary>
		/// The cookies set by the responses so far, as a Cookie request header.
		/// </summary>
		private string cookies = "";

		public string Process(string page, string query)
		{
			StringWriter writer = new StringWriter();
			CookieWorkerRequest request = new CookieWorkerRequest(page, query, writer, cookies);
			HttpRuntime.ProcessRequest(request);
			cookies = request.Cookies;
			writer.Flush();
			return writer.ToString();
		}

		/// <summary>
		/// Sends the cookies it is given and adds the ones the response sets.
		/// </summary>
		private class CookieWorkerRequest : SimpleWorkerRequest
		{
			public string Cookies { get; private set; }

			public CookieWorkerRequest(string page, string query, TextWriter output, string cookies)
				: base(page, query, output)
			{
				Cookies = cookies;
			}

			public override string GetKnownRequestHeader(int index)
			{
				return index == HeaderCookie ? Cookies : base.GetKnownRequestHeader(index);
			}

			public override void SendKnownResponseHeader(int index, string value)
			{
				if (index == HeaderSetCookie)
					AddCookie(value);
				base.SendKnownResponseHeader(index, value);
			}

			public override void SendUnknownResponseHeader(string name, string value)
			{
				if (string.Equals(name, "Set-Cookie", StringComparison.OrdinalIgnoreCase))
					AddCookie(value);
				base.SendUnknownResponseHeader(name, value);
			}

			private void AddCookie(string setCookie)
			{
				string pair = setCookie.Split(';')[0];
				string name = pair.Split('=')[0] + "=";
				string kept = "";
				foreach (string cookie in Cookies.Split(new[] { "; " }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (!cookie.StartsWith(name, StringComparison.Ordinal))
						kept += cookie + "; ";
				}
				Cookies = kept + pair;
			}
		}
	}
}

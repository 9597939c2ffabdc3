using System;
using System.Configuration;
using JallaRel.PostgreSql;

namespace CrmDemo
{
	/// <summary>
	/// Loads the CRM data set and prints each company with its primary contact and the number of
	/// its contacts and orders. Started as "CrmDemo edit" it then adds a company, edits it and
	/// deletes it, saving each change. A further argument is taken as the connection string, else
	/// the CrmDemo connection string of the App.config is used.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			bool edit = false;
			string connectionString = ConfigurationManager.ConnectionStrings["CrmDemo"].ConnectionString;
			foreach (string arg in args)
			{
				if (arg == "edit")
				{
					edit = true;
				}
				else
				{
					connectionString = arg;
				}
			}

			using (PgSqlConnection connection = new PgSqlConnection(connectionString))
			{
				CrmDemoDataSet data = new CrmDemoDataSet();
				data.Connection = connection;
				data.Fill();

				int nextId = 1;
				foreach (CrmDemoDataSet.CompanyRow company in data.Company)
				{
					Console.WriteLine("{0} {1}", company.companyid, company.companyname);
					CrmDemoDataSet.PersonContactRow contact = company.PersonContactRow;
					if (contact != null)
					{
						Console.WriteLine("  primary contact: {0} {1}", contact.firstname, contact.lastname);
					}
					Console.WriteLine("  contacts: {0}, orders: {1}", company.GetPersonContactRows().Length, company.GetOrdersRowsByorders_company().Length);
					nextId = Math.Max(nextId, company.companyid + 1);
				}

				if (edit)
				{
					CrmDemoDataSet.CompanyRow added = data.Company.NewCompanyRow();
					added.companyid = nextId;
					added.companyname = "New company";
					data.Company.AddCompanyRow(added);
					Console.WriteLine("added company {0}: {1} row(s) saved", added.companyid, data.Company.Update());

					added.companyname = "Renamed company";
					Console.WriteLine("renamed company {0}: {1} row(s) saved", added.companyid, data.Company.Update());

					added.Delete();
					Console.WriteLine("deleted company {0}: {1} row(s) saved", nextId, data.Company.Update());
				}
			}
		}
	}
}

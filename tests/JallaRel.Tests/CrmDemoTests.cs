/*
 * Tests the typed CRM data set against the test database. The constructor climbs up from the test
 * binary's directory until it finds the schema script, runs it so every test starts from the same
 * rows, and fills one data set through a connection that Dispose releases. Reread fills a second
 * data set through its own connection, so assertions see what was stored rather than what is in
 * memory. The tests cover load counts, relation navigation, key lookups, saving inserts, edits and
 * deletes, and a conflicting change made in the database.
 */
using System;
using System.Data;
using System.IO;
using CrmDemo;
using JallaRel.PostgreSql;
using Xunit;

namespace JallaRel.Tests
{
	/// <summary>
	/// The typed CRM data set on testdb. Each test starts from the rows of src/CrmDemo/sql.
	/// </summary>
	public class CrmDemoTests : IDisposable
	{
		private readonly PgSqlConnection connection;
		private readonly CrmDemoDataSet data;

		public CrmDemoTests()
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(directory, "src", "CrmDemo", "sql", "crmdemo.sql")))
			{
				// BaseDirectory ends with a separator; trimming it makes GetDirectoryName return
				// the parent rather than the same directory.
				directory = Path.GetDirectoryName(directory.TrimEnd(Path.DirectorySeparatorChar));
			}
			TestDatabase.Execute(File.ReadAllText(Path.Combine(directory, "src", "CrmDemo", "sql", "crmdemo.sql")));
			connection = new PgSqlConnection(TestDatabase.ConnectionString);
			data = new CrmDemoDataSet();
			data.Connection = connection;
			data.Fill();
		}

		public void Dispose()
		{
			connection.Dispose();
		}

		/// <summary>
		/// A new data set and connection keep the changes held in data out of the rows being
		/// checked.
		/// </summary>
		private static CrmDemoDataSet Reread()
		{
			CrmDemoDataSet fresh = new CrmDemoDataSet();
			fresh.Connection = new PgSqlConnection(TestDatabase.ConnectionString);
			fresh.Fill();
			return fresh;
		}

		[Fact]
		public void FillLoadsEveryTable()
		{
			Assert.Equal(3, data.Company.Rows.Count);
			Assert.Equal(4, data.PersonContact.Rows.Count);
			Assert.Equal(2, data.Orders.Rows.Count);
			Assert.Equal(3, data.Order_Details.Rows.Count);
			Assert.Equal(3, data.Products.Rows.Count);
			Assert.Equal(3, data.ProductCategories.Rows.Count);
			// Rows loaded by Fill start Unchanged, so a later Update sends only rows edited
			// afterwards.
			Assert.Equal(DataRowState.Unchanged, data.Company.Rows[0].RowState);
		}

		[Fact]
		public void RelationsFindTheRelatedRows()
		{
			CrmDemoDataSet.CompanyRow company = (CrmDemoDataSet.CompanyRow)data.Company.Rows.Find(1);
			Assert.Equal("Berg", company.PersonContactRow.lastname);
			Assert.Equal(2, company.GetPersonContactRows().Length);
			// Orders relate to Company twice, as buyer and as shipper, so the accessors carry the
			// relation name to tell the two apart.
			CrmDemoDataSet.OrdersRow order = company.GetOrdersRowsByorders_company()[0];
			Assert.Equal("Blue Sky Freight", order.CompanyRowByorders_shipcompany.companyname);
			Assert.Equal("Hansen", order.PersonContactRow.lastname);
			// The order-detail key is composite: order 1, product 2.
			CrmDemoDataSet.Order_DetailsRow line = data.Order_Details.FindByorderidproductid(1, 2);
			Assert.Equal("Ballpoint pen blue", line.ProductsRow.productname);
			Assert.Equal("Pens", line.ProductsRow.ProductCategoriesRow.categoryname);
		}

		[Fact]
		public void FindByKeyReturnsTheRowOrNull()
		{
			Assert.Equal("Kari", data.PersonContact.FindBycontactid(3).firstname);
			Assert.Null(data.PersonContact.FindBycontactid(99));
		}

		[Fact]
		public void InsertEditAndDeleteAreSavedToTheDatabase()
		{
			data.ProductCategories.AddProductCategoriesRow(4, "Ink", 1);
			// Update returns the count of rows saved, here the one inserted.
			Assert.Equal(1, data.ProductCategories.Update());
			Assert.Equal("Ink", Reread().ProductCategories.FindBycategoryid(4).categoryname);

			// category 1 has no parent: its update matches the stored NULL through IsNull_parentcategory
			data.ProductCategories.FindBycategoryid(1).categoryname = "Office supplies";
			data.ProductCategories.FindBycategoryid(4).Delete();
			// The rename and the delete are saved in one call, giving 2; afterwards the edited row
			// is accepted and back to Unchanged.
			Assert.Equal(2, data.ProductCategories.Update());
			Assert.Equal(DataRowState.Unchanged, data.ProductCategories.FindBycategoryid(1).RowState);

			CrmDemoDataSet fresh = Reread();
			Assert.Equal("Office supplies", fresh.ProductCategories.FindBycategoryid(1).categoryname);
			Assert.Null(fresh.ProductCategories.FindBycategoryid(4));
		}

		[Fact]
		public void OrderDetailsAreSavedThroughTheirTypedParameters()
		{
			CrmDemoDataSet.Order_DetailsRow line = data.Order_Details.FindByorderidproductid(1, 1);
			line.quantity = 12;
			line.price = 23.75m;
			Assert.Equal(1, data.Order_Details.Update());

			CrmDemoDataSet.Order_DetailsRow saved = Reread().Order_Details.FindByorderidproductid(1, 1);
			// quantity compares against 12m, so the typed column holds a decimal.
			Assert.Equal(12m, saved.quantity);
			Assert.Equal(23.75m, saved.price);
		}

		[Fact]
		public void RowChangedInTheDatabaseMeanwhileIsNotOverwritten()
		{
			// Changing another column behind the data set's back makes the stored row differ from
			// the original values it holds, so the update of contact 3 matches no row and throws;
			// the stored row keeps Lund and the new phone.
			TestDatabase.Execute("update public.personcontact set mobilephone = '+47 999 99 999' where contactid = 3");
			data.PersonContact.FindBycontactid(3).lastname = "Lie";
			Assert.Throws<DBConcurrencyException>(() => data.PersonContact.Update());

			CrmDemoDataSet.PersonContactRow stored = Reread().PersonContact.FindBycontactid(3);
			Assert.Equal("Lund", stored.lastname);
			Assert.Equal("+47 999 99 999", stored.mobilephone);
		}
	}
}

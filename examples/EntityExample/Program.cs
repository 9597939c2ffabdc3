/*
 * Recreates and seeds two PostgreSQL tables over a plain provider connection. It then runs five
 * Entity SQL queries through the JallaRel.PostgreSql.Entity provider, using the model files beside
 * the program, and prints each query's generated SQL and rows. An ObjectContext on the same
 * connection string then saves an insert, an update and a delete with one SaveChanges each, and
 * lists what remains. CreateTables must run first, since the queries and edits depend on its
 * seeded rows and ids.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects;
using System.IO;
using System.Linq;
using JallaRel.PostgreSql;
using JallaRel.Stubs.SystemDataEntity;

namespace EntityExample
{
	public class Category
	{
		public int Id { get; set; }
		public string Name { get; set; }
	}

	public class Product
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public decimal Price { get; set; }
		public int CategoryId { get; set; }
	}

	/// <summary>
	/// Creates two tables, then queries them with Entity SQL through the JallaRel.PostgreSql.Entity
	/// provider and saves an insert, an update and a delete through an ObjectContext.
	/// </summary>
	public static class Program
	{
		public static int Main()
		{
			EntitySchemaResources.Register();
			string connectionString = Environment.GetEnvironmentVariable("JALLAREL_TEST_CONNECTION")
				?? "Host=localhost;Username=postgres;Password=postgres;Database=testdb";
			CreateTables(connectionString);

			string dir = AppDomain.CurrentDomain.BaseDirectory;
			EntityConnectionStringBuilder builder = new EntityConnectionStringBuilder();
			builder.Provider = "JallaRel.PostgreSql.Entity";
			builder.ProviderConnectionString = connectionString;
			// The three model file paths are joined with '|' and resolved against the program's
			// base directory, not the working directory.
			builder.Metadata = string.Join("|", new[] { "Model.csdl", "Model.ssdl", "Model.msl" }.Select(f => Path.Combine(dir, f)));

			using (EntityConnection connection = new EntityConnection(builder.ToString()))
			{
				connection.Open();
				// Among the seeded prices, those above 2 are Pear 2.10 and Potato 2.40, returned
				// in id order as rows 3 and 5.
				Query(connection, "Products over a price (parameter)",
					"SELECT VALUE p FROM ExampleEntities.Products AS p WHERE p.Price > @minPrice ORDER BY p.Id",
					new EntityParameter("minPrice", DbType.Decimal) { Value = 2m });
				// Prices in descending order run Potato 2.40, Pear 2.10, Apple 1.50 and so on, so
				// SKIP 1 LIMIT 2 leaves Pear and Apple.
				Query(connection, "Ordered by price, skip 1 limit 2",
					"SELECT p.Name, p.Price FROM ExampleEntities.Products AS p ORDER BY p.Price DESC SKIP 1 LIMIT 2");
				Query(connection, "Join of products and categories",
					"SELECT p.Name, c.Name AS Category FROM ExampleEntities.Products AS p JOIN ExampleEntities.Categories AS c ON p.CategoryId = c.Id ORDER BY p.Name");
				// With the seeded rows this gives Fruit with 3 products totalling 4.40 and
				// Vegetable with 2 totalling 3.00.
				Query(connection, "Products per category (group by)",
					"SELECT c.Name, COUNT(p.Id) AS Products, SUM(p.Price) AS Total FROM ExampleEntities.Products AS p JOIN ExampleEntities.Categories AS c ON p.CategoryId = c.Id GROUP BY c.Name ORDER BY c.Name");
				Query(connection, "String functions",
					"SELECT p.Name, ToUpper(p.Name) AS Upper, Right(p.Name, 3) AS Tail, IndexOf('a', p.Name) AS PosA FROM ExampleEntities.Products AS p ORDER BY p.Id");
			}

			using (ObjectContext context = new ObjectContext(builder.ToString()))
			{
				context.DefaultContainerName = "ExampleEntities";
				ObjectSet<Product> products = context.CreateObjectSet<Product>();

				Product added = new Product { Name = "Mango", Price = 3.20m, CategoryId = 1 };
				products.AddObject(added);
				// Arguments are evaluated left to right, so SaveChanges runs and fills in the
				// serial id before added.Id is read; after the seeded rows the new id is 6.
				Console.WriteLine("Insert: {0} row(s) saved, new id {1}", context.SaveChanges(), added.Id);

				// First throws when nothing matches, so this relies on the seeded Pear row; Carrot
				// below likewise.
				Product pear = products.First(p => p.Name == "Pear");
				pear.Price = 2.75m;
				Console.WriteLine("Update: {0} row(s) saved, Pear now costs {1}", context.SaveChanges(), pear.Price);

				Product carrot = products.First(p => p.Name == "Carrot");
				products.DeleteObject(carrot);
				Console.WriteLine("Delete: {0} row(s) saved", context.SaveChanges());

				Console.WriteLine("Products now:");
				// With the seeded rows this lists ids 1, 2, 3, 5 and 6: Carrot (id 4) is gone and
				// Pear costs 2.75.
				foreach (Product product in products.OrderBy(p => p.Id))
				{
					Console.WriteLine("  {0} {1} {2} {3}", product.Id, product.Name, product.Price, product.CategoryId);
				}
			}
			return 0;
		}

		private static void Query(EntityConnection connection, string title, string entitySql, params EntityParameter[] parameters)
		{
			Console.WriteLine(title + ":");
			using (EntityCommand command = connection.CreateCommand())
			{
				command.CommandText = entitySql;
				command.Parameters.AddRange(parameters);
				// The trace SQL is flattened onto one console line.
				Console.WriteLine("  SQL: " + command.ToTraceString().Replace("\r\n", " "));
				// SequentialAccess requires columns to be read in ascending order, which the loop
				// below keeps.
				using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
				{
					while (reader.Read())
					{
						string[] values = new string[reader.FieldCount];
						for (int i = 0; i < reader.FieldCount; i++)
						{
							values[i] = reader.GetName(i) + "=" + reader.GetValue(i);
						}
						Console.WriteLine("  " + string.Join(", ", values));
					}
				}
			}
		}

		private static void CreateTables(string connectionString)
		{
			using (PgSqlConnection connection = new PgSqlConnection(connectionString))
			{
				connection.Open();
				// ef_product is dropped first because it references ef_category.
				Execute(connection, "DROP TABLE IF EXISTS ef_product; DROP TABLE IF EXISTS ef_category");
				Execute(connection, "CREATE TABLE ef_category (id serial PRIMARY KEY, name varchar(50) NOT NULL)");
				Execute(connection, "CREATE TABLE ef_product (id serial PRIMARY KEY, name varchar(50) NOT NULL, price numeric(10,2) NOT NULL, category_id int NOT NULL REFERENCES ef_category (id))");
				// Serial numbering starts at 1 on a freshly created table, so Fruit gets id 1 and
				// Vegetable id 2, the category ids the product rows and Mango use.
				foreach (string name in new[] { "Fruit", "Vegetable" })
				{
					Execute(connection, "INSERT INTO ef_category (name) VALUES (:name)", new PgSqlParameter("name", name));
				}
				foreach (object[] row in new[] { new object[] { "Apple", 1.50m, 1 }, new object[] { "Banana", 0.80m, 1 }, new object[] { "Pear", 2.10m, 1 }, new object[] { "Carrot", 0.60m, 2 }, new object[] { "Potato", 2.40m, 2 } })
				{
					Execute(connection, "INSERT INTO ef_product (name, price, category_id) VALUES (:name, :price, :category)",
						new PgSqlParameter("name", row[0]), new PgSqlParameter("price", row[1]), new PgSqlParameter("category", row[2]));
				}
			}
		}

		private static void Execute(PgSqlConnection connection, string sql, params PgSqlParameter[] parameters)
		{
			using (PgSqlCommand command = new PgSqlCommand(sql, connection))
			{
				command.Parameters.AddRange(parameters);
				command.ExecuteNonQuery();
			}
		}
	}
}

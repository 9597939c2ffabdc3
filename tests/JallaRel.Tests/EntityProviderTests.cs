/*
 * Tests the Entity Framework provider over PostgreSQL. The constructor recreates two tables
 * holding five products in two categories, so serial ids start fresh at 1 for each test.
 * OpenEntityConnection builds a metadata workspace from the inline conceptual, store and mapping
 * schemas and wraps a store connection made by the factory registered for the entity provider.
 * Rows runs an Entity SQL command, captures the generated SQL and flattens each row to pipe-joined
 * text, so a test can check both translation and results. The remaining tests call the provider
 * services directly for type mapping and the manifest token.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using JallaRel.PostgreSql;
using JallaRel.PostgreSql.Entity;
using JallaRel.Stubs.SystemDataEntity;
using Xunit;

namespace JallaRel.Tests
{
	/// <summary>
	/// Plain classes matched by type and property names to the conceptual EfTestProduct and
	/// EfTestCategory, so ObjectContext can materialize and track them.
	/// </summary>
	public class EfTestProduct
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public decimal Price { get; set; }
		public int CategoryId { get; set; }
	}

	public class EfTestCategory
	{
		public int Id { get; set; }
		public string Name { get; set; }
	}

	public class EntityProviderTests
	{
		/// <summary>
		/// Conceptual model: entity sets Categories and Products with Pascal-case properties, tied
		/// to store columns by Msl.
		/// </summary>
		private const string Csdl = @"<Schema Namespace='EfTest' Alias='Self' xmlns='http://schemas.microsoft.com/ado/2008/09/edm'>
  <EntityContainer Name='EfTestEntities'>
    <EntitySet Name='Categories' EntityType='Self.EfTestCategory' />
    <EntitySet Name='Products' EntityType='Self.EfTestProduct' />
  </EntityContainer>
  <EntityType Name='EfTestCategory'>
    <Key><PropertyRef Name='Id' /></Key>
    <Property Name='Id' Type='Int32' Nullable='false' />
    <Property Name='Name' Type='String' Nullable='false' MaxLength='50' />
  </EntityType>
  <EntityType Name='EfTestProduct'>
    <Key><PropertyRef Name='Id' /></Key>
    <Property Name='Id' Type='Int32' Nullable='false' />
    <Property Name='Name' Type='String' Nullable='false' MaxLength='50' />
    <Property Name='Price' Type='Decimal' Nullable='false' Precision='10' Scale='2' />
    <Property Name='CategoryId' Type='Int32' Nullable='false' />
  </EntityType>
</Schema>";

		/// <summary>
		/// Store model: the Provider and ProviderManifestToken values here are what the provider
		/// services receive, and StoreGeneratedPattern Identity on id makes an insert read back the
		/// serial value.
		/// </summary>
		private const string Ssdl = @"<Schema Namespace='EfTest.Store' Alias='Self' Provider='JallaRel.PostgreSql.Entity' ProviderManifestToken='PostgreSql' xmlns='http://schemas.microsoft.com/ado/2009/02/edm/ssdl'>
  <EntityContainer Name='EfTestStore'>
    <EntitySet Name='ef_test_category' EntityType='Self.ef_test_category' Schema='public' Table='ef_test_category' />
    <EntitySet Name='ef_test_product' EntityType='Self.ef_test_product' Schema='public' Table='ef_test_product' />
  </EntityContainer>
  <EntityType Name='ef_test_category'>
    <Key><PropertyRef Name='id' /></Key>
    <Property Name='id' Type='int' Nullable='false' StoreGeneratedPattern='Identity' />
    <Property Name='name' Type='varchar' Nullable='false' MaxLength='50' />
  </EntityType>
  <EntityType Name='ef_test_product'>
    <Key><PropertyRef Name='id' /></Key>
    <Property Name='id' Type='int' Nullable='false' StoreGeneratedPattern='Identity' />
    <Property Name='name' Type='varchar' Nullable='false' MaxLength='50' />
    <Property Name='price' Type='numeric' Nullable='false' Precision='10' Scale='2' />
    <Property Name='category_id' Type='int' Nullable='false' />
  </EntityType>
</Schema>";

		/// <summary>
		/// Maps each conceptual property onto its snake_case store column.
		/// </summary>
		private const string Msl = @"<Mapping Space='C-S' xmlns='http://schemas.microsoft.com/ado/2008/09/mapping/cs'>
  <EntityContainerMapping StorageEntityContainer='EfTestStore' CdmEntityContainer='EfTestEntities'>
    <EntitySetMapping Name='Categories' StoreEntitySet='ef_test_category' TypeName='EfTest.EfTestCategory'>
      <ScalarProperty Name='Id' ColumnName='id' />
      <ScalarProperty Name='Name' ColumnName='name' />
    </EntitySetMapping>
    <EntitySetMapping Name='Products' StoreEntitySet='ef_test_product' TypeName='EfTest.EfTestProduct'>
      <ScalarProperty Name='Id' ColumnName='id' />
      <ScalarProperty Name='Name' ColumnName='name' />
      <ScalarProperty Name='Price' ColumnName='price' />
      <ScalarProperty Name='CategoryId' ColumnName='category_id' />
    </EntitySetMapping>
  </EntityContainerMapping>
</Mapping>";

		public EntityProviderTests()
		{
			EntitySchemaResources.Register();
			// xUnit builds a new instance for each test, so this reruns every time: the five
			// products get ids 1 to 5 and the next insert gets 6.
			TestDatabase.Execute("DROP TABLE IF EXISTS ef_test_product; DROP TABLE IF EXISTS ef_test_category; "
				+ "CREATE TABLE ef_test_category (id serial PRIMARY KEY, name varchar(50) NOT NULL); "
				+ "CREATE TABLE ef_test_product (id serial PRIMARY KEY, name varchar(50) NOT NULL, price numeric(10,2) NOT NULL, category_id int NOT NULL); "
				+ "INSERT INTO ef_test_category (name) VALUES ('Fruit'), ('Vegetable'); "
				+ "INSERT INTO ef_test_product (name, price, category_id) VALUES ('Apple', 1.50, 1), ('Banana', 0.80, 1), ('Pear', 2.10, 1), ('Carrot', 0.60, 2), ('Potato', 2.40, 2)");
		}

		private static XmlReader[] Read(string xml)
		{
			// Item collections take an array of readers, one per schema document.
			return new[] { XmlReader.Create(new StringReader(xml)) };
		}

		/// <summary>
		/// The store connection comes from the factory registered as JallaRel.PostgreSql.Entity,
		/// as the entity connection string's provider name would give it.
		/// </summary>
		private static EntityConnection OpenEntityConnection()
		{
			EdmItemCollection edm = new EdmItemCollection(Read(Csdl));
			StoreItemCollection store = new StoreItemCollection(Read(Ssdl));
			MetadataWorkspace workspace = new MetadataWorkspace();
			workspace.RegisterItemCollection(edm);
			workspace.RegisterItemCollection(store);
			// The mapping collection is built from the same edm and store collections registered
			// above; ObjectItemCollection lets ObjectContext load the CLR classes.
			workspace.RegisterItemCollection(new StorageMappingItemCollection(edm, store, Read(Msl)));
			workspace.RegisterItemCollection(new ObjectItemCollection());
			DbConnection storeConnection = DbProviderFactories.GetFactory("JallaRel.PostgreSql.Entity").CreateConnection();
			storeConnection.ConnectionString = TestDatabase.ConnectionString;
			// EntityConnection pairs the workspace with the still-closed store connection; opening
			// it opens the store connection too.
			EntityConnection connection = new EntityConnection(workspace, storeConnection);
			connection.Open();
			return connection;
		}

		private static List<string> Rows(EntityConnection connection, string entitySql, out string sql, params EntityParameter[] parameters)
		{
			List<string> rows = new List<string>();
			using (EntityCommand command = connection.CreateCommand())
			{
				command.CommandText = entitySql;
				command.Parameters.AddRange(parameters);
				// ToTraceString returns the store SQL for the command before it runs.
				sql = command.ToTraceString();
				// SequentialAccess requires columns to be read in order and once each, which the
				// loop does.
				using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
				{
					while (reader.Read())
					{
						object[] values = new object[reader.FieldCount];
						for (int i = 0; i < values.Length; i++)
						{
							values[i] = reader.GetValue(i);
						}
						// string.Join uses each value's ToString, so a numeric read back as
						// decimal keeps its scale, giving 2.10 rather than 2.1.
						rows.Add(string.Join("|", values));
					}
				}
			}
			return rows;
		}

		[Fact]
		public void QueryWithParameterOrderSkipAndLimitIsTranslatedAndRead()
		{
			using (EntityConnection connection = OpenEntityConnection())
			{
				string sql;
				List<string> rows = Rows(connection,
					"SELECT p.Name, p.Price FROM EfTestEntities.Products AS p WHERE p.Price > @min ORDER BY p.Price DESC SKIP 1 LIMIT 2",
					out sql, new EntityParameter("min", DbType.Decimal) { Value = 1m });
				// SKIP 1 LIMIT 2 must become LIMIT 2 OFFSET 1, and @min becomes :min. Prices above
				// 1 are 2.40, 2.10 and 1.50; skipping 2.40 leaves Pear and Apple.
				Assert.Equal("SELECT \r\n\"Project1\".\"C1\" AS \"C1\", \r\n\"Project1\".name AS name, \r\n\"Project1\".price AS price\r\n"
					+ "FROM ( SELECT \r\n\"Extent1\".name AS name, \r\n\"Extent1\".price AS price, \r\n1 AS \"C1\"\r\n"
					+ "FROM public.ef_test_product AS \"Extent1\"\r\nWHERE \"Extent1\".price > :min\r\n)  AS \"Project1\"\r\n"
					+ "ORDER BY \"Project1\".price DESC\r\nLIMIT 2\r\nOFFSET 1", sql);
				Assert.Equal(new[] { "Pear|2.10", "Apple|1.50" }, rows);
			}
		}

		[Fact]
		public void JoinAndGroupByWithAggregatesReadRows()
		{
			using (EntityConnection connection = OpenEntityConnection())
			{
				string sql;
				List<string> rows = Rows(connection,
					"SELECT c.Name, COUNT(p.Id) AS Products, MAX(p.Price) AS Highest FROM EfTestEntities.Products AS p "
					+ "JOIN EfTestEntities.Categories AS c ON p.CategoryId = c.Id GROUP BY c.Name ORDER BY c.Name", out sql);
				Assert.Contains("INNER JOIN public.ef_test_category", sql);
				Assert.Contains("GROUP BY", sql);
				// Fruit holds Apple, Banana and Pear with a highest price of 2.10; Vegetable holds
				// Carrot and Potato with 2.40.
				Assert.Equal(new[] { "Fruit|3|2.10", "Vegetable|2|2.40" }, rows);
			}
		}

		[Fact]
		public void StringFunctionsAreTranslatedToPostgreSqlFunctions()
		{
			using (EntityConnection connection = OpenEntityConnection())
			{
				string sql;
				List<string> rows = Rows(connection,
					"SELECT ToUpper(p.Name) AS U, ToLower(p.Name) AS L, Right(p.Name, 3) AS R, IndexOf('an', p.Name) AS I, p.Name + '!' AS C "
					+ "FROM EfTestEntities.Products AS p WHERE p.Name = 'Banana'", out sql);
				// IndexOf is 1-based: 'an' starts at the second character of Banana, giving 2.
				Assert.Equal(new[] { "BANANA|banana|ana|2|Banana!" }, rows);
			}
		}

		[Fact]
		public void SaveChangesInsertsUpdatesAndDeletes()
		{
			using (EntityConnection connection = OpenEntityConnection())
			using (ObjectContext context = new ObjectContext(connection))
			{
				context.DefaultContainerName = "EfTestEntities";
				ObjectSet<EfTestProduct> products = context.CreateObjectSet<EfTestProduct>();

				EfTestProduct added = new EfTestProduct { Name = "Mango", Price = 3.20m, CategoryId = 1 };
				products.AddObject(added);
				Assert.Equal(1, context.SaveChanges());
				// The serial's next value after the five seeded rows is 6, read back into the new
				// object.
				Assert.Equal(6, added.Id);

				// First runs a query and returns a tracked object, so changing its price makes the
				// next SaveChanges send one update.
				products.First(p => p.Name == "Pear").Price = 2.75m;
				Assert.Equal(1, context.SaveChanges());

				products.DeleteObject(products.First(p => p.Name == "Carrot"));
				Assert.Equal(1, context.SaveChanges());
			}
			using (PgSqlConnection connection = TestDatabase.Open())
			using (PgSqlDataReader reader = new PgSqlCommand("SELECT id, name, price FROM ef_test_product ORDER BY id", connection).ExecuteReader())
			{
				List<string> rows = new List<string>();
				while (reader.Read())
				{
					rows.Add(reader.GetInt32(0) + "|" + reader.GetString(1) + "|" + reader.GetDecimal(2));
				}
				// Carrot, id 4, is gone, Pear has its new price and Mango sits at id 6.
				Assert.Equal(new[] { "1|Apple|1.50", "2|Banana|0.80", "3|Pear|2.75", "5|Potato|2.40", "6|Mango|3.20" }, rows);
			}
		}

		private static DbProviderServices Services()
		{
			// The services are obtained from the factory through IServiceProvider with the
			// DbProviderServices type as the key.
			return (DbProviderServices)((IServiceProvider)PgSqlDirectFactoryEntity.Instance).GetService(typeof(DbProviderServices));
		}

		[Fact]
		public void ManifestMapsStoreTypesAndModelTypesBothWays()
		{
			DbProviderManifest manifest = Services().GetProviderManifest("PostgreSql");
			PrimitiveType numeric = manifest.GetStoreTypes().Single(t => t.Name == "numeric");
			// numeric(10,2) maps to Decimal, keeping precision 10 and scale 2 as byte facet
			// values.
			TypeUsage edmDecimal = manifest.GetEdmType(TypeUsage.CreateDecimalTypeUsage(numeric, 10, 2));
			Assert.Equal(PrimitiveTypeKind.Decimal, ((PrimitiveType)edmDecimal.EdmType).PrimitiveTypeKind);
			Assert.Equal((byte)10, edmDecimal.Facets["Precision"].Value);
			Assert.Equal((byte)2, edmDecimal.Facets["Scale"].Value);

			PrimitiveType varchar = manifest.GetStoreTypes().Single(t => t.Name == "varchar");
			// A varchar with MaxLength 65535 maps to a String whose MaxLength is unbounded.
			TypeUsage edmString = manifest.GetEdmType(TypeUsage.CreateStringTypeUsage(varchar, false, false, 65535));
			Assert.True(edmString.Facets["MaxLength"].IsUnbounded);

			// In the store direction a Unicode, non-fixed String of 100 maps to varchar(100), one
			// with no length to text, Double to float, and a Guid maps back to Guid.
			TypeUsage storeString = manifest.GetStoreType(TypeUsage.CreateStringTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.String), true, false, 100));
			Assert.Equal("varchar", storeString.EdmType.Name);
			Assert.Equal(100, storeString.Facets["MaxLength"].Value);
			TypeUsage storeDouble = manifest.GetStoreType(TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.Double)));
			Assert.Equal("float", storeDouble.EdmType.Name);
			TypeUsage storeGuid = manifest.GetStoreType(TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.Guid)));
			Assert.Equal(PrimitiveTypeKind.Guid, ((PrimitiveType)manifest.GetEdmType(storeGuid).EdmType).PrimitiveTypeKind);
			TypeUsage storeUnbounded = manifest.GetStoreType(TypeUsage.CreateStringTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.String), true, false));
			Assert.Equal("text", storeUnbounded.EdmType.Name);
		}

		[Fact]
		public void ManifestTokenNeedsAPostgreSqlConnection()
		{
			Assert.Equal("PostgreSql", Services().GetProviderManifestToken(new PgSqlConnection(TestDatabase.ConnectionString)));
			// A connection of another provider makes GetProviderManifestToken throw
			// ProviderIncompatibleException wrapping an ArgumentException.
			ProviderIncompatibleException error = Assert.Throws<ProviderIncompatibleException>(() => Services().GetProviderManifestToken(new SqlConnection()));
			Assert.IsType<ArgumentException>(error.InnerException);
		}
	}
}

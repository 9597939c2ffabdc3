/*
 * Builds the Products table's schema and its database commands in one initialization method. It
 * defines eight typed columns and makes productid a non-null, unique primary key. It then creates
 * a select over public.products plus insert, update and delete statements, binding each parameter
 * to a column by its SourceColumn name and a DataRowVersion. The update and delete statements
 * match a row only when every original column value still equals what was read, using paired
 * IsNull flags so nullable columns compare correctly. Finally it maps the table to the dataset
 * name Products and sets the base class's options.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.Common;
using JallaRel.PostgreSql;

#region CrmDemoDataSet
namespace CrmDemo
{
	public partial class CrmDemoDataSet : PgSqlDataSet
	{
        #region ProductsDataTable
		public partial class ProductsDataTable : PgSqlDataTable, IEnumerable
		{
			/// <summary>
			/// Sets up the table in a fixed order: columns, key constraint, select, insert, update,
			/// delete, table mapping, then options. The column fields must be assigned first
			/// because the constraint and key flags reference them. A constraint can only be added
			/// over columns that already belong to this table's Columns collection. The attribute
			/// keeps the debugger from stepping into this method.
			/// </summary>
			[System.Diagnostics.DebuggerNonUserCodeAttribute()]
			private void InitClass()
			{
				// Each column gets a null expression and MappingType.Element, so it holds stored
				// data rather than a computed value. Each is added to base.Columns at once, so
				// productid through discontinuedprice is also the order of the table's Columns
				// collection.
				this.columnproductid = new System.Data.DataColumn("productid", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnproductid);
				this.columnproductname = new System.Data.DataColumn("productname", typeof(System.String), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnproductname);
				this.columncategoryid = new System.Data.DataColumn("categoryid", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncategoryid);
				this.columnunitname = new System.Data.DataColumn("unitname", typeof(System.String), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnunitname);
				// unitscale and instock are Int32 like the ids. price and discontinuedprice below
				// are Decimal, so amounts keep exact decimal digits instead of binary
				// floating-point rounding.
				this.columnunitscale = new System.Data.DataColumn("unitscale", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnunitscale);
				this.columninstock = new System.Data.DataColumn("instock", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columninstock);
				this.columnprice = new System.Data.DataColumn("price", typeof(System.Decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnprice);
				this.columndiscontinuedprice = new System.Data.DataColumn("discontinuedprice", typeof(System.Decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columndiscontinuedprice);
				// Passing true as the third argument makes this the primary key constraint, so the
				// table's PrimaryKey becomes productid and rows can be located by it. Constraint1
				// is only the constraint's label in the Constraints collection.
				this.Constraints.Add(new System.Data.UniqueConstraint("Constraint1", new System.Data.DataColumn[] {
                                this.columnproductid}, true));
				// With the key constraint, these settings reject a row that lacks a productid or
				// repeats one already present, raising an exception while constraints are
				// enforced. The other seven columns keep the default and accept DBNull.
				this.columnproductid.AllowDBNull = false;
				this.columnproductid.Unique = true;

				// select * returns every column of public.products, and the result is matched to
				// this table's columns through the table mapping set at the end of this method.
				this.SelectCommand = new PgSqlCommand("select * from public.products", this.Connection);
				this.SelectCommand.CommandType = System.Data.CommandType.Text;

				// The insert writes all eight columns, productid included, so this statement takes
				// the key from the row rather than leaving it to the database. Placeholders :p1 to
				// :p8 bind by name to the parameters below; each parameter reads the column at the
				// same position in the column list, so p3 feeds categoryid and p8 feeds
				// discontinuedprice.
				this.InsertCommand = new PgSqlCommand(@"INSERT INTO ""testdb"".""public"".""products"" (""productid"", ""productname"", ""categoryid"", ""unitname"", ""unitscale"", ""instock"", ""price"", ""discontinuedprice"") VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8)", this.Connection);
				this.InsertCommand.CommandType = System.Data.CommandType.Text;
				// Every insert parameter is Input only and reads DataRowVersion.Current, the value
				// as edited in the row. SourceColumnNullMapping false means it carries the column
				// value itself, not a null flag.
				PgSqlParameter pgSqlParameter1 = new PgSqlParameter();
				pgSqlParameter1.DbType = System.Data.DbType.Int32;
				pgSqlParameter1.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter1.IsNullable = false;
				pgSqlParameter1.ParameterName = "p1";
				pgSqlParameter1.Size = 0;
				// SourceColumn ties a parameter to a DataColumn by its name string. Renaming a
				// column above means changing every matching SourceColumn string here, as well as
				// the SQL text and the table mapping.
				pgSqlParameter1.SourceColumn = "productid";
				pgSqlParameter1.SourceColumnNullMapping = false;
				pgSqlParameter1.SourceVersion = System.Data.DataRowVersion.Current;
				this.InsertCommand.Parameters.Add(pgSqlParameter1);
				PgSqlParameter pgSqlParameter2 = new PgSqlParameter();
				// The two string columns, productname and unitname, are sent as AnsiString. The
				// numeric parameters use Int32 or Decimal to match the column types declared
				// above.
				pgSqlParameter2.DbType = System.Data.DbType.AnsiString;
				pgSqlParameter2.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter2.IsNullable = false;
				pgSqlParameter2.ParameterName = "p2";
				pgSqlParameter2.Size = 0;
				pgSqlParameter2.SourceColumn = "productname";
				pgSqlParameter2.SourceColumnNullMapping = false;
				pgSqlParameter2.SourceVersion = System.Data.DataRowVersion.Current;
				this.InsertCommand.Parameters.Add(pgSqlParameter2);
				PgSqlParameter pgSqlParameter3 = new PgSqlParameter();
				pgSqlParameter3.DbType = System.Data.DbType.Int32;
				pgSqlParameter3.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter3.IsNullable = false;
				pgSqlParameter3.ParameterName = "p3";
				pgSqlParameter3.Size = 0;
				pgSqlParameter3.SourceColumn = "categoryid";
				pgSqlParameter3.SourceColumnNullMapping = false;
				pgSqlParameter3.SourceVersion = System.Data.DataRowVersion.Current;
				this.InsertCommand.Parameters.Add(pgSqlParameter3);
				PgSqlParameter pgSqlParameter4 = new PgSqlParameter();
				pgSqlParameter4.DbType = System.Data.DbType.AnsiString;
				pgSqlParameter4.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter4.IsNullable = false;
				pgSqlParameter4.ParameterName = "p4";
				pgSqlParameter4.Size = 0;
				pgSqlParameter4.SourceColumn = "unitname";
				pgSqlParameter4.SourceColumnNullMapping = false;
				pgSqlParameter4.SourceVersion = System.Data.DataRowVersion.Current;
				this.InsertCommand.Parameters.Add(pgSqlParameter4);
				PgSqlParameter pgSqlParameter5 = new PgSqlParameter();
				pgSqlParameter5.DbType = System.Data.DbType.Int32;
				pgSqlParameter5.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter5.IsNullable = false;
				pgSqlParameter5.ParameterName = "p5";
				pgSqlParameter5.Size = 0;
				pgSqlParameter5.SourceColumn = "unitscale";
				pgSqlParameter5.SourceColumnNullMapping = false;
				pgSqlParameter5.SourceVersion = System.Data.DataRowVersion.Current;
				this.InsertCommand.Parameters.Add(pgSqlParameter5);
				PgSqlParameter pgSqlParameter6 = new PgSqlParameter();
				pgSqlParameter6.DbType = System.Data.DbType.Int32;
				pgSqlParameter6.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter6.IsNullable = false;
				pgSqlParameter6.ParameterName = "p6";
				pgSqlParameter6.Size = 0;
				pgSqlParameter6.SourceColumn = "instock";
				pgSqlParameter6.SourceColumnNullMapping = false;
				pgSqlParameter6.SourceVersion = System.Data.DataRowVersion.Current;
				this.InsertCommand.Parameters.Add(pgSqlParameter6);
				PgSqlParameter pgSqlParameter7 = new PgSqlParameter();
				pgSqlParameter7.DbType = System.Data.DbType.Decimal;
				pgSqlParameter7.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter7.IsNullable = false;
				pgSqlParameter7.ParameterName = "p7";
				pgSqlParameter7.Size = 0;
				pgSqlParameter7.SourceColumn = "price";
				pgSqlParameter7.SourceColumnNullMapping = false;
				pgSqlParameter7.SourceVersion = System.Data.DataRowVersion.Current;
				this.InsertCommand.Parameters.Add(pgSqlParameter7);
				PgSqlParameter pgSqlParameter8 = new PgSqlParameter();
				pgSqlParameter8.DbType = System.Data.DbType.Decimal;
				pgSqlParameter8.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter8.IsNullable = false;
				pgSqlParameter8.ParameterName = "p8";
				pgSqlParameter8.Size = 0;
				pgSqlParameter8.SourceColumn = "discontinuedprice";
				pgSqlParameter8.SourceColumnNullMapping = false;
				pgSqlParameter8.SourceVersion = System.Data.DataRowVersion.Current;
				this.InsertCommand.Parameters.Add(pgSqlParameter8);

				// The update writes every column from the row's Current values, including
				// productid, so a changed key is stored. For example, a row read with productid 7
				// and edited to 9 runs SET productid = 9 ... WHERE productid = 7. The WHERE clause
				// repeats every column's Original value, so if any of them changed in the database
				// since the read, no row matches and the statement affects zero rows.
				this.UpdateCommand = new PgSqlCommand(@"UPDATE ""testdb"".""public"".""products"" SET ""productid"" = :productid, ""productname"" = :productname, ""categoryid"" = :categoryid, ""unitname"" = :unitname, ""unitscale"" = :unitscale, ""instock"" = :instock, ""price"" = :price, ""discontinuedprice"" = :discontinuedprice WHERE ((""productid"" = :Original_productid) AND (""productname"" = :Original_productname) AND ((:IsNull_categoryid = 1 AND ""categoryid"" IS NULL) OR (""categoryid"" = :Original_categoryid)) AND ((:IsNull_unitname = 1 AND ""unitname"" IS NULL) OR (""unitname"" = :Original_unitname)) AND ((:IsNull_unitscale = 1 AND ""unitscale"" IS NULL) OR (""unitscale"" = :Original_unitscale)) AND ((:IsNull_instock = 1 AND ""instock"" IS NULL) OR (""instock"" = :Original_instock)) AND ((:IsNull_price = 1 AND ""price"" IS NULL) OR (""price"" = :Original_price)) AND ((:IsNull_discontinuedprice = 1 AND ""discontinuedprice"" IS NULL) OR (""discontinuedprice"" = :Original_discontinuedprice)))", this.Connection);
				this.UpdateCommand.CommandType = System.Data.CommandType.Text;
				// The first eight update parameters, productid through discontinuedprice, supply
				// the SET values from DataRowVersion.Current. The fourteen that follow supply the
				// WHERE values from DataRowVersion.Original.
				PgSqlParameter pgSqlParameter9 = new PgSqlParameter();
				pgSqlParameter9.DbType = System.Data.DbType.Int32;
				pgSqlParameter9.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter9.IsNullable = false;
				pgSqlParameter9.ParameterName = "productid";
				pgSqlParameter9.Size = 0;
				pgSqlParameter9.SourceColumn = "productid";
				pgSqlParameter9.SourceColumnNullMapping = false;
				pgSqlParameter9.SourceVersion = System.Data.DataRowVersion.Current;
				this.UpdateCommand.Parameters.Add(pgSqlParameter9);
				PgSqlParameter pgSqlParameter10 = new PgSqlParameter();
				pgSqlParameter10.DbType = System.Data.DbType.AnsiString;
				pgSqlParameter10.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter10.IsNullable = false;
				pgSqlParameter10.ParameterName = "productname";
				pgSqlParameter10.Size = 0;
				pgSqlParameter10.SourceColumn = "productname";
				pgSqlParameter10.SourceColumnNullMapping = false;
				pgSqlParameter10.SourceVersion = System.Data.DataRowVersion.Current;
				this.UpdateCommand.Parameters.Add(pgSqlParameter10);
				PgSqlParameter pgSqlParameter11 = new PgSqlParameter();
				pgSqlParameter11.DbType = System.Data.DbType.Int32;
				pgSqlParameter11.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter11.IsNullable = false;
				pgSqlParameter11.ParameterName = "categoryid";
				pgSqlParameter11.Size = 0;
				pgSqlParameter11.SourceColumn = "categoryid";
				pgSqlParameter11.SourceColumnNullMapping = false;
				pgSqlParameter11.SourceVersion = System.Data.DataRowVersion.Current;
				this.UpdateCommand.Parameters.Add(pgSqlParameter11);
				PgSqlParameter pgSqlParameter12 = new PgSqlParameter();
				pgSqlParameter12.DbType = System.Data.DbType.AnsiString;
				pgSqlParameter12.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter12.IsNullable = false;
				pgSqlParameter12.ParameterName = "unitname";
				pgSqlParameter12.Size = 0;
				pgSqlParameter12.SourceColumn = "unitname";
				pgSqlParameter12.SourceColumnNullMapping = false;
				pgSqlParameter12.SourceVersion = System.Data.DataRowVersion.Current;
				this.UpdateCommand.Parameters.Add(pgSqlParameter12);
				PgSqlParameter pgSqlParameter13 = new PgSqlParameter();
				pgSqlParameter13.DbType = System.Data.DbType.Int32;
				pgSqlParameter13.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter13.IsNullable = false;
				pgSqlParameter13.ParameterName = "unitscale";
				pgSqlParameter13.Size = 0;
				pgSqlParameter13.SourceColumn = "unitscale";
				pgSqlParameter13.SourceColumnNullMapping = false;
				pgSqlParameter13.SourceVersion = System.Data.DataRowVersion.Current;
				this.UpdateCommand.Parameters.Add(pgSqlParameter13);
				PgSqlParameter pgSqlParameter14 = new PgSqlParameter();
				pgSqlParameter14.DbType = System.Data.DbType.Int32;
				pgSqlParameter14.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter14.IsNullable = false;
				pgSqlParameter14.ParameterName = "instock";
				pgSqlParameter14.Size = 0;
				pgSqlParameter14.SourceColumn = "instock";
				pgSqlParameter14.SourceColumnNullMapping = false;
				pgSqlParameter14.SourceVersion = System.Data.DataRowVersion.Current;
				this.UpdateCommand.Parameters.Add(pgSqlParameter14);
				PgSqlParameter pgSqlParameter15 = new PgSqlParameter();
				pgSqlParameter15.DbType = System.Data.DbType.Decimal;
				pgSqlParameter15.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter15.IsNullable = false;
				pgSqlParameter15.ParameterName = "price";
				pgSqlParameter15.Size = 0;
				pgSqlParameter15.SourceColumn = "price";
				pgSqlParameter15.SourceColumnNullMapping = false;
				pgSqlParameter15.SourceVersion = System.Data.DataRowVersion.Current;
				this.UpdateCommand.Parameters.Add(pgSqlParameter15);
				PgSqlParameter pgSqlParameter16 = new PgSqlParameter();
				pgSqlParameter16.DbType = System.Data.DbType.Decimal;
				pgSqlParameter16.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter16.IsNullable = false;
				pgSqlParameter16.ParameterName = "discontinuedprice";
				pgSqlParameter16.Size = 0;
				pgSqlParameter16.SourceColumn = "discontinuedprice";
				pgSqlParameter16.SourceColumnNullMapping = false;
				pgSqlParameter16.SourceVersion = System.Data.DataRowVersion.Current;
				this.UpdateCommand.Parameters.Add(pgSqlParameter16);
				// From here on every update parameter reads DataRowVersion.Original, the value the
				// row held when loaded or last accepted. This way the WHERE clause compares the
				// database against what was read, not against what was edited.
				PgSqlParameter pgSqlParameter17 = new PgSqlParameter();
				pgSqlParameter17.DbType = System.Data.DbType.Int32;
				pgSqlParameter17.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter17.IsNullable = false;
				pgSqlParameter17.ParameterName = "Original_productid";
				pgSqlParameter17.Size = 0;
				// Original_productid reads the same productid column as the SET parameter above.
				// Only SourceVersion differs: Original here, Current there.
				pgSqlParameter17.SourceColumn = "productid";
				pgSqlParameter17.SourceColumnNullMapping = false;
				pgSqlParameter17.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter17);
				// productid and productname are the two WHERE columns compared by plain equality,
				// with no IsNull flag parameter. The six remaining columns each get a flag
				// parameter followed by a value parameter.
				PgSqlParameter pgSqlParameter18 = new PgSqlParameter();
				pgSqlParameter18.DbType = System.Data.DbType.AnsiString;
				pgSqlParameter18.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter18.IsNullable = false;
				pgSqlParameter18.ParameterName = "Original_productname";
				pgSqlParameter18.Size = 0;
				pgSqlParameter18.SourceColumn = "productname";
				pgSqlParameter18.SourceColumnNullMapping = false;
				pgSqlParameter18.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter18);
				// This is a flag parameter for the original categoryid, and the WHERE clause
				// treats 1 as meaning that value was null. With an original null,
				// :IsNull_categoryid = 1 lets categoryid IS NULL match, since categoryid = NULL is
				// never true in SQL. With an original such as 5, the match rests on categoryid =
				// 5. The flag is Int32 whatever the column type, since it is compared with the
				// literal 1.
				PgSqlParameter pgSqlParameter19 = new PgSqlParameter();
				pgSqlParameter19.DbType = System.Data.DbType.Int32;
				pgSqlParameter19.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter19.IsNullable = false;
				pgSqlParameter19.ParameterName = "IsNull_categoryid";
				pgSqlParameter19.Size = 0;
				pgSqlParameter19.SourceColumn = "categoryid";
				// SourceColumnNullMapping true is the only setting that separates this flag from
				// Original_categoryid below, which reads the same column in the same Original
				// version.
				pgSqlParameter19.SourceColumnNullMapping = true;
				pgSqlParameter19.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter19);
				PgSqlParameter pgSqlParameter20 = new PgSqlParameter();
				pgSqlParameter20.DbType = System.Data.DbType.Int32;
				pgSqlParameter20.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter20.IsNullable = false;
				pgSqlParameter20.ParameterName = "Original_categoryid";
				pgSqlParameter20.Size = 0;
				pgSqlParameter20.SourceColumn = "categoryid";
				pgSqlParameter20.SourceColumnNullMapping = false;
				pgSqlParameter20.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter20);
				PgSqlParameter pgSqlParameter21 = new PgSqlParameter();
				pgSqlParameter21.DbType = System.Data.DbType.Int32;
				pgSqlParameter21.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter21.IsNullable = false;
				pgSqlParameter21.ParameterName = "IsNull_unitname";
				pgSqlParameter21.Size = 0;
				pgSqlParameter21.SourceColumn = "unitname";
				pgSqlParameter21.SourceColumnNullMapping = true;
				pgSqlParameter21.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter21);
				PgSqlParameter pgSqlParameter22 = new PgSqlParameter();
				pgSqlParameter22.DbType = System.Data.DbType.AnsiString;
				pgSqlParameter22.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter22.IsNullable = false;
				pgSqlParameter22.ParameterName = "Original_unitname";
				pgSqlParameter22.Size = 0;
				pgSqlParameter22.SourceColumn = "unitname";
				pgSqlParameter22.SourceColumnNullMapping = false;
				pgSqlParameter22.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter22);
				PgSqlParameter pgSqlParameter23 = new PgSqlParameter();
				pgSqlParameter23.DbType = System.Data.DbType.Int32;
				pgSqlParameter23.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter23.IsNullable = false;
				pgSqlParameter23.ParameterName = "IsNull_unitscale";
				pgSqlParameter23.Size = 0;
				pgSqlParameter23.SourceColumn = "unitscale";
				pgSqlParameter23.SourceColumnNullMapping = true;
				pgSqlParameter23.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter23);
				PgSqlParameter pgSqlParameter24 = new PgSqlParameter();
				pgSqlParameter24.DbType = System.Data.DbType.Int32;
				pgSqlParameter24.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter24.IsNullable = false;
				pgSqlParameter24.ParameterName = "Original_unitscale";
				pgSqlParameter24.Size = 0;
				pgSqlParameter24.SourceColumn = "unitscale";
				pgSqlParameter24.SourceColumnNullMapping = false;
				pgSqlParameter24.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter24);
				PgSqlParameter pgSqlParameter25 = new PgSqlParameter();
				pgSqlParameter25.DbType = System.Data.DbType.Int32;
				pgSqlParameter25.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter25.IsNullable = false;
				pgSqlParameter25.ParameterName = "IsNull_instock";
				pgSqlParameter25.Size = 0;
				pgSqlParameter25.SourceColumn = "instock";
				pgSqlParameter25.SourceColumnNullMapping = true;
				pgSqlParameter25.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter25);
				PgSqlParameter pgSqlParameter26 = new PgSqlParameter();
				pgSqlParameter26.DbType = System.Data.DbType.Int32;
				pgSqlParameter26.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter26.IsNullable = false;
				pgSqlParameter26.ParameterName = "Original_instock";
				pgSqlParameter26.Size = 0;
				pgSqlParameter26.SourceColumn = "instock";
				pgSqlParameter26.SourceColumnNullMapping = false;
				pgSqlParameter26.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter26);
				// The IsNull_price flag is typed Int32 while Original_price below is Decimal. The
				// flag only signals null and is compared with the integer 1 in the SQL.
				PgSqlParameter pgSqlParameter27 = new PgSqlParameter();
				pgSqlParameter27.DbType = System.Data.DbType.Int32;
				pgSqlParameter27.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter27.IsNullable = false;
				pgSqlParameter27.ParameterName = "IsNull_price";
				pgSqlParameter27.Size = 0;
				pgSqlParameter27.SourceColumn = "price";
				pgSqlParameter27.SourceColumnNullMapping = true;
				pgSqlParameter27.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter27);
				PgSqlParameter pgSqlParameter28 = new PgSqlParameter();
				pgSqlParameter28.DbType = System.Data.DbType.Decimal;
				pgSqlParameter28.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter28.IsNullable = false;
				pgSqlParameter28.ParameterName = "Original_price";
				pgSqlParameter28.Size = 0;
				pgSqlParameter28.SourceColumn = "price";
				pgSqlParameter28.SourceColumnNullMapping = false;
				pgSqlParameter28.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter28);
				PgSqlParameter pgSqlParameter29 = new PgSqlParameter();
				pgSqlParameter29.DbType = System.Data.DbType.Int32;
				pgSqlParameter29.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter29.IsNullable = false;
				pgSqlParameter29.ParameterName = "IsNull_discontinuedprice";
				pgSqlParameter29.Size = 0;
				pgSqlParameter29.SourceColumn = "discontinuedprice";
				pgSqlParameter29.SourceColumnNullMapping = true;
				pgSqlParameter29.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter29);
				// This last pair brings the update to 22 parameters: eight Current SET values and
				// fourteen Original WHERE values. The fourteen are two plain comparisons plus six
				// flag-and-value pairs.
				PgSqlParameter pgSqlParameter30 = new PgSqlParameter();
				pgSqlParameter30.DbType = System.Data.DbType.Decimal;
				pgSqlParameter30.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter30.IsNullable = false;
				pgSqlParameter30.ParameterName = "Original_discontinuedprice";
				pgSqlParameter30.Size = 0;
				pgSqlParameter30.SourceColumn = "discontinuedprice";
				pgSqlParameter30.SourceColumnNullMapping = false;
				pgSqlParameter30.SourceVersion = System.Data.DataRowVersion.Original;
				this.UpdateCommand.Parameters.Add(pgSqlParameter30);

				// The delete uses the same WHERE clause as the update, so a row is removed only if
				// every column still holds the value that was read. If the row was changed or
				// removed elsewhere, nothing matches. No Current values are bound, because a
				// deleted row offers only its Original version.
				this.DeleteCommand = new PgSqlCommand(@"DELETE FROM ""testdb"".""public"".""products"" WHERE ((""productid"" = :Original_productid) AND (""productname"" = :Original_productname) AND ((:IsNull_categoryid = 1 AND ""categoryid"" IS NULL) OR (""categoryid"" = :Original_categoryid)) AND ((:IsNull_unitname = 1 AND ""unitname"" IS NULL) OR (""unitname"" = :Original_unitname)) AND ((:IsNull_unitscale = 1 AND ""unitscale"" IS NULL) OR (""unitscale"" = :Original_unitscale)) AND ((:IsNull_instock = 1 AND ""instock"" IS NULL) OR (""instock"" = :Original_instock)) AND ((:IsNull_price = 1 AND ""price"" IS NULL) OR (""price"" = :Original_price)) AND ((:IsNull_discontinuedprice = 1 AND ""discontinuedprice"" IS NULL) OR (""discontinuedprice"" = :Original_discontinuedprice)))", this.Connection);
				this.DeleteCommand.CommandType = System.Data.CommandType.Text;
				// These fourteen parameters repeat the update's WHERE parameters one for one, with
				// the same names, source columns, flags and Original version. A change to the
				// WHERE text has to be made in both commands and in both parameter lists.
				PgSqlParameter pgSqlParameter31 = new PgSqlParameter();
				pgSqlParameter31.DbType = System.Data.DbType.Int32;
				pgSqlParameter31.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter31.IsNullable = false;
				pgSqlParameter31.ParameterName = "Original_productid";
				pgSqlParameter31.Size = 0;
				pgSqlParameter31.SourceColumn = "productid";
				pgSqlParameter31.SourceColumnNullMapping = false;
				pgSqlParameter31.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter31);
				PgSqlParameter pgSqlParameter32 = new PgSqlParameter();
				pgSqlParameter32.DbType = System.Data.DbType.AnsiString;
				pgSqlParameter32.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter32.IsNullable = false;
				pgSqlParameter32.ParameterName = "Original_productname";
				pgSqlParameter32.Size = 0;
				pgSqlParameter32.SourceColumn = "productname";
				pgSqlParameter32.SourceColumnNullMapping = false;
				pgSqlParameter32.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter32);
				PgSqlParameter pgSqlParameter33 = new PgSqlParameter();
				pgSqlParameter33.DbType = System.Data.DbType.Int32;
				pgSqlParameter33.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter33.IsNullable = false;
				pgSqlParameter33.ParameterName = "IsNull_categoryid";
				pgSqlParameter33.Size = 0;
				pgSqlParameter33.SourceColumn = "categoryid";
				// As in the update, a true SourceColumnNullMapping makes this the null flag for
				// categoryid, while the next parameter carries its original value.
				pgSqlParameter33.SourceColumnNullMapping = true;
				pgSqlParameter33.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter33);
				PgSqlParameter pgSqlParameter34 = new PgSqlParameter();
				pgSqlParameter34.DbType = System.Data.DbType.Int32;
				pgSqlParameter34.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter34.IsNullable = false;
				pgSqlParameter34.ParameterName = "Original_categoryid";
				pgSqlParameter34.Size = 0;
				pgSqlParameter34.SourceColumn = "categoryid";
				pgSqlParameter34.SourceColumnNullMapping = false;
				pgSqlParameter34.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter34);
				PgSqlParameter pgSqlParameter35 = new PgSqlParameter();
				pgSqlParameter35.DbType = System.Data.DbType.Int32;
				pgSqlParameter35.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter35.IsNullable = false;
				pgSqlParameter35.ParameterName = "IsNull_unitname";
				pgSqlParameter35.Size = 0;
				pgSqlParameter35.SourceColumn = "unitname";
				pgSqlParameter35.SourceColumnNullMapping = true;
				pgSqlParameter35.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter35);
				PgSqlParameter pgSqlParameter36 = new PgSqlParameter();
				pgSqlParameter36.DbType = System.Data.DbType.AnsiString;
				pgSqlParameter36.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter36.IsNullable = false;
				pgSqlParameter36.ParameterName = "Original_unitname";
				pgSqlParameter36.Size = 0;
				pgSqlParameter36.SourceColumn = "unitname";
				pgSqlParameter36.SourceColumnNullMapping = false;
				pgSqlParameter36.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter36);
				PgSqlParameter pgSqlParameter37 = new PgSqlParameter();
				pgSqlParameter37.DbType = System.Data.DbType.Int32;
				pgSqlParameter37.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter37.IsNullable = false;
				pgSqlParameter37.ParameterName = "IsNull_unitscale";
				pgSqlParameter37.Size = 0;
				pgSqlParameter37.SourceColumn = "unitscale";
				pgSqlParameter37.SourceColumnNullMapping = true;
				pgSqlParameter37.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter37);
				PgSqlParameter pgSqlParameter38 = new PgSqlParameter();
				pgSqlParameter38.DbType = System.Data.DbType.Int32;
				pgSqlParameter38.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter38.IsNullable = false;
				pgSqlParameter38.ParameterName = "Original_unitscale";
				pgSqlParameter38.Size = 0;
				pgSqlParameter38.SourceColumn = "unitscale";
				pgSqlParameter38.SourceColumnNullMapping = false;
				pgSqlParameter38.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter38);
				PgSqlParameter pgSqlParameter39 = new PgSqlParameter();
				pgSqlParameter39.DbType = System.Data.DbType.Int32;
				pgSqlParameter39.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter39.IsNullable = false;
				pgSqlParameter39.ParameterName = "IsNull_instock";
				pgSqlParameter39.Size = 0;
				pgSqlParameter39.SourceColumn = "instock";
				pgSqlParameter39.SourceColumnNullMapping = true;
				pgSqlParameter39.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter39);
				PgSqlParameter pgSqlParameter40 = new PgSqlParameter();
				pgSqlParameter40.DbType = System.Data.DbType.Int32;
				pgSqlParameter40.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter40.IsNullable = false;
				pgSqlParameter40.ParameterName = "Original_instock";
				pgSqlParameter40.Size = 0;
				pgSqlParameter40.SourceColumn = "instock";
				pgSqlParameter40.SourceColumnNullMapping = false;
				pgSqlParameter40.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter40);
				PgSqlParameter pgSqlParameter41 = new PgSqlParameter();
				pgSqlParameter41.DbType = System.Data.DbType.Int32;
				pgSqlParameter41.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter41.IsNullable = false;
				pgSqlParameter41.ParameterName = "IsNull_price";
				pgSqlParameter41.Size = 0;
				pgSqlParameter41.SourceColumn = "price";
				pgSqlParameter41.SourceColumnNullMapping = true;
				pgSqlParameter41.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter41);
				PgSqlParameter pgSqlParameter42 = new PgSqlParameter();
				pgSqlParameter42.DbType = System.Data.DbType.Decimal;
				pgSqlParameter42.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter42.IsNullable = false;
				pgSqlParameter42.ParameterName = "Original_price";
				pgSqlParameter42.Size = 0;
				pgSqlParameter42.SourceColumn = "price";
				pgSqlParameter42.SourceColumnNullMapping = false;
				pgSqlParameter42.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter42);
				// As in the update, the discontinuedprice flag is Int32 and compared with 1, while
				// its value parameter keeps the column's Decimal type.
				PgSqlParameter pgSqlParameter43 = new PgSqlParameter();
				pgSqlParameter43.DbType = System.Data.DbType.Int32;
				pgSqlParameter43.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter43.IsNullable = false;
				pgSqlParameter43.ParameterName = "IsNull_discontinuedprice";
				pgSqlParameter43.Size = 0;
				pgSqlParameter43.SourceColumn = "discontinuedprice";
				pgSqlParameter43.SourceColumnNullMapping = true;
				pgSqlParameter43.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter43);
				PgSqlParameter pgSqlParameter44 = new PgSqlParameter();
				pgSqlParameter44.DbType = System.Data.DbType.Decimal;
				pgSqlParameter44.Direction = System.Data.ParameterDirection.Input;
				pgSqlParameter44.IsNullable = false;
				pgSqlParameter44.ParameterName = "Original_discontinuedprice";
				pgSqlParameter44.Size = 0;
				pgSqlParameter44.SourceColumn = "discontinuedprice";
				pgSqlParameter44.SourceColumnNullMapping = false;
				pgSqlParameter44.SourceVersion = System.Data.DataRowVersion.Original;
				this.DeleteCommand.Parameters.Add(pgSqlParameter44);
				// The mapping names the dataset table Products and links it to the source table
				// name SourceTable1. Each column pair maps a result column to the data column of
				// the same name, so a rename on either side means changing its pair here.
				this.TableMapping.DataSetTable = "Products";
				this.TableMapping.SourceTable = "SourceTable1";
				this.TableMapping.ColumnMappings.Add("productid", "productid");
				this.TableMapping.ColumnMappings.Add("productname", "productname");
				this.TableMapping.ColumnMappings.Add("categoryid", "categoryid");
				this.TableMapping.ColumnMappings.Add("unitname", "unitname");
				this.TableMapping.ColumnMappings.Add("unitscale", "unitscale");
				this.TableMapping.ColumnMappings.Add("instock", "instock");
				this.TableMapping.ColumnMappings.Add("price", "price");
				this.TableMapping.ColumnMappings.Add("discontinuedprice", "discontinuedprice");
				// The last settings give the base class's options plain values for this table.
				// CachedUpdates is switched on, and the remaining options are set to false, zero
				// or an empty name.
				this.CachedUpdates = true;
				this.FetchAll = false;
				this.MaxRecords = 0;
				this.NonBlocking = false;
				this.QueryRecordCount = false;
				this.Quoted = false;
				this.ReturnProviderSpecificTypes = false;
				this.StartRecord = 0;
				this.UpdatingTable = "";
			}
		}
        #endregion
	}
}
#endregion

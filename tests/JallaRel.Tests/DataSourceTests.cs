/*
 * Tests the web data sources and the select-statement rewriter used for paging. With auto paging,
 * a sort expression and a row range, the PostgreSQL data source must fetch one sorted page and
 * report how many rows match in all; the plain data source must keep the paging mode set on it.
 * The rewriter cases parse a select and replace only its outermost ORDER BY and LIMIT/OFFSET,
 * leaving subqueries, window and aggregate ordering, literals, quoted names and parameters intact,
 * while trailing comments and the semicolon are dropped and FOR UPDATE is kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using JallaRel.Common.Web;
using JallaRel.PostgreSql;
using JallaRel.PostgreSql.Web;
using Xunit;

namespace JallaRel.Tests
{
	public class DataSourceTests
	{
		[Fact]
		public void AutoPagingSelectsTheSortedPageAndCountsAllMatchingRows()
		{
			TestDatabase.Execute("drop table if exists ds_test_rows; create table ds_test_rows (id int primary key, name text);" +
				"insert into ds_test_rows select i, 'name ' || to_char(i, 'FM00') from generate_series(1, 25) i");
			PgSqlDataSource source = new PgSqlDataSource(TestDatabase.ConnectionString,
				"select id, name from ds_test_rows where id > :min_id order by id;");
			source.SelectParameters.Add("min_id", TypeCode.Int32, "5");
			source.DataPagingMode = DataPagingMode.Auto;
			// Sort by name descending, start at row 10, take 5. Ids 6 to 25 pass min_id 5, which
			// is 20 rows; descending they run 25 to 6, and skipping 10 leaves 15 to 11.
			DataSourceSelectArguments arguments = new DataSourceSelectArguments("name DESC", 10, 5);
			arguments.RetrieveTotalRowCount = true;
			List<int> ids = new List<int>();
			((IDataSource)source).GetView(string.Empty).Select(arguments, data =>
			{
				foreach (DataRowView row in data)
				{
					ids.Add((int)row["id"]);
				}
			});
			Assert.Equal(new[] { 15, 14, 13, 12, 11 }, ids);
			Assert.Equal(20, arguments.TotalRowCount);
		}

		[Fact]
		public void PlainDataSourceKeepsItsPagingMode()
		{
			DbSqlDataSource source = new DbSqlDataSource("JallaRel.PostgreSql", TestDatabase.ConnectionString, "select 1 as one");
			source.DataPagingMode = DataPagingMode.Disabled;
			Assert.Equal(DataPagingMode.Disabled, source.DataPagingMode);
			int rows = 0;
			((IDataSource)source).GetView(string.Empty).Select(DataSourceSelectArguments.Empty, data =>
			{
				foreach (DataRowView row in data)
				{
					rows += (int)row["one"];
				}
			});
			Assert.Equal(1, rows);
		}

		/// <summary>
		/// Offset 0 adds no OFFSET and count 0 adds no LIMIT; the old limit 5 offset 3 is removed,
		/// and :limit, the quoted "order" and ':a order by' survive untouched.
		/// </summary>
		[Theory]
		[InlineData("select * from t order by a desc, b", "name", false, 20, 10,
			"select * from t ORDER BY name LIMIT 10 OFFSET 20")]
		[InlineData("select * from t limit 5 offset 3 for update;", null, false, 0, 10,
			"select * from t LIMIT 10 for update")]
		[InlineData("select (select x from u order by x limit 1) as \"order\", ':a order by' from t where b = :limit -- order by z",
			"b", true, 10, 0,
			"select (select x from u order by x limit 1) as \"order\", ':a order by' from t where b = :limit ORDER BY b DESC OFFSET 10")]
		[InlineData("select string_agg(a, ',' order by a) over (order by b) from t /* limit 1 */ order by 1", null, false, 0, 0,
			"select string_agg(a, ',' order by a) over (order by b) from t ORDER BY 1")]
		public void SelectStatementRewriteReplacesOnlyTheTopLevelOrderAndLimit(string text, string sort, bool descending,
			int offset, int count, string expected)
		{
			PgSqlSelectStatement statement = PgSqlSelectStatement.Parse(text, ParserBehavior.AllowTrailingSemicolon);
			if (sort != null)
			{
				// Clearing first makes the new key replace the existing ones instead of being
				// appended; without a sort the parsed ORDER BY is kept but written out again.
				statement.OrderBy.Clear();
				statement.OrderBy.Add(sort, descending);
			}
			statement.Limit = new PgSqlSelectLimit(offset, count);
			Assert.Equal(expected, statement.ToString());
		}

		[Theory]
		[InlineData("select * from t;")]
		[InlineData("select 1; select 2")]
		[InlineData("delete from t")]
		[InlineData("select 'a from t")]
		public void SelectStatementRejectsOtherText(string text)
		{
			// ParserBehavior.None rejects the trailing semicolon that the cases above allow, as
			// well as two statements, a non-select and an unterminated literal.
			Assert.Throws<ArgumentException>(() => PgSqlSelectStatement.Parse(text, ParserBehavior.None));
		}

		[Fact]
		public void AutoPagingRefusesAStoredProcedureCommand()
		{
			// The function need not exist: the test expects Select to refuse auto paging for a
			// stored-procedure command with NotSupportedException.
			PgSqlDataSource source = new PgSqlDataSource(TestDatabase.ConnectionString, "ds_no_such_function");
			source.SelectCommandType = SqlDataSourceCommandType.StoredProcedure;
			source.DataPagingMode = DataPagingMode.Auto;
			DataSourceView view = ((IDataSource)source).GetView(string.Empty);
			Assert.Throws<NotSupportedException>(() =>
				view.Select(new DataSourceSelectArguments(0, 10), data => { }));
		}
	}
}

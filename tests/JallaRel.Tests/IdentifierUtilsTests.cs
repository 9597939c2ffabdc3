/*
 * Tests identifier quoting: names of lower-case letters, digits, underscores and $ stay bare,
 * while upper case, keywords, a leading digit or spaces cause double quotes, with embedded quotes
 * doubled. Names already quoted, with double quotes or backticks, are left as they are.
 */
using JallaRel.PostgreSql;
using Xunit;

namespace JallaRel.Tests
{
	public class IdentifierUtilsTests
	{
		[Theory]
		[InlineData("Customer", "\"Customer\"")]
		[InlineData("select", "\"select\"")]
		[InlineData("order_2$", "order_2$")]
		[InlineData("123", "\"123\"")]
		[InlineData("a b", "\"a b\"")]
		[InlineData(" x", "\" x\"")]
		[InlineData("a\"b", "\"a\"\"b\"")]
		[InlineData("\"Customer\"", "\"Customer\"")]
		public void FormatIdentifierQuotesOnlyWhatNeedsIt(string name, string expected)
		{
			Assert.Equal(expected, IdentifierUtils.FormatIdentifier(name));
		}

		[Fact]
		public void QuotedNamesAreLeftAlone()
		{
			Assert.False(IdentifierUtils.NeedsQuoting("\"Mixed Case\""));
			Assert.True(IdentifierUtils.IsQuoted("`x`"));
			Assert.False(IdentifierUtils.IsQuoted("x"));
		}
	}
}

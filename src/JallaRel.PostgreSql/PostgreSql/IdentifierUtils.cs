/*
 * Decides whether PostgreSQL identifiers need double quotes, formats them, and maps type names to
 * one spelling. FormatIdentifier calls NeedsQuoting and then IsQuoted, so names already wrapped in
 * backticks or double quotes pass through unchanged. Other names are either quoted, with inner
 * double quotes doubled, or lowercased.
 */
using System;

namespace JallaRel.PostgreSql
{
	internal class IdentifierUtils
	{
		public static bool NeedsQuoting(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			int length = name.Length;
			// A name longer than two characters with matching backticks or double quotes at both
			// ends counts as already quoted.
			if (length > 2 && ((name[0] == '`' && name[length - 1] == '`') || (name[0] == '"' && name[length - 1] == '"')))
			{
				return false;
			}
			char backQuote = '`';
			char doubleQuote = '"';
			char current = '\0';
			string trimmed = name.Trim();
			if (trimmed != name)
			{
				return true;
			}
			// A non-null entry for the upper-cased name forces quoting.
			if (ReservedWords.Words[trimmed.ToUpper()] != null)
			{
				return true;
			}
			length = trimmed.Length;
			if (length > 0)
			{
				if (trimmed[0] != backQuote || trimmed[length - 1] != backQuote)
				{
					if (trimmed[0] != doubleQuote || trimmed[length - 1] != doubleQuote)
					{
						// Any uppercase letter forces quoting, because unquoted names fold to
						// lowercase.
						if (trimmed.ToLower() != trimmed)
						{
							return true;
						}
						bool allDigits = true;
						for (int index = 0; index < length; index++)
						{
							current = trimmed[index];
							if (allDigits && !char.IsDigit(current))
							{
								allDigits = false;
							}
							// Only letters, digits, underscore and dollar may stay unquoted;
							// "order-id" returns true at the hyphen.
							if (!char.IsLetterOrDigit(current) && current != '_' && current != '$')
							{
								return true;
							}
						}
						// A name made only of digits, such as "123", needs quoting.
						if (allDigits)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		public static bool IsQuoted(string name)
		{
			if (name == null)
			{
				return false;
			}
			int length = name.Length;
			if (length > 2 && ((name[0] == '`' && name[length - 1] == '`') || (name[0] == '"' && name[length - 1] == '"')))
			{
				return true;
			}
			return false;
		}

		public static string FormatIdentifier(string name)
		{
			if (NeedsQuoting(name))
			{
				// My"Col becomes "My""Col".
				return "\"" + name.Replace("\"", "\"\"") + "\"";
			}
			// Unquoted names are lowercased to match how the server folds them; quoted names keep
			// their case.
			return IsQuoted(name) ? name : name.ToLower();
		}

		public static string NormalizeTypeName(string typeName)
		{
			// A null typeName throws here; names with no match come back with their original case.
			switch (typeName.ToLower())
			{
				case "int4":
				case "integer":
					return "int";
				case "int2":
					return "smallint";
				case "int8":
					return "bigint";
				case "float4":
					return "real";
				case "float8":
					return "double precision";
				case "bool":
					return "boolean";
				case "bit varying":
					return "varbit";
				default:
					return typeName;
			}
		}

		public static bool IsSpecialType(string typeName)
		{
			switch (typeName.ToLower())
			{
				case "box":
				case "bytea":
				case "circle":
				case "interval":
				case "line":
				case "lseg":
				case "macaddr":
				case "point":
					return true;
				default:
					return false;
			}
		}
	}
}

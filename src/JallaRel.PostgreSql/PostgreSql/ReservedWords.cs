/*
 * Builds, once when the type is first used, a Hashtable that maps each word to itself. Lookups are
 * exact and case-sensitive, so a caller must upper-case a word before asking. A word not in the
 * table gives null.
 */
using System.Collections;

namespace JallaRel.PostgreSql
{
	/// <summary>
	/// PostgreSQL's reserved key words (those that can't name a table or column unquoted), in
	/// upper case; Words[word] is non-null for a reserved word.
	/// </summary>
	internal static class ReservedWords
	{
		internal static readonly Hashtable Words = Create(
			"ALL", "ANALYSE", "ANALYZE", "AND", "ANY", "ARRAY", "AS", "ASC",
			"ASYMMETRIC", "AUTHORIZATION", "BINARY", "BOTH", "CASE", "CAST", "CHECK", "COLLATE",
			"COLLATION", "COLUMN", "CONCURRENTLY", "CONSTRAINT", "CREATE", "CROSS", "CURRENT_CATALOG", "CURRENT_DATE",
			"CURRENT_ROLE", "CURRENT_SCHEMA", "CURRENT_TIME", "CURRENT_TIMESTAMP", "CURRENT_USER", "DEFAULT", "DEFERRABLE", "DESC",
			"DISTINCT", "DO", "ELSE", "END", "EXCEPT", "FALSE", "FETCH", "FOR",
			"FOREIGN", "FREEZE", "FROM", "FULL", "GRANT", "GROUP", "HAVING", "ILIKE",
			"IN", "INITIALLY", "INNER", "INTERSECT", "INTO", "IS", "ISNULL", "JOIN",
			"LATERAL", "LEADING", "LEFT", "LIKE", "LIMIT", "LOCALTIME", "LOCALTIMESTAMP", "NATURAL",
			"NOT", "NOTNULL", "NULL", "OFFSET", "ON", "ONLY", "OR", "ORDER",
			"OUTER", "OVERLAPS", "PLACING", "PRIMARY", "REFERENCES", "RETURNING", "RIGHT", "SELECT",
			"SESSION_USER", "SIMILAR", "SOME", "SYMMETRIC", "TABLE", "TABLESAMPLE", "THEN", "TO",
			"TRAILING", "TRUE", "UNION", "UNIQUE", "USER", "USING", "VARIADIC", "VERBOSE",
			"WHEN", "WHERE", "WINDOW", "WITH");

		private static Hashtable Create(params string[] words)
		{
			// The table's capacity is set to the number of words.
			Hashtable table = new Hashtable(words.Length);
			foreach (string word in words)
			{
				// Assigning through the indexer means a repeated word overwrites itself instead of
				// throwing, as Add would.
				table[word] = word;
			}
			return table;
		}
	}
}

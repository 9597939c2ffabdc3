using System;

namespace JallaRel.PostgreSql
{
  /// <summary>
  /// Flags that tell <see cref="PgSqlSelectStatement.Parse"/> how to read a statement text.
  /// </summary>
  [Flags]
  public enum ParserBehavior
  {
    /// <summary>
    /// Strict reading: the text is one statement with nothing after it.
    /// </summary>
    None = 0,

    /// <summary>
    /// A semicolon may end the statement; only white space and comments may follow it. The
    /// semicolon is left out of the rewritten text.
    /// </summary>
    AllowTrailingSemicolon = 1,

    /// <summary>
    /// Where a text could be read as a procedure call or as a statement, it is read as a
    /// procedure call. A select statement always starts with a key word, so the select rewrite
    /// reads the same with or without this flag.
    /// </summary>
    PreferProcedure = 2,

    /// <summary>
    /// Where a word could be read as a key word or as a name, it is read as a name. The clauses
    /// the select rewrite looks for start with reserved key words, so it reads the same with or
    /// without this flag.
    /// </summary>
    PreferIdentifier = 4
  }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace JallaRel.PostgreSql
{
  /// <summary>
  /// A PostgreSQL SELECT statement read into its body, its ORDER BY list, its LIMIT, OFFSET and
  /// FETCH part and its locking (FOR UPDATE, FOR SHARE...) part, so that the order and the limit
  /// can be replaced. Only the top level of the statement is split: subqueries, window
  /// definitions, quoted names, string literals, :name parameters and comments are read past
  /// whole, so an ORDER BY or LIMIT inside them stays where it is.
  /// </summary>
  public class PgSqlSelectStatement
  {
    #region Fields

    private string body = "";
    private readonly PgSqlSelectOrderBy orderBy = new PgSqlSelectOrderBy();
    private string limitText = "";
    private string lockingText = "";
    private PgSqlSelectLimit limit;

    #endregion

    #region Constructors and Destructors

    private PgSqlSelectStatement()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// The expressions of the ORDER BY clause, each with its ASC/DESC and NULLS part as written.
    /// </summary>
    public PgSqlSelectOrderBy OrderBy
    {
      get { return orderBy; }
    }

    /// <summary>
    /// A limit that replaces the LIMIT, OFFSET and FETCH clauses of the text; null keeps them as
    /// written.
    /// </summary>
    public PgSqlSelectLimit Limit
    {
      get { return limit; }
      set { limit = value; }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Reads a select statement.
    /// </summary>
    /// <param name="text">The statement text.</param>
    /// <param name="behavior">How the text is read; see <see cref="ParserBehavior"/>.</param>
    /// <exception cref="ArgumentException">The text is not one SELECT statement.</exception>
    public static PgSqlSelectStatement Parse(string text, ParserBehavior behavior)
    {
      if (text == null)
        throw new ArgumentNullException("text");

      List<Token> tokens = Tokenize(text);
      int count = tokens.Count;
      for (int i = 0; i < tokens.Count; i++)
      {
        if (tokens[i].Kind == TokenKind.Symbol && text[tokens[i].Start] == ';')
        {
          if (i != tokens.Count - 1 ||
              (behavior & ParserBehavior.AllowTrailingSemicolon) == 0)
            throw Error("A semicolon may not stand here.");
          count = i;
        }
      }

      if (count == 0 || !(tokens[0].Word == "SELECT" || tokens[0].Word == "WITH" ||
          tokens[0].Word == "VALUES" || tokens[0].Word == "TABLE" ||
          (tokens[0].Kind == TokenKind.Symbol && text[tokens[0].Start] == '(')))
        throw Error("The text is not a SELECT statement.");

      PgSqlSelectStatement statement = new PgSqlSelectStatement();
      int clause = -1;
      for (int i = 1; i <= count; i++)
      {
        if (i < count && (tokens[i].Depth != 0 || !IsClauseWord(tokens[i].Word)))
          continue;
        if (clause < 0)
          statement.body = text.Substring(0, tokens[i - 1].End);
        else
          statement.AddClause(text, tokens, clause, i);
        clause = i;
      }
      return statement;
    }

    /// <summary>
    /// The statement text: the body, then ORDER BY, the limit and the locking clause.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sql = new StringBuilder(body);
      if (orderBy.Count > 0)
        sql.Append(" ORDER BY ").Append(string.Join(", ", orderBy));
      if (limit == null)
        sql.Append(limitText);
      else if (limit.ToString().Length > 0)
        sql.Append(' ').Append(limit.ToString());
      sql.Append(lockingText);
      return sql.ToString();
    }

    #endregion

    #region Private Methods

    private static bool IsClauseWord(string word)
    {
      return word == "ORDER" || word == "LIMIT" || word == "OFFSET" || word == "FETCH" ||
        word == "FOR";
    }

    /// <summary>
    /// Keeps the top level clause that runs from token <paramref name="from"/> up to token
    /// <paramref name="to"/>.
    /// </summary>
    private void AddClause(string text, List<Token> tokens, int from, int to)
    {
      if (tokens[from].Word == "ORDER")
      {
        if (from + 2 >= to || tokens[from + 1].Word != "BY")
          throw Error("ORDER must be followed by BY and an expression.");
        int item = from + 2;
        for (int i = item; i <= to; i++)
        {
          if (i < to && (tokens[i].Depth != 0 || tokens[i].Kind != TokenKind.Symbol ||
              text[tokens[i].Start] != ','))
            continue;
          if (i == item)
            throw Error("An ORDER BY expression is missing.");
          orderBy.Add(text.Substring(tokens[item].Start, tokens[i - 1].End - tokens[item].Start));
          item = i + 1;
        }
        return;
      }
      string clause = " " + text.Substring(tokens[from].Start,
        tokens[to - 1].End - tokens[from].Start);
      if (tokens[from].Word == "FOR")
        lockingText += clause;
      else
        limitText += clause;
    }

    /// <summary>
    /// Splits the text into its significant tokens (white space and comments are left out),
    /// each with its parenthesis depth.
    /// </summary>
    private static List<Token> Tokenize(string text)
    {
      List<Token> tokens = new List<Token>();
      int depth = 0;
      int n = text.Length;
      int i = 0;
      while (i < n)
      {
        char c = text[i];
        char next = i + 1 < n ? text[i + 1] : '\0';
        int start = i;
        TokenKind kind = TokenKind.Symbol;
        if (char.IsWhiteSpace(c))
        {
          i++;
          continue;
        }
        if (c == '-' && next == '-')
        {
          while (i < n && text[i] != '\n')
            i++;
          continue;
        }
        if (c == '/' && next == '*')
        {
          // Block comments nest in PostgreSQL.
          int level = 1;
          i += 2;
          while (level > 0)
          {
            if (i + 1 >= n)
              throw Error("A comment is not closed.");
            if (text[i] == '/' && text[i + 1] == '*')
            {
              level++;
              i += 2;
            }
            else if (text[i] == '*' && text[i + 1] == '/')
            {
              level--;
              i += 2;
            }
            else
              i++;
          }
          continue;
        }

        if (c == '\'')
        {
          i = SkipQuoted(text, i, '\'', false);
          kind = TokenKind.Literal;
        }
        else if ((c == 'E' || c == 'e') && next == '\'')
        {
          // E'...' strings take backslash escapes.
          i = SkipQuoted(text, i + 1, '\'', true);
          kind = TokenKind.Literal;
        }
        else if (c == '"')
        {
          i = SkipQuoted(text, i, '"', false);
          kind = TokenKind.Name;
        }
        else if (c == '$' && char.IsDigit(next))
        {
          // $1 positional parameter
          i++;
          while (i < n && char.IsDigit(text[i]))
            i++;
          kind = TokenKind.Name;
        }
        else if (c == '$' && DollarTagEnd(text, i) > 0)
        {
          // $tag$...$tag$ string
          int tagEnd = DollarTagEnd(text, i);
          string tag = text.Substring(i, tagEnd - i);
          int close = text.IndexOf(tag, tagEnd, StringComparison.Ordinal);
          if (close < 0)
            throw Error("A string literal is not closed.");
          i = close + tag.Length;
          kind = TokenKind.Literal;
        }
        else if (c == ':' && (char.IsLetter(next) || next == '_') &&
          (i == 0 || text[i - 1] != ':'))
        {
          // :name parameter; its name is never a key word.
          i = SkipWord(text, i + 1);
          kind = TokenKind.Name;
        }
        else if (c == ':' && next == ':')
          i += 2;
        else if (char.IsLetter(c) || c == '_')
        {
          i = SkipWord(text, i);
          kind = TokenKind.Word;
          // After a dot or AS any word names a column or an alias.
          if (tokens.Count > 0 && (tokens[tokens.Count - 1].Word == "AS" ||
              (tokens[tokens.Count - 1].Kind == TokenKind.Symbol &&
              text[tokens[tokens.Count - 1].Start] == '.')))
            kind = TokenKind.Name;
        }
        else if (char.IsDigit(c))
        {
          while (i < n && (char.IsLetterOrDigit(text[i]) || text[i] == '.' || text[i] == '_'))
            i++;
          kind = TokenKind.Literal;
        }
        else if (c == '(' || c == '[')
        {
          i++;
          tokens.Add(new Token(kind, start, i, depth, null));
          depth++;
          continue;
        }
        else if (c == ')' || c == ']')
        {
          i++;
          depth--;
          if (depth < 0)
            throw Error("A closing parenthesis has no opening one.");
        }
        else
          i++;

        tokens.Add(new Token(kind, start, i, depth,
          kind == TokenKind.Word ? text.Substring(start, i - start).ToUpperInvariant() : null));
      }
      if (depth != 0)
        throw Error("A parenthesis is not closed.");
      return tokens;
    }

    private static int SkipQuoted(string text, int i, char quote, bool backslash)
    {
      for (int j = i + 1; j < text.Length; j++)
      {
        if (backslash && text[j] == '\\')
          j++;
        else if (text[j] == quote)
        {
          if (j + 1 < text.Length && text[j + 1] == quote)
            j++;
          else
            return j + 1;
        }
      }
      throw Error(quote == '"' ? "A quoted name is not closed." :
        "A string literal is not closed.");
    }

    private static int SkipWord(string text, int i)
    {
      while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' ||
          text[i] == '$'))
        i++;
      return i;
    }

    /// <summary>
    /// The end of a $tag$ (or $$) starting at <paramref name="i"/>, or 0 if none starts there.
    /// </summary>
    private static int DollarTagEnd(string text, int i)
    {
      int j = i + 1;
      while (j < text.Length && (char.IsLetterOrDigit(text[j]) || text[j] == '_'))
        j++;
      return j < text.Length && text[j] == '$' ? j + 1 : 0;
    }

    private static ArgumentException Error(string message)
    {
      return new ArgumentException(message, "text");
    }

    #endregion

    #region Nested Types

    private enum TokenKind
    {
      Word,
      Name,
      Literal,
      Symbol
    }

    private struct Token
    {
      public readonly TokenKind Kind;
      public readonly int Start;
      public readonly int End;
      public readonly int Depth;
      public readonly string Word;

      public Token(TokenKind kind, int start, int end, int depth, string word)
      {
        Kind = kind;
        Start = start;
        End = end;
        Depth = depth;
        Word = word;
      }
    }

    #endregion
  }

  /// <summary>
  /// The ORDER BY list of a <see cref="PgSqlSelectStatement"/>.
  /// </summary>
  public class PgSqlSelectOrderBy : Collection<string>
  {
    /// <summary>
    /// Adds a sort expression, e.g. "name" or "name DESC" as a data bound control sends it.
    /// </summary>
    /// <param name="expression">The expression to sort by.</param>
    /// <param name="descending">Whether DESC is added after the expression.</param>
    public void Add(string expression, bool descending)
    {
      Add(descending ? expression + " DESC" : expression);
    }
  }
}

using System;
using System.Text;

namespace JallaRel.PostgreSql
{
  /// <summary>
  /// The LIMIT and OFFSET parts of a select: how many rows to skip and how many to return.
  /// </summary>
  public class PgSqlSelectLimit
  {
    #region Fields

    private readonly int offset;
    private readonly int count;

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// A limit that skips <paramref name="offset"/> rows and returns at most
    /// <paramref name="count"/> rows.
    /// </summary>
    /// <param name="offset">Rows to skip; 0 or less skips none.</param>
    /// <param name="count">Rows to return; 0 or less returns all rows, as
    /// DataSourceSelectArguments.MaximumRows does.</param>
    public PgSqlSelectLimit(int offset, int count)
    {
      this.offset = offset;
      this.count = count;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// The clause text, e.g. "LIMIT 10 OFFSET 20"; empty when it neither skips nor limits.
    /// </summary>
    public override string ToString()
    {
      StringBuilder text = new StringBuilder();
      if (count > 0)
        text.Append("LIMIT ").Append(count);
      if (offset > 0)
        text.Append(text.Length > 0 ? " " : "").Append("OFFSET ").Append(offset);
      return text.ToString();
    }

    #endregion
  }
}

/*
 * Writes each non-null fragment on a new line after its keyword, LIMIT before OFFSET, and lets the
 * fragment write its own value into the same context.
 */
using JallaRel.Common.Entity;

namespace JallaRel.PostgreSql.Entity
{
    /// <summary>
    /// The LIMIT and OFFSET clause; an empty slot is left out, e.g. " LIMIT 2 OFFSET 1".
    /// </summary>
    class LimitWrapper : SqlFragment
    {
        /// <summary>
        /// Offset comes first here, the reverse of the order the clauses are written.
        /// </summary>
        public LimitWrapper(SqlFragment offset, SqlFragment limit)
        {
            Offset = offset;
            Limit = limit;
        }

        public SqlFragment Offset { get; set; }

        public SqlFragment Limit { get; set; }

        public void Prepare(CommandContext context, SqlVisitorBase visitor)
        {
            // When both slots are null, nothing is written.
            if (Limit != null)
            {
                context.WriteLine();
                context.Write("LIMIT ");
                Limit.Prepare(context, visitor);
            }
            if (Offset != null)
            {
                context.WriteLine();
                context.Write("OFFSET ");
                Offset.Prepare(context, visitor);
            }
        }
    }
}

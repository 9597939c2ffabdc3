using JallaRel.Common.Entity;

namespace JallaRel.PostgreSql.Entity
{
    /// <summary>
    /// A PostgreSQL SELECT statement: after ORDER BY it may end with LIMIT and OFFSET.
    /// </summary>
    class PgSqlStatementWithDistinct : SqlNode
    {
        private LimitWrapper limit;

        /// <summary>
        /// A skip and a following limit are merged into one clause: each fills its own slot.
        /// </summary>
        public void Append(LimitWrapper wrapper)
        {
            if (limit == null)
            {
                limit = wrapper;
                return;
            }
            if (wrapper.Offset != null)
            {
                limit.Offset = wrapper.Offset;
            }
            if (wrapper.Limit != null)
            {
                limit.Limit = wrapper.Limit;
            }
        }

        /// <summary>
        /// With LIMIT or OFFSET the order decides which rows are taken, so it is kept in
        /// subqueries too.
        /// </summary>
        protected override bool KeepsOrder()
        {
            return limit != null || base.KeepsOrder();
        }

        public override void Prepare(CommandContext context, SqlVisitorBase visitor)
        {
            base.Prepare(context, visitor);
            if (limit != null)
            {
                limit.Prepare(context, visitor);
            }
        }
    }
}

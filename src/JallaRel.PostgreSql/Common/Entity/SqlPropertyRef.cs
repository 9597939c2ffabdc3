namespace JallaRel.Common.Entity
{
    /// <summary>
    /// A reference through a nested join: Source is the join's alias, Column the extent (or join)
    /// inside it whose property is read next.
    /// </summary>
    class SqlPropertyRef : SqlFragment
    {
        public SqlPropertyRef(SqlSourceFragment source, SqlSourceFragment column)
        {
            Source = source;
            Column = column;
        }

        public SqlSourceFragment Source { get; private set; }

        public SqlSourceFragment Column { get; set; }

        /// <summary>
        /// The columns of a nested join are reached through its alias.
        /// </summary>
        public void Prepare(CommandContext context, SqlVisitorBase visitor)
        {
            Source.Prepare(context, visitor);
        }
    }
}

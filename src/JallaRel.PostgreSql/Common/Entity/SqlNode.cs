/*
 * Builds one SELECT statement from clause builders that are filled separately, and writes it
 * through a CommandContext when Prepare is called. The clauses hold fragments rather than text, so
 * the renaming done at the start of Prepare reaches every reference already appended. Callers fill
 * the extent lists and set the flags; the join-extent and output-column members stay null until
 * set. ORDER BY is written only on a statement marked top-most.
 */
using System.Collections.Generic;

namespace JallaRel.Common.Entity
{
    /// <summary>
    /// One SELECT statement being built: its clauses are filled separately and the statement is
    /// written out in Prepare. Before writing, FROM aliases that clash with the aliases of
    /// enclosing statements it refers to are given unique names.
    /// </summary>
    class SqlNode : SqlFragment
    {
        /// <summary>
        /// Each clause builder stays empty unless filled; an empty WHERE, GROUP BY or ORDER BY is
        /// left out, and an empty select list becomes "*".
        /// </summary>
        private readonly SqlStringBuilder select = new SqlStringBuilder();
        private readonly SqlStringBuilder from = new SqlStringBuilder();
        private readonly SqlStringBuilder where = new SqlStringBuilder();
        private readonly SqlStringBuilder groupBy = new SqlStringBuilder();
        private readonly SqlStringBuilder orderBy = new SqlStringBuilder();
        /// <summary>
        /// Extents named in this statement's FROM; RenameExtents checks these when no join extent
        /// list is set.
        /// </summary>
        private readonly List<SqlSourceFragment> fromExtents = new List<SqlSourceFragment>();
        /// <summary>
        /// Only the keys are read here: the extents of enclosing statements that this statement
        /// refers to, whose names it must not reuse.
        /// </summary>
        private readonly Dictionary<SqlSourceFragment, bool> outerExtents = new Dictionary<SqlSourceFragment, bool>();
        private readonly List<string> columnTypeNames = new List<string>();
        /// <summary>
        /// When set, it replaces fromExtents as the list whose names RenameExtents checks.
        /// </summary>
        private List<SqlSourceFragment> allJoinExtents;
        private Dictionary<string, SqlSourceFragment> outputColumns;
        private bool outputColumnsRenamed;
        private bool distinct;
        private bool topMost;

        public SqlStringBuilder GetSelect()
        {
            return select;
        }

        public SqlStringBuilder GetFrom()
        {
            return from;
        }

        public SqlStringBuilder GetWhere()
        {
            return where;
        }

        public SqlStringBuilder GetGroupBy()
        {
            return groupBy;
        }

        public SqlStringBuilder GetOrderBy()
        {
            return orderBy;
        }

        public List<SqlSourceFragment> GetFromExtents()
        {
            return fromExtents;
        }

        public Dictionary<SqlSourceFragment, bool> GetOuterExtents()
        {
            return outerExtents;
        }

        public List<SqlSourceFragment> GetAllJoinExtents()
        {
            return allJoinExtents;
        }

        public void SetAllJoinExtents(List<SqlSourceFragment> value)
        {
            allJoinExtents = value;
        }

        public List<string> GetColumnTypeNames()
        {
            return columnTypeNames;
        }

        public bool IsDistinct()
        {
            return distinct;
        }

        public void SetDistinct(bool value)
        {
            distinct = value;
        }

        public void SetTopMost(bool value)
        {
            topMost = value;
        }

        public bool IsOutputColumnsRenamed()
        {
            return outputColumnsRenamed;
        }

        public void SetOutputColumnsRenamed(bool value)
        {
            outputColumnsRenamed = value;
        }

        public Dictionary<string, SqlSourceFragment> GetOutputColumns()
        {
            return outputColumns;
        }

        public void SetOutputColumns(Dictionary<string, SqlSourceFragment> value)
        {
            outputColumns = value;
        }

        /// <summary>
        /// ORDER BY is written only where it has an effect: on the outermost statement.
        /// </summary>
        protected virtual bool KeepsOrder()
        {
            return topMost;
        }

        public virtual void Prepare(CommandContext context, SqlVisitorBase visitor)
        {
            // Runs before any text is written, so every fragment written afterwards uses its final
            // name; renaming later would leave earlier references with the old alias.
            RenameExtents(visitor);
            context.Write("SELECT ");
            if (distinct)
            {
                context.Write("DISTINCT ");
            }
            if (select.IsEmpty())
            {
                context.Write("*");
            }
            else
            {
                select.Prepare(context, visitor);
            }
            // Output has the form SELECT [DISTINCT] list, a line break, FROM ..., then each
            // optional clause on its own line.
            context.WriteLine();
            context.Write("FROM ");
            from.Prepare(context, visitor);
            WriteClause(context, visitor, "WHERE ", where);
            WriteClause(context, visitor, "GROUP BY ", groupBy);
            if (KeepsOrder())
            {
                WriteClause(context, visitor, "ORDER BY ", orderBy);
            }
        }

        private static void WriteClause(CommandContext context, SqlVisitorBase visitor, string keyword, SqlStringBuilder clause)
        {
            // An empty clause writes nothing, not even the line break.
            if (!clause.IsEmpty())
            {
                context.WriteLine();
                context.Write(keyword);
                clause.Prepare(context, visitor);
            }
        }

        /// <summary>
        /// An extent named like an alias of an outer statement used inside this one, or like an
        /// extent before it, gets a new unique name (e.g. "c" becomes "c1").
        /// </summary>
        private void RenameExtents(SqlVisitorBase visitor)
        {
            // Names in use: first those of the outer extents, then each extent of this statement
            // as it is checked.
            List<string> taken = new List<string>();
            foreach (SqlSourceFragment outer in outerExtents.Keys)
            {
                JoinSymbol join = outer as JoinSymbol;
                if (join != null)
                {
                    // A join referred to from outside adds the names of its extents rather than
                    // its own, from the flattened list when it is set.
                    foreach (SqlSourceFragment extent in join.GetFlattenedExtentList() ?? join.GetExtentList())
                    {
                        taken.Add(extent.NewName);
                    }
                }
                else
                {
                    taken.Add(outer.NewName);
                }
            }
            Dictionary<string, int> usedAliases = visitor.GetUsedAliases();
            foreach (SqlSourceFragment extent in allJoinExtents ?? fromExtents)
            {
                // The extent's own name is checked, not any new name it already carries.
                if (taken.Contains(extent.GetName()))
                {
                    // Seeding the count with 0 makes MakeUnique skip the bare name, which is taken
                    // outside though not yet recorded as used. Trace: "c" is taken outside and
                    // absent from usedAliases; it is seeded, MakeUnique tries "c1" and takes it if
                    // free, and records "c" with 1 so the next clash tries "c2".
                    if (!usedAliases.ContainsKey(extent.GetName()))
                    {
                        usedAliases[extent.GetName()] = 0;
                    }
                    extent.NewName = CommandContext.MakeUnique(usedAliases, extent.GetName());
                }
                // The final name is added, so a later extent with the same name in this statement
                // is renamed too.
                taken.Add(extent.NewName);
            }
        }
    }
}

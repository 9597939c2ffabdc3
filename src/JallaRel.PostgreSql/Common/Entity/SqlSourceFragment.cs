using System;
using System.Collections.Generic;
using System.Data.Metadata.Edm;

namespace JallaRel.Common.Entity
{
    /// <summary>
    /// A named source (an extent alias) or column. It is written as its quoted name; a column
    /// marked for renaming gets a name unique among all column names when it is first written, and
    /// keeps it from then on.
    /// </summary>
    class SqlSourceFragment : SqlFragment
    {
        private readonly string name;
        private readonly TypeUsage type;
        private readonly Dictionary<string, SqlSourceFragment> columns;
        private readonly bool outputColumnsRenamed;
        private bool needsRenaming;
        internal string NewName;

        public SqlSourceFragment(string name, TypeUsage type)
        {
            this.name = name;
            this.NewName = name;
            this.type = type;
            this.columns = new Dictionary<string, SqlSourceFragment>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A source over a statement whose output columns were renamed; references through it use
        /// those columns.
        /// </summary>
        public SqlSourceFragment(string name, TypeUsage type, Dictionary<string, SqlSourceFragment> columns)
            : this(name, type)
        {
            this.columns = columns;
            this.outputColumnsRenamed = true;
        }

        public string GetName()
        {
            return name;
        }

        public TypeUsage GetTypeUsage()
        {
            return type;
        }

        public Dictionary<string, SqlSourceFragment> GetColumns()
        {
            return columns;
        }

        public bool IsOutputColumnsRenamed()
        {
            return outputColumnsRenamed;
        }

        public void SetNeedsRenaming(bool value)
        {
            needsRenaming = value;
        }

        public virtual void Prepare(CommandContext context, SqlVisitorBase visitor)
        {
            if (needsRenaming)
            {
                needsRenaming = false;
                NewName = CommandContext.MakeUnique(visitor.GetColumnNames(), name);
            }
            context.Write(visitor.QuoteIdentifier(NewName));
        }
    }
}

/*
 * Holds, for a join, the extents it joins in their order and a name lookup over them. It also
 * holds state set later while statements are nested: a flattened extent list, a column list and a
 * nested-join flag. SqlNode.RenameExtents reads the flattened list and falls back to the extent
 * list while none is set.
 */
using System;
using System.Collections.Generic;
using System.Data.Metadata.Edm;

namespace JallaRel.Common.Entity
{
    /// <summary>
    /// The symbol for a join: it keeps the joined extents, found by their names. A nested join
    /// was wrapped in its own statement and exposes the columns of that statement's select list.
    /// </summary>
    class JoinSymbol : SqlSourceFragment
    {
        private readonly List<SqlSourceFragment> extentList;
        private readonly Dictionary<string, SqlSourceFragment> nameToExtent;
        /// <summary>
        /// Null until set.
        /// </summary>
        private List<SqlSourceFragment> flattenedExtentList;
        private List<SqlSourceFragment> columnList;
        /// <summary>
        /// False until a caller marks the join as nested.
        /// </summary>
        private bool nestedJoin;

        public JoinSymbol(string name, TypeUsage type, List<SqlSourceFragment> extents)
            : base(name, type)
        {
            // A new list, so later changes to the caller's list leave this symbol's extents
            // unchanged.
            extentList = new List<SqlSourceFragment>(extents);
            nameToExtent = new Dictionary<string, SqlSourceFragment>(StringComparer.OrdinalIgnoreCase);
            foreach (SqlSourceFragment extent in extents)
            {
                // Names compare ignoring case; a later extent with the same name replaces an
                // earlier one here, though both stay in the extent list.
                nameToExtent[extent.GetName()] = extent;
            }
        }

        public List<SqlSourceFragment> GetExtentList()
        {
            return extentList;
        }

        public Dictionary<string, SqlSourceFragment> GetNameToExtent()
        {
            return nameToExtent;
        }

        public List<SqlSourceFragment> GetFlattenedExtentList()
        {
            return flattenedExtentList;
        }

        public void SetFlattenedExtentList(List<SqlSourceFragment> value)
        {
            flattenedExtentList = value;
        }

        public List<SqlSourceFragment> GetColumnList()
        {
            return columnList;
        }

        public void SetColumnList(List<SqlSourceFragment> value)
        {
            columnList = value;
        }

        public bool IsNestedJoin()
        {
            return nestedJoin;
        }

        public void SetNestedJoin(bool value)
        {
            nestedJoin = value;
        }
    }
}

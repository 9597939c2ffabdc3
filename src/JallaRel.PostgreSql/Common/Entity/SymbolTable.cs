/*
 * Maps variable names to SQL source fragments in a stack of case-insensitive scopes, so an inner
 * name shadows an outer one of the same name.
 */
using System;
using System.Collections.Generic;

namespace JallaRel.Common.Entity
{
    /// <summary>
    /// Variable names in nested scopes; a lookup searches from the innermost scope outwards.
    /// </summary>
    class SymbolTable
    {
        private readonly List<Dictionary<string, SqlSourceFragment>> scopes = new List<Dictionary<string, SqlSourceFragment>>();

        public void EnterScope()
        {
            scopes.Add(new Dictionary<string, SqlSourceFragment>(StringComparer.OrdinalIgnoreCase));
        }

        public void ExitScope()
        {
            // Drops the innermost scope and every name added to it, so calls must pair with
            // EnterScope.
            scopes.RemoveAt(scopes.Count - 1);
        }

        public void Add(string name, SqlSourceFragment symbol)
        {
            // Adds to the innermost scope, replacing a name already there; at least one scope must
            // have been entered first.
            scopes[scopes.Count - 1][name] = symbol;
        }

        public SqlSourceFragment Lookup(string name)
        {
            SqlSourceFragment symbol;
            for (int index = scopes.Count - 1; index >= 0; index--)
            {
                if (scopes[index].TryGetValue(name, out symbol))
                {
                    return symbol;
                }
            }
            // Null when no scope holds the name.
            return null;
        }
    }
}

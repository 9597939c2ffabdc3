/*
 * Turns an Entity Framework command tree into SQL text by visiting each expression node and
 * returning a SqlFragment. GenerateSql resets the per-query state, translates the root either as a
 * full statement through TranslateSource or as a scalar expression, then renders the fragment tree
 * through WriteSql. Relational operators (filter, project, group, sort, distinct) first try to
 * merge into the statement produced by their input, as decided by CanFlatten; otherwise
 * AliasSource wraps that statement as a derived table. The visitor methods share a scoped symbol
 * table, a stack of statements under construction, and a stack of join-context flags, so each
 * Visit pushes and pops these in matching pairs. Subclasses supply identifier quoting, typed
 * values, statement creation and function translators; the nested CommandWrapper and ReaderWrapper
 * forward almost every call to an inner command or reader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace JallaRel.Common.Entity
{
    internal abstract partial class SqlVisitorBase : DbExpressionVisitor<SqlFragment>
    {
        /// <summary>
        /// Translators keyed by lowercased function name. Visit(DbFunctionExpression) checks this
        /// table before FunctionAliases, so an entry here replaces the generic
        /// name-plus-argument-list rendering completely. The base InitializeFunctionHandlers leaves
        /// it empty.
        /// </summary>
        protected Dictionary<string, SqlVisitorBase.FunctionTranslator> FunctionTranslators;
        /// <summary>
        /// Maps a lowercased function name to the text written in place of the function's own name;
        /// the argument list is still written afterwards unless the function is niladic.
        /// </summary>
        protected Dictionary<string, string> FunctionAliases;
        /// <summary>
        /// Every property name that AddColumns writes into a select list is recorded here with the
        /// value 0, compared case-insensitively. Recreated at the start of each GenerateSql call
        /// and read through GetColumnNames.
        /// </summary>
        private Dictionary<string, int> columnNames;
        /// <summary>
        /// Names of symbols written into a FROM clause by AddSymbol, compared case-insensitively;
        /// recreated per GenerateSql call and read through GetUsedAliases.
        /// </summary>
        protected Dictionary<string, int> UsedAliases;
        /// <summary>
        /// Cached by GetDefaultType on first use.
        /// </summary>
        private TypeUsage defaultType;
        /// <summary>
        /// The top entry is true while visiting a direct input of a join that should write into the
        /// enclosing join statement instead of producing its own statement. Visit(DbScanExpression)
        /// and TranslateJoin read it through IsParentJoin; an empty stack counts as false.
        /// </summary>
        private Stack<bool> isParentJoinStack;
        /// <summary>
        /// Set by Visit(DbVariableReferenceExpression) and cleared by Visit(DbPropertyExpression)
        /// when the property's instance is a variable reference. A second variable reference while
        /// it is still set throws, and GenerateSql throws if it is still set after translation.
        /// </summary>
        private bool pendingVariableReference;
        /// <summary>
        /// Statements under construction; the top is the statement whose FROM extents decide
        /// whether a referenced variable is local or an outer reference.
        /// </summary>
        protected Stack<SqlNode> SelectStack;
        /// <summary>
        /// Maps binding variable names to source symbols. Each relational Visit enters a scope
        /// before binding its input variable and exits after translating its body, so names never
        /// leak past the operator that introduced them.
        /// </summary>
        protected SymbolTable Symbols = new SymbolTable();
        /// <summary>
        /// Writes a value with its type to the builder; used by casts and by the typed null row of
        /// an empty collection literal.
        /// </summary>
        protected abstract void AppendTypedValue(SqlStringBuilder builder, object value, TypeUsage type);
        internal abstract string QuoteIdentifier(string name);
        /// <summary>
        /// Factory for every new statement node, including the wrappers built by AliasSource and
        /// TranslateSetOperation.
        /// </summary>
        protected abstract SqlNode CreateStatement();

        /// <summary>
        /// InitializeFunctionHandlers is virtual and runs here, before any derived constructor
        /// body, so an override cannot depend on fields that a derived constructor assigns.
        /// </summary>
        protected SqlVisitorBase()
        {
            this.InitializeFunctionHandlers();
        }

        /// <summary>
        /// Appends the columns of one FROM symbol to the statement's select list and records each
        /// column's type name. Duplicate names are detected case-insensitively through
        /// columnDictionary; on a clash both the earlier and the new column are flagged with
        /// SetNeedsRenaming. Flat joins recurse into their extents, nested joins use their
        /// precomputed column list, and plain symbols emit one column per property of their type.
        /// separator is passed by ref so the comma carries across recursive calls and across
        /// extents.
        /// </summary>
        private void AddColumns(SqlNode statement, SqlSourceFragment symbol, List<SqlSourceFragment> columnList, Dictionary<string, SqlSourceFragment> columnDictionary, ref string separator)
        {
            JoinSymbol joinSymbol = symbol as JoinSymbol;
            SqlSourceFragment column;
            string name;
            if (joinSymbol != null)
            {
                // A flat join's extents are still reachable by their own aliases in this
                // statement, so each is expanded on its own.
                if (!joinSymbol.IsNestedJoin())
                {
                    foreach (SqlSourceFragment extent in joinSymbol.GetExtentList())
                    {
                        // Extents with a primitive element type have no properties to expand and
                        // are skipped.
                        if (extent.GetTypeUsage().EdmType.BuiltInTypeKind != BuiltInTypeKind.PrimitiveTypeKind)
                        {
                            this.AddColumns(statement, extent, columnList, columnDictionary, ref separator);
                        }
                    }
                }
                else
                {
                    // A nested join is a derived table under its own alias, so its columns are
                    // qualified with the join's alias, not the inner extents' aliases.
                    foreach (SqlSourceFragment joinColumn in joinSymbol.GetColumnList())
                    {
                        statement.GetSelect().Append(separator);
                        statement.GetSelect().Append(symbol);
                        statement.GetSelect().Append(".");
                        statement.GetSelect().Append(joinColumn);
                        statement.GetColumnTypeNames().Add(joinColumn.GetTypeUsage().EdmType.Name);
                        // Example: extents a and b both expose "Id". The first Id is stored in the
                        // dictionary; when b's Id arrives the key is found and both objects are
                        // flagged, so both can be given distinct output names.
                        if (columnDictionary.ContainsKey(joinColumn.GetName()))
                        {
                            columnDictionary[joinColumn.GetName()].SetNeedsRenaming(true);
                            joinColumn.SetNeedsRenaming(true);
                        }
                        else
                        {
                            columnDictionary[joinColumn.GetName()] = joinColumn;
                        }
                        columnList.Add(joinColumn);
                        separator = ", ";
                    }
                }
            }
            else
            {
                // Renamed output columns on the source make this statement's output renamed as
                // well, and the output column map is rebuilt from the columns added below.
                if (symbol.IsOutputColumnsRenamed())
                {
                    statement.SetOutputColumnsRenamed(true);
                    statement.SetOutputColumns(new Dictionary<string, SqlSourceFragment>());
                }
                foreach (EdmProperty property in EdmTypeHelpers.GetUsageProperties(symbol.GetTypeUsage()))
                {
                    name = property.Name;
                    columnNames[name] = 0;
                    // Reusing the symbol's existing column object keeps any renaming flag already
                    // set on it; a missing column is created and registered on the symbol so later
                    // lookups find the same object.
                    if (!symbol.GetColumns().TryGetValue(name, out column))
                    {
                        column = new SqlSourceFragment(name, null);
                        symbol.GetColumns().Add(name, column);
                    }
                    statement.GetSelect().Append(separator);
                    statement.GetSelect().Append(symbol);
                    statement.GetSelect().Append(".");
                    // With renamed output the source column is referenced by its column fragment;
                    // otherwise the raw property name is quoted.
                    if (symbol.IsOutputColumnsRenamed())
                    {
                        statement.GetSelect().Append(column);
                        statement.GetOutputColumns().Add(column.GetName(), column);
                    }
                    else
                    {
                        statement.GetSelect().Append(this.QuoteIdentifier(name));
                    }
                    statement.GetColumnTypeNames().Add(property.TypeUsage.EdmType.Name);
                    // The output alias is the same column object stored in columnList and
                    // columnDictionary, so a clash found by a later extent flags this instance
                    // too.
                    statement.GetSelect().Append(" AS ");
                    statement.GetSelect().Append(column);
                    if (columnDictionary.ContainsKey(name))
                    {
                        columnDictionary[name].SetNeedsRenaming(true);
                        column.SetNeedsRenaming(true);
                    }
                    else
                    {
                        // This is the same object as column, since it was fetched or added under
                        // name above.
                        columnDictionary[name] = symbol.GetColumns()[name];
                    }
                    columnList.Add(column);
                    separator = ", ";
                }
            }
        }

        /// <summary>
        /// Builds an explicit select list from every FROM extent when a statement has no projection
        /// of its own, and returns the columns in the order written. If the select list already has
        /// text, the first new column is preceded by a comma. Name clashes are only detected among
        /// the columns added in this call.
        /// </summary>
        protected List<SqlSourceFragment> GetSelectList(SqlNode statement)
        {
            List<SqlSourceFragment> columnList = new List<SqlSourceFragment>();
            Dictionary<string, SqlSourceFragment> columnDictionary = new Dictionary<string, SqlSourceFragment>(StringComparer.OrdinalIgnoreCase);
            string separator = "";
            if (!statement.GetSelect().IsEmpty())
            {
                separator = ", ";
            }
            foreach (SqlSourceFragment symbol in statement.GetFromExtents())
            {
                this.AddColumns(statement, symbol, columnList, columnDictionary, ref separator);
            }
            return columnList;
        }

        /// <summary>
        /// Adds the symbol to the FROM clause and binds alias to it in the current scope.
        /// </summary>
        protected void AddSymbolAlias(SqlNode statement, string alias, SqlSourceFragment symbol)
        {
            this.AddSymbol(statement, alias, symbol, true);
        }

        /// <summary>
        /// Writes " AS " plus the symbol into FROM and records its name in UsedAliases, unless the
        /// symbol is already the first FROM extent. That case arises when AliasSourceExpression
        /// reused the statement's single existing extent, whose alias is already in the text.
        /// addToSymbolTable is false for internal wrappers ("distinct", "element", set operations)
        /// that no expression refers to by name.
        /// </summary>
        protected virtual void AddSymbol(SqlNode statement, string alias, SqlSourceFragment symbol, bool addToSymbolTable)
        {
            if (statement.GetFromExtents().Count == 0 || symbol != statement.GetFromExtents()[0])
            {
                statement.GetFromExtents().Add(symbol);
                statement.GetFrom().Append(" AS ");
                statement.GetFrom().Append(symbol);
                UsedAliases[symbol.GetName()] = 0;
            }
            if (addToSymbolTable)
            {
                this.Symbols.Add(alias, symbol);
            }
        }

        /// <summary>
        /// Example: keys (x ascending, y descending with collation c) produce "x ASC, y COLLATE c
        /// DESC". The collation is written unquoted.
        /// </summary>
        protected void AppendSortClauses(SqlStringBuilder builder, IList<DbSortClause> sortKeys)
        {
            string separator = "";
            foreach (DbSortClause sortClause in sortKeys)
            {
                builder.Append(separator);
                builder.Append(sortClause.Expression.Accept(this));
                if (!string.IsNullOrEmpty(sortClause.Collation))
                {
                    builder.Append(" COLLATE ");
                    builder.Append(sortClause.Collation);
                }
                builder.Append(sortClause.Ascending ? " ASC" : " DESC");
                separator = ", ";
            }
        }

        /// <summary>
        /// Two characters per byte, high nibble first: byte 0x3C gives (0x3C &amp; 240) &gt;&gt; 4
        /// = 3 and 0x3C &amp; 15 = 12, so "3C".
        /// </summary>
        private static string ToHexString(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder(bytes.Length * 2);
            for (int index = 0; index < bytes.Length; index++)
            {
                builder.Append(HexDigits[(((int)bytes[index]) & 240) >> 4]).Append(HexDigits[((int)bytes[index]) & 15]);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Wraps a finished statement as a parenthesised derived table in a new statement and
        /// returns that wrapper. The caller must still pass symbol to AddSymbol or AddSymbolAlias,
        /// which appends the " AS alias" part after the closing parenthesis. The symbol describes
        /// the inner columns: a nested JoinSymbol if the inner FROM is a join, a symbol carrying
        /// renamed output columns, or a plain symbol.
        /// </summary>
        protected SqlNode AliasSource(SqlNode statement, string alias, TypeUsage type, out SqlSourceFragment symbol)
        {
            symbol = null;
            List<SqlSourceFragment> columns;
            JoinSymbol oldJoinSymbol, joinSymbol;
            // An inner statement without a projection gets its explicit column list here, so the
            // derived table has well-defined column names the outer query can reference.
            if (statement.GetSelect().IsEmpty())
            {
                columns = this.GetSelectList(statement);
                // Only the first FROM extent is checked; a join has been collapsed into a single
                // JoinSymbol by AliasSourceExpression before this point.
                oldJoinSymbol = statement.GetFromExtents()[0] as JoinSymbol;
                if (oldJoinSymbol != null)
                {
                    joinSymbol = new JoinSymbol(alias, type, oldJoinSymbol.GetExtentList());
                    joinSymbol.SetNestedJoin(true);
                    joinSymbol.SetColumnList(columns);
                    joinSymbol.SetFlattenedExtentList(oldJoinSymbol.GetFlattenedExtentList());
                    symbol = joinSymbol;
                }
            }
            if (symbol == null)
            {
                if (statement.IsOutputColumnsRenamed())
                {
                    symbol = new SqlSourceFragment(alias, type, statement.GetOutputColumns());
                }
                else
                {
                    symbol = new SqlSourceFragment(alias, type);
                }
            }
            SqlNode wrapper = this.CreateStatement();
            wrapper.GetFrom().Append("( ");
            wrapper.GetFrom().Append(statement);
            wrapper.GetFrom().AppendLine();
            wrapper.GetFrom().Append(") ");
            return wrapper;
        }

        /// <summary>
        /// Doubles embedded single quotes: O'Brien becomes 'O''Brien'. value must not be null,
        /// since Replace is called on it.
        /// </summary>
        protected string QuoteString(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Entry point. Per-query collections are recreated first, so state from an earlier call
        /// does not carry over. A collection-valued query becomes a top-level statement and its
        /// column type names are returned; any other result is translated as a scalar expression
        /// and columnTypes is null. The fragment tree is rendered to text only at the end, by
        /// WriteSql.
        /// </summary>
        protected string GenerateSql(DbQueryCommandTree tree, out List<string> columnTypes)
        {
            SqlFragment result;
            SelectStack = new Stack<SqlNode>();
            isParentJoinStack = new Stack<bool>();
            UsedAliases = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            columnNames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            if (BuiltInTypeKind.CollectionType == tree.Query.ResultType.EdmType.BuiltInTypeKind)
            {
                SqlNode statement = this.TranslateSource(tree.Query);
                // The list returned is the statement's own list, filled by TranslateRowProjection
                // or AddColumns.
                columnTypes = statement.GetColumnTypeNames();
                statement.SetTopMost(true);
                result = statement;
            }
            else
            {
                SqlStringBuilder builder = new SqlStringBuilder();
                builder.Append(tree.Query.Accept<SqlFragment>(this));
                columnTypes = null;
                result = builder;
            }
            // A variable reference not consumed by a property access would leave an incomplete
            // column reference in the SQL.
            if (pendingVariableReference)
            {
                throw new Exception();
            }
            return this.WriteSql(result);
        }

        /// <summary>
        /// A DefiningQuery metadata value is written verbatim in parentheses. Otherwise the name is
        /// schema-qualified: Schema "s" and Table "t" give QuoteIdentifier("s") + "." +
        /// QuoteIdentifier("t"). A missing or empty schema falls back to the entity container name,
        /// and a missing or empty table falls back to the entity set name. Metadata lookups pass
        /// false for ignoreCase, so the property names must match exactly.
        /// </summary>
        internal string GetTableName(EntitySetBase entitySet)
        {
            StringBuilder builder = new StringBuilder(50);
            MetadataProperty property;
            string definingQuery = null;

            if (entitySet.MetadataProperties.TryGetValue("DefiningQuery", false, out property))
            {
                definingQuery = property.Value as string;
            }
            if (!string.IsNullOrEmpty(definingQuery))
            {
                builder.Append("(");
                builder.Append(definingQuery);
                builder.Append(")");
            }
            else
            {
                string schema = null;
                if (entitySet.MetadataProperties.TryGetValue("Schema", false, out property) && property.Value != null)
                {
                    schema = property.Value as string;
                }
                if (!string.IsNullOrEmpty(schema))
                {
                    builder.Append(this.QuoteIdentifier(schema));
                    builder.Append(".");
                }
                else
                {
                    builder.Append(this.QuoteIdentifier(entitySet.EntityContainer.Name));
                    builder.Append(".");
                }
                string table = null;
                if (entitySet.MetadataProperties.TryGetValue("Table", false, out property) && property.Value != null)
                {
                    table = property.Value as string;
                }
                if (!string.IsNullOrEmpty(table))
                {
                    builder.Append(this.QuoteIdentifier(table));
                }
                else
                {
                    builder.Append(this.QuoteIdentifier(entitySet.Name));
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Constants are written through their value's ToString instead of
        /// Visit(DbConstantExpression), so no quoting and no invariant-culture formatting is
        /// applied to them; every other expression goes through the visitor.
        /// </summary>
        protected SqlFragment TranslateExpression(DbExpression expression)
        {
            if (expression.ExpressionKind == DbExpressionKind.Constant)
            {
                SqlStringBuilder builder = new SqlStringBuilder();
                builder.Append(((DbConstantExpression)expression).Value.ToString());
                return builder;
            }
            return expression.Accept<SqlFragment>(this);
        }

        /// <summary>
        /// Matches the FunctionTranslator signature so it can be registered in FunctionTranslators.
        /// Writes only Arguments[0] and Arguments[1], joined by " + ".
        /// </summary>
        private static SqlFragment TranslateConcat(SqlVisitorBase visitor, DbFunctionExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(expression.Arguments[0].Accept<SqlFragment>(visitor));
            builder.Append(" + ");
            builder.Append(expression.Arguments[1].Accept<SqlFragment>(visitor));
            return builder;
        }

        /// <summary>
        /// The first argument must be a constant string whose lowercase form is a key of DateParts;
        /// anything else throws. Output is the function name, the part name as given, then the
        /// remaining arguments: parts ("month", x, y) produce Name(month, x, y).
        /// </summary>
        private static SqlFragment TranslateDatePartFunction(SqlVisitorBase visitor, DbFunctionExpression expression)
        {
            DbConstantExpression constant = expression.Arguments[0] as DbConstantExpression;
            if (constant == null)
            {
                throw new Exception();
            }
            string datePart = constant.Value as string;
            if (datePart == null)
            {
                throw new Exception();
            }
            SqlStringBuilder builder = new SqlStringBuilder();
            if (!DateParts.ContainsKey(datePart.ToLowerInvariant()))
            {
                throw new Exception();
            }
            visitor.AppendFunctionName(builder, expression.Function);
            builder.Append("(");
            // The part name goes into the SQL unquoted and in its original case, which is why it
            // is checked against DateParts first.
            builder.Append(datePart);
            string separator = ", ";
            for (int index = 1; index < expression.Arguments.Count; index++)
            {
                builder.Append(separator);
                builder.Append(expression.Arguments[index].Accept<SqlFragment>(visitor));
            }
            builder.Append(")");
            return builder;
        }

        /// <summary>
        /// Builds the set of accepted date part names, thirty keys whose values are all null; only
        /// the keys are used. The dictionary uses the default case-sensitive comparer, which is why
        /// lookups lowercase the name first.
        /// </summary>
        private static Dictionary<string, object> CreateDateParts()
        {
            Dictionary<string, object> dateParts = new Dictionary<string, object>(30);
            dateParts.Add("d", null);
            dateParts.Add("day", null);
            dateParts.Add("dayofyear", null);
            dateParts.Add("dd", null);
            dateParts.Add("dw", null);
            dateParts.Add("dy", null);
            dateParts.Add("hh", null);
            dateParts.Add("hour", null);
            dateParts.Add("m", null);
            dateParts.Add("mi", null);
            dateParts.Add("millisecond", null);
            dateParts.Add("minute", null);
            dateParts.Add("mm", null);
            dateParts.Add("month", null);
            dateParts.Add("ms", null);
            dateParts.Add("n", null);
            dateParts.Add("q", null);
            dateParts.Add("qq", null);
            dateParts.Add("quarter", null);
            dateParts.Add("s", null);
            dateParts.Add("second", null);
            dateParts.Add("ss", null);
            dateParts.Add("week", null);
            dateParts.Add("weekday", null);
            dateParts.Add("wk", null);
            dateParts.Add("ww", null);
            dateParts.Add("y", null);
            dateParts.Add("year", null);
            dateParts.Add("yy", null);
            dateParts.Add("yyyy", null);
            return dateParts;
        }

        /// <summary>
        /// Creates both function tables empty. An override must create them as well, for example by
        /// calling this base method, because Visit(DbFunctionExpression) reads both tables.
        /// </summary>
        protected virtual void InitializeFunctionHandlers()
        {
            FunctionAliases = new Dictionary<string, string>();
            FunctionTranslators = new Dictionary<string, SqlVisitorBase.FunctionTranslator>();
        }

        private bool IsApplyExpression(DbExpression expression)
        {
            return DbExpressionKind.CrossApply == expression.ExpressionKind || DbExpressionKind.OuterApply == expression.ExpressionKind;
        }

        /// <summary>
        /// Decides whether an operator of the given kind can be written into the clauses of its
        /// input's statement or needs the input wrapped as a derived table. A clause already in use
        /// blocks merging: a filter over a statement that already projects, filters or groups would
        /// refer to the wrong columns or mix predicates. Distinct only needs an empty ORDER BY;
        /// Element and Limit always merge. Any other kind throws.
        /// </summary>
        protected bool CanFlatten(SqlNode statement, DbExpressionKind kind)
        {
            switch (kind)
            {
                case DbExpressionKind.Distinct:
                    return statement.GetOrderBy().IsEmpty();
                case DbExpressionKind.Element:
                case DbExpressionKind.Limit:
                    return true;
                case DbExpressionKind.Filter:
                    return statement.GetSelect().IsEmpty() && statement.GetWhere().IsEmpty() && statement.GetGroupBy().IsEmpty();
                case DbExpressionKind.GroupBy:
                    return statement.GetSelect().IsEmpty() && statement.GetGroupBy().IsEmpty() && statement.GetOrderBy().IsEmpty();
                case DbExpressionKind.Project:
                    return statement.GetSelect().IsEmpty() && statement.GetGroupBy().IsEmpty();
                case DbExpressionKind.Skip:
                    return statement.GetSelect().IsEmpty() && statement.GetGroupBy().IsEmpty() && statement.GetOrderBy().IsEmpty() && !statement.IsDistinct();
                case DbExpressionKind.Sort:
                    return statement.GetSelect().IsEmpty() && statement.GetGroupBy().IsEmpty() && statement.GetOrderBy().IsEmpty();
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Constants, parameter references and property references are simple; everything else
        /// counts as complex and is parenthesised by TranslateBinary.
        /// </summary>
        private bool IsComplexExpression(DbExpression expression)
        {
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                case DbExpressionKind.ParameterReference:
                    return false;
            }
            return expression.ExpressionKind != DbExpressionKind.Property;
        }

        private bool IsJoinExpression(DbExpression expression)
        {
            return expression.ExpressionKind == DbExpressionKind.CrossJoin || expression.ExpressionKind == DbExpressionKind.FullOuterJoin || expression.ExpressionKind == DbExpressionKind.InnerJoin || expression.ExpressionKind == DbExpressionKind.LeftOuterJoin;
        }

        private bool HasFunctionAlias(DbFunctionExpression expression)
        {
            return FunctionAliases.ContainsKey(expression.Function.Name.ToLowerInvariant());
        }

        private bool HasFunctionTranslator(DbFunctionExpression expression)
        {
            return FunctionTranslators.ContainsKey(expression.Function.Name.ToLowerInvariant());
        }

        /// <summary>
        /// Records one translated join input in the join statement. If the input produced its own
        /// fragment, that fragment is written into FROM (bare for a scan, parenthesised otherwise)
        /// and a symbol describing its columns is bound under the input's variable name. If the
        /// input wrote directly into this statement as a nested join, the extents it added from
        /// fromSymbolStart onward are collapsed into one JoinSymbol. Example: extents [a], nested
        /// input adds [b, c], fromSymbolStart = 1, result [a, JoinSymbol(var, [b, c])].
        /// </summary>
        private void ProcessJoinInput(SqlFragment fromFragment, SqlNode statement, DbExpressionBinding input, int fromSymbolStart)
        {
            SqlSourceFragment fromSymbol = null;
            if (statement != fromFragment)
            {
                SqlNode inputStatement = fromFragment as SqlNode;
                if (inputStatement != null)
                {
                    // An input statement without a projection exposes its FROM columns, so they
                    // are listed explicitly and the symbol built below can describe them.
                    if (inputStatement.GetSelect().IsEmpty())
                    {
                        List<SqlSourceFragment> columns = this.GetSelectList(inputStatement);
                        // A join or apply input becomes a nested join symbol whose columns are the
                        // list just built.
                        if (this.IsJoinExpression(input.Expression) || this.IsApplyExpression(input.Expression))
                        {
                            List<SqlSourceFragment> extents = inputStatement.GetFromExtents();
                            JoinSymbol newJoinSymbol = new JoinSymbol(input.VariableName, input.VariableType, extents);
                            newJoinSymbol.SetNestedJoin(true);
                            newJoinSymbol.SetColumnList(columns);
                            fromSymbol = newJoinSymbol;
                        }
                        else
                        {
                            // A single-source statement over a collapsed join keeps that join's
                            // extents and flattened extent list under the new alias.
                            JoinSymbol oldJoinSymbol = inputStatement.GetFromExtents()[0] as JoinSymbol;
                            if (oldJoinSymbol != null)
                            {
                                JoinSymbol nestedJoinSymbol = new JoinSymbol(input.VariableName, input.VariableType, oldJoinSymbol.GetExtentList());
                                nestedJoinSymbol.SetNestedJoin(true);
                                nestedJoinSymbol.SetColumnList(columns);
                                nestedJoinSymbol.SetFlattenedExtentList(oldJoinSymbol.GetFlattenedExtentList());
                                fromSymbol = nestedJoinSymbol;
                            }
                            else if (inputStatement.GetFromExtents()[0].IsOutputColumnsRenamed())
                            {
                                fromSymbol = new SqlSourceFragment(input.VariableName, input.VariableType, inputStatement.GetFromExtents()[0].GetColumns());
                            }
                        }
                    }
                    else if (inputStatement.IsOutputColumnsRenamed())
                    {
                        fromSymbol = new SqlSourceFragment(input.VariableName, input.VariableType, inputStatement.GetOutputColumns());
                    }
                    statement.GetFrom().Append(" (");
                    statement.GetFrom().Append(inputStatement);
                    statement.GetFrom().Append(" )");
                }
                else if (input.Expression is DbScanExpression)
                {
                    statement.GetFrom().Append(fromFragment);
                }
                else
                {
                    this.AppendFromFragment(statement, fromFragment, input.Expression.ExpressionKind);
                }
                // Any input not covered above gets a plain symbol under its variable name.
                if (fromSymbol == null)
                {
                    fromSymbol = new SqlSourceFragment(input.VariableName, input.VariableType);
                }
                // AddSymbolAlias writes " AS name" after the input text. The symbol is also
                // recorded in the statement's list of all join extents.
                this.AddSymbolAlias(statement, input.VariableName, fromSymbol);
                statement.GetAllJoinExtents().Add(fromSymbol);
                return;
            }
            List<SqlSourceFragment> extentList = new List<SqlSourceFragment>();
            for (int index = fromSymbolStart; index < statement.GetFromExtents().Count; index++)
            {
                extentList.Add(statement.GetFromExtents()[index]);
            }
            statement.GetFromExtents().RemoveRange(fromSymbolStart, statement.GetFromExtents().Count - fromSymbolStart);
            fromSymbol = new JoinSymbol(input.VariableName, input.VariableType, extentList);
            statement.GetFromExtents().Add(fromSymbol);
            // The nested join's extents already carry aliases in the FROM text, so only the symbol
            // table binding is added, not another " AS".
            this.Symbols.Add(input.VariableName, fromSymbol);
        }

        /// <summary>
        /// Runs the registered translator for the lowercased function name; throws if none is
        /// registered.
        /// </summary>
        private SqlFragment TranslateFunction(DbFunctionExpression expression)
        {
            SqlVisitorBase.FunctionTranslator translator = null;
            if (!FunctionTranslators.TryGetValue(expression.Function.Name.ToLowerInvariant(), out translator))
            {
                throw new Exception();
            }
            return translator.Invoke(this, expression);
        }

        public override SqlFragment Visit(DbAndExpression expression)
        {
            return this.TranslateBinary(" AND ", expression.Left, expression.Right);
        }

        /// <summary>
        /// Both bindings are passed to TranslateJoin with kind CrossJoin, so no ON clause is
        /// written; only the keyword differs between cross and outer apply.
        /// </summary>
        public override SqlFragment Visit(DbApplyExpression expression)
        {
            List<DbExpressionBinding> inputs = new List<DbExpressionBinding>
            {
                expression.Input,
                expression.Apply
            };
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.CrossApply:
                    return this.TranslateJoin(inputs, DbExpressionKind.CrossJoin, "CROSS APPLY", null);
                case DbExpressionKind.OuterApply:
                    return this.TranslateJoin(inputs, DbExpressionKind.CrossJoin, "OUTER APPLY", null);
            }
            throw new Exception();
        }

        /// <summary>
        /// Binary operators go through TranslateBinary for operand parenthesising. Unary minus
        /// always parenthesises its operand, so -(a + b) keeps its grouping. Other arithmetic kinds
        /// throw.
        /// </summary>
        public override SqlFragment Visit(DbArithmeticExpression expression)
        {
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Plus:
                    return this.TranslateBinary(" + ", expression.Arguments[0], expression.Arguments[1]);
                case DbExpressionKind.UnaryMinus:
                    {
                        SqlStringBuilder builder = new SqlStringBuilder();
                        builder.Append(" -(");
                        builder.Append(expression.Arguments[0].Accept<SqlFragment>(this));
                        builder.Append(")");
                        return builder;
                    }
                case DbExpressionKind.Minus:
                    return this.TranslateBinary(" - ", expression.Arguments[0], expression.Arguments[1]);
                case DbExpressionKind.Modulo:
                    return this.TranslateBinary(" % ", expression.Arguments[0], expression.Arguments[1]);
                case DbExpressionKind.Multiply:
                    return this.TranslateBinary(" * ", expression.Arguments[0], expression.Arguments[1]);
                case DbExpressionKind.Divide:
                    return this.TranslateBinary(" / ", expression.Arguments[0], expression.Arguments[1]);
            }
            throw new Exception();
        }

        /// <summary>
        /// When and Then are paired by index. The ELSE branch is left out when it is missing or a
        /// null literal, since a SQL CASE without ELSE already yields NULL.
        /// </summary>
        public override SqlFragment Visit(DbCaseExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append("CASE");
            for (int index = 0; index < expression.When.Count; index++)
            {
                builder.Append(" WHEN (");
                builder.Append(expression.When[index].Accept<SqlFragment>(this));
                builder.Append(") THEN ");
                builder.Append(expression.Then[index].Accept<SqlFragment>(this));
            }
            if (expression.Else != null && !(expression.Else is DbNullExpression))
            {
                builder.Append(" ELSE ");
                builder.Append(expression.Else.Accept<SqlFragment>(this));
            }
            builder.Append(" END");
            return builder;
        }

        /// <summary>
        /// The argument is translated first, and AppendTypedValue writes it with the cast's result
        /// type.
        /// </summary>
        public override SqlFragment Visit(DbCastExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            this.AppendTypedValue(builder, expression.Argument.Accept<SqlFragment>(this), expression.ResultType);
            return builder;
        }

        /// <summary>
        /// Each comparison kind maps to its SQL operator; any other kind throws.
        /// </summary>
        public override SqlFragment Visit(DbComparisonExpression expression)
        {
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Equals:
                    return this.TranslateBinary(" = ", expression.Left, expression.Right);
                case DbExpressionKind.GreaterThan:
                    return this.TranslateBinary(" > ", expression.Left, expression.Right);
                case DbExpressionKind.GreaterThanOrEquals:
                    return this.TranslateBinary(" >= ", expression.Left, expression.Right);
                case DbExpressionKind.LessThan:
                    return this.TranslateBinary(" < ", expression.Left, expression.Right);
                case DbExpressionKind.LessThanOrEquals:
                    return this.TranslateBinary(" <= ", expression.Left, expression.Right);
                case DbExpressionKind.NotEquals:
                    return this.TranslateBinary(" <> ", expression.Left, expression.Right);
            }
            throw new Exception();
        }

        /// <summary>
        /// Formats a literal by primitive kind. Booleans become 1 or 0. DateTime values are written
        /// as a quoted "yyyy-MM-dd HH:mm:ss" string cast to the EDM type name, so fractional
        /// seconds are not written. Decimal, Double and Single use the invariant culture, so 1.5 is
        /// written as "1.5" regardless of the current culture. Binary, Guid and unlisted kinds
        /// throw NotSupportedException.
        /// </summary>
        public override SqlFragment Visit(DbConstantExpression expression)
        {
            PrimitiveTypeKind typeKind;
            SqlStringBuilder builder = new SqlStringBuilder();
            if (!EdmTypeHelpers.TryGetPrimitiveKind(expression.ResultType, out typeKind))
            {
                throw new NotSupportedException();
            }
            switch (typeKind)
            {
                case PrimitiveTypeKind.Binary:
                    throw new NotSupportedException("'Binary' type is not supported in the constraints.");
                case PrimitiveTypeKind.Boolean:
                    builder.Append(((bool)expression.Value) ? "1" : "0");
                    return builder;
                case PrimitiveTypeKind.Byte:
                    builder.Append(expression.Value.ToString());
                    return builder;
                case PrimitiveTypeKind.DateTime:
                    builder.Append("CAST(");
                    builder.Append(this.QuoteString(((DateTime)expression.Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
                    builder.Append(" AS ");
                    builder.Append(expression.ResultType.EdmType.Name);
                    builder.Append(")");
                    return builder;
                case PrimitiveTypeKind.Decimal:
                    builder.Append(((decimal)expression.Value).ToString(CultureInfo.InvariantCulture));
                    return builder;
                case PrimitiveTypeKind.Double:
                    builder.Append(((double)expression.Value).ToString(CultureInfo.InvariantCulture));
                    return builder;
                case PrimitiveTypeKind.Guid:
                    throw new NotSupportedException("'Guid' type is not supported.");
                case PrimitiveTypeKind.Single:
                    builder.Append(((float)expression.Value).ToString(CultureInfo.InvariantCulture));
                    return builder;
                case PrimitiveTypeKind.Int16:
                    builder.Append(expression.Value.ToString());
                    return builder;
                case PrimitiveTypeKind.Int32:
                    builder.Append(expression.Value.ToString());
                    return builder;
                case PrimitiveTypeKind.Int64:
                    builder.Append(expression.Value.ToString());
                    return builder;
                case PrimitiveTypeKind.String:
                    builder.Append(this.QuoteString(expression.Value as string));
                    return builder;
                default:
                    throw new NotSupportedException();
            }
        }

        public override SqlFragment Visit(DbCrossJoinExpression expression)
        {
            return this.TranslateJoin(expression.Inputs, expression.ExpressionKind, "CROSS JOIN", null);
        }

        /// <summary>
        /// Dereferencing is not translated; this and the other throwing Visit overloads reject
        /// their expression kinds outright.
        /// </summary>
        public override SqlFragment Visit(DbDerefExpression expression)
        {
            throw new Exception();
        }

        /// <summary>
        /// DISTINCT is set on the input statement when it has no ORDER BY. Otherwise the input is
        /// wrapped under the alias "distinct", which is not bound in the symbol table, and the flag
        /// is set on the wrapper.
        /// </summary>
        public override SqlFragment Visit(DbDistinctExpression expression)
        {
            SqlNode statement = this.TranslateSource(expression.Argument);
            if (!this.CanFlatten(statement, expression.ExpressionKind))
            {
                SqlSourceFragment symbol;
                TypeUsage elementType = EdmTypeHelpers.GetCollectionElementType(expression.Argument.ResultType);
                statement = this.AliasSource(statement, "distinct", elementType, out symbol);
                this.AddSymbol(statement, "distinct", symbol, false);
            }
            statement.SetDistinct(true);
            return statement;
        }

        /// <summary>
        /// The element's source is translated as a full statement and embedded as a parenthesised
        /// scalar subquery.
        /// </summary>
        public override SqlFragment Visit(DbElementExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append("(");
            builder.Append(this.TranslateSource(expression.Argument));
            builder.Append(")");
            return builder;
        }

        public override SqlFragment Visit(DbEntityRefExpression expression)
        {
            throw new Exception();
        }

        public override SqlFragment Visit(DbExceptExpression expression)
        {
            return this.TranslateSetOperation(expression.Left, expression.Right, "EXCEPT");
        }

        public override SqlFragment Visit(DbExpression expression)
        {
            throw new Exception();
        }

        public override SqlFragment Visit(DbFilterExpression expression)
        {
            return this.TranslateFilter(expression.Input, expression.Predicate, false);
        }

        /// <summary>
        /// A registered translator takes over completely. Otherwise the name comes from
        /// FunctionAliases or the function itself, followed by a comma-separated argument list. The
        /// niladic flag is read by reflection from a non-public instance property of the function
        /// metadata, so it depends on that member being present at run time. A niladic function is
        /// written as a bare name with no parentheses, and passing it arguments throws.
        /// </summary>
        public override SqlFragment Visit(DbFunctionExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            if (this.HasFunctionTranslator(expression))
            {
                return this.TranslateFunction(expression);
            }
            if (this.HasFunctionAlias(expression))
            {
                builder.Append(FunctionAliases[expression.Function.Name.ToLowerInvariant()]);
            }
            else
            {
                this.AppendFunctionName(builder, expression.Function);
            }
            bool isNiladic = (bool)expression.Function.GetType().InvokeMember("NiladicFunctionAttribute", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty, null, expression.Function, null);
            if (isNiladic && expression.Arguments.Count > 0)
            {
                throw new ArgumentException("Niladic function cannot have parameters");
            }
            if (!isNiladic)
            {
                builder.Append("(");
                string separator = "";
                foreach (DbExpression argument in expression.Arguments)
                {
                    builder.Append(separator);
                    builder.Append(argument.Accept<SqlFragment>(this));
                    separator = ", ";
                }
                builder.Append(")");
            }
            return builder;
        }

        /// <summary>
        /// Writes GROUP BY and SELECT in parallel. The result row's properties list the keys first
        /// and then the aggregates, so one property enumerator is advanced once per key and once
        /// per aggregate to name each output column. Example: key k and aggregate f give GROUP BY k
        /// and SELECT k AS "K", f(...) AS "F". The group variable is bound to the same symbol as
        /// the input variable, so aggregate arguments resolve against the input's columns.
        /// </summary>
        public override SqlFragment Visit(DbGroupByExpression expression)
        {
            SqlSourceFragment fromSymbol;
            SqlNode statement = this.AliasSourceExpression(expression.Input.Expression, expression.Input.VariableName, expression.Input.VariableType, out fromSymbol);
            if (!this.CanFlatten(statement, expression.ExpressionKind))
            {
                statement = this.AliasSource(statement, expression.Input.VariableName, expression.Input.VariableType, out fromSymbol);
            }
            SelectStack.Push(statement);
            this.Symbols.EnterScope();
            this.AddSymbolAlias(statement, expression.Input.VariableName, fromSymbol);
            this.Symbols.Add(expression.Input.GroupVariableName, fromSymbol);
            using (IEnumerator<EdmProperty> properties = ((RowType)((CollectionType)expression.ResultType.EdmType).TypeUsage.EdmType).Properties.GetEnumerator())
            {
                // Positions the enumerator on the first property before the key loop reads
                // Current.
                properties.MoveNext();
                string separator = "";
                using (IEnumerator<DbExpression> keys = expression.Keys.GetEnumerator())
                {
                    while (keys.MoveNext())
                    {
                        EdmProperty keyProperty = properties.Current;
                        statement.GetGroupBy().Append(separator);
                        statement.GetSelect().Append(separator);
                        // The key is translated once and the same fragment is written into both
                        // GROUP BY and SELECT, so both clauses stay identical.
                        SqlFragment keyFragment = keys.Current.Accept<SqlFragment>(this);
                        statement.GetGroupBy().Append(keyFragment);
                        statement.GetSelect().Append(keyFragment);
                        statement.GetSelect().Append(" AS ");
                        statement.GetSelect().Append(this.QuoteIdentifier(keyProperty.Name));
                        separator = ", ";
                        properties.MoveNext();
                    }
                }
                using (IEnumerator<DbAggregate> aggregates = expression.Aggregates.GetEnumerator())
                {
                    while (aggregates.MoveNext())
                    {
                        EdmProperty aggregateProperty = properties.Current;
                        statement.GetSelect().Append(separator);
                        statement.GetSelect().Append(this.TranslateAggregate(aggregates.Current));
                        statement.GetSelect().Append(" AS ");
                        statement.GetSelect().Append(this.QuoteIdentifier(aggregateProperty.Name));
                        separator = ", ";
                        properties.MoveNext();
                    }
                }
            }
            this.Symbols.ExitScope();
            SelectStack.Pop();
            return statement;
        }

        public override SqlFragment Visit(DbIntersectExpression expression)
        {
            return this.TranslateSetOperation(expression.Left, expression.Right, "INTERSECT");
        }

        public override SqlFragment Visit(DbIsEmptyExpression expression)
        {
            return this.TranslateIsEmpty(expression, false);
        }

        public override SqlFragment Visit(DbIsNullExpression expression)
        {
            return this.TranslateIsNull(expression, false);
        }

        public override SqlFragment Visit(DbIsOfExpression expression)
        {
            throw new Exception();
        }

        /// <summary>
        /// Only full outer, inner and left outer joins reach this overload with a keyword; any
        /// other kind passes null text.
        /// </summary>
        public override SqlFragment Visit(DbJoinExpression expression)
        {
            string joinText;
            DbExpressionKind kind = expression.ExpressionKind;
            if (kind == DbExpressionKind.FullOuterJoin)
            {
                joinText = "FULL OUTER JOIN";
            }
            else if (kind == DbExpressionKind.InnerJoin)
            {
                joinText = "INNER JOIN";
            }
            else if (kind == DbExpressionKind.LeftOuterJoin)
            {
                joinText = "LEFT OUTER JOIN";
            }
            else
            {
                joinText = null;
            }
            List<DbExpressionBinding> inputs = new List<DbExpressionBinding>(2);
            inputs.Add(expression.Left);
            inputs.Add(expression.Right);
            return this.TranslateJoin(inputs, expression.ExpressionKind, joinText, expression.JoinCondition);
        }

        /// <summary>
        /// ESCAPE is written only when the escape expression is not a null literal.
        /// </summary>
        public override SqlFragment Visit(DbLikeExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(expression.Argument.Accept<SqlFragment>(this));
            builder.Append(" LIKE ");
            builder.Append(expression.Pattern.Accept<SqlFragment>(this));
            if (expression.Escape.ExpressionKind != DbExpressionKind.Null)
            {
                builder.Append(" ESCAPE ");
                builder.Append(expression.Escape.Accept<SqlFragment>(this));
            }
            return builder;
        }

        /// <summary>
        /// Only collection-typed constructors are translated here; row constructors are handled
        /// inside Visit(DbProjectExpression).
        /// </summary>
        public override SqlFragment Visit(DbNewInstanceExpression expression)
        {
            if (expression.ResultType.EdmType.BuiltInTypeKind == BuiltInTypeKind.CollectionType)
            {
                return this.TranslateNewInstance(expression);
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Simplifies negations before falling back to NOT (...): NOT NOT x becomes x, NOT IsEmpty
        /// becomes EXISTS, NOT IsNull becomes IS NOT NULL, and NOT (a = b) becomes a &lt;&gt; b.
        /// </summary>
        public override SqlFragment Visit(DbNotExpression expression)
        {
            DbNotExpression notExpression = expression.Argument as DbNotExpression;
            if (notExpression != null)
            {
                return notExpression.Argument.Accept<SqlFragment>(this);
            }
            DbIsEmptyExpression isEmptyExpression = expression.Argument as DbIsEmptyExpression;
            if (isEmptyExpression != null)
            {
                return this.TranslateIsEmpty(isEmptyExpression, true);
            }
            DbIsNullExpression isNullExpression = expression.Argument as DbIsNullExpression;
            if (isNullExpression != null)
            {
                return this.TranslateIsNull(isNullExpression, true);
            }
            DbComparisonExpression comparisonExpression = expression.Argument as DbComparisonExpression;
            if (comparisonExpression != null && comparisonExpression.ExpressionKind == DbExpressionKind.Equals)
            {
                return this.TranslateBinary(" <> ", comparisonExpression.Left, comparisonExpression.Right);
            }
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(" NOT (");
            builder.Append(expression.Argument.Accept<SqlFragment>(this));
            builder.Append(")");
            return builder;
        }

        public override SqlFragment Visit(DbNullExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append("NULL");
            return builder;
        }

        public override SqlFragment Visit(DbOfTypeExpression expression)
        {
            throw new Exception();
        }

        public override SqlFragment Visit(DbOrExpression expression)
        {
            return this.TranslateBinary(" OR ", expression.Left, expression.Right);
        }

        /// <summary>
        /// Parameters are written with a colon prefix: parameter p0 becomes :p0.
        /// </summary>
        public override SqlFragment Visit(DbParameterReferenceExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(":" + expression.ParameterName);
            return builder;
        }

        /// <summary>
        /// Merges the projection into the input statement when CanFlatten allows it, otherwise
        /// wraps the input first. A row constructor writes one aliased column per field and appends
        /// its type names to the statement's type list; any other projection is written as a single
        /// select expression.
        /// </summary>
        public override SqlFragment Visit(DbProjectExpression expression)
        {
            SqlSourceFragment fromSymbol;
            SqlNode statement = this.AliasSourceExpression(expression.Input.Expression, expression.Input.VariableName, expression.Input.VariableType, out fromSymbol);
            if (!this.CanFlatten(statement, expression.ExpressionKind))
            {
                statement = this.AliasSource(statement, expression.Input.VariableName, expression.Input.VariableType, out fromSymbol);
            }
            SelectStack.Push(statement);
            this.Symbols.EnterScope();
            this.AddSymbolAlias(statement, expression.Input.VariableName, fromSymbol);
            DbNewInstanceExpression newInstance = expression.Projection as DbNewInstanceExpression;
            if (newInstance != null)
            {
                statement.GetSelect().Append(this.TranslateRowProjection(newInstance, statement.GetColumnTypeNames()));
            }
            else
            {
                statement.GetSelect().Append(expression.Projection.Accept<SqlFragment>(this));
            }
            this.Symbols.ExitScope();
            SelectStack.Pop();
            return statement;
        }

        /// <summary>
        /// Resolves a property access to a column reference. The instance is translated first,
        /// usually a variable reference returning its symbol, which also clears the pending flag. A
        /// flat JoinSymbol returns the named extent itself, so the next property is qualified by
        /// that extent's alias; a nested join returns a SqlPropertyRef pairing the join alias with
        /// the extent. Example: with flat join j over extents b and c, j.b.Id resolves j.b to
        /// symbol b, then b.Id to b."Id".
        /// </summary>
        public override SqlFragment Visit(DbPropertyExpression expression)
        {
            SqlFragment instance = expression.Instance.Accept<SqlFragment>(this);
            if (expression.Instance is DbVariableReferenceExpression)
            {
                pendingVariableReference = false;
            }
            JoinSymbol joinSymbol = instance as JoinSymbol;
            SqlStringBuilder builder;
            if (joinSymbol != null)
            {
                if (joinSymbol.IsNestedJoin())
                {
                    return new SqlPropertyRef(joinSymbol, joinSymbol.GetNameToExtent()[expression.Property.Name]);
                }
                return joinSymbol.GetNameToExtent()[expression.Property.Name];
            }
            else
            {
                SqlPropertyRef propertyRef = instance as SqlPropertyRef;
                JoinSymbol columnJoinSymbol;
                if (propertyRef != null)
                {
                    // A property reference that still points at a join descends one level further
                    // and is returned for the next property access.
                    columnJoinSymbol = propertyRef.Column as JoinSymbol;
                    if (columnJoinSymbol != null)
                    {
                        propertyRef.Column = columnJoinSymbol.GetNameToExtent()[expression.Property.Name];
                        return propertyRef;
                    }
                    // A known column inside a nested join is written as joinAlias.column, since
                    // only the join's alias is visible outside the derived table.
                    if (propertyRef.Column.GetColumns().ContainsKey(expression.Property.Name))
                    {
                        builder = new SqlStringBuilder();
                        builder.Append(propertyRef.Source);
                        builder.Append(".");
                        builder.Append(propertyRef.Column.GetColumns()[expression.Property.Name]);
                        return builder;
                    }
                }
            }
            builder = new SqlStringBuilder();
            builder.Append(instance);
            builder.Append(".");
            SqlSourceFragment symbol = instance as SqlSourceFragment;
            // A symbol with renamed output columns is referenced through its column fragment;
            // otherwise the property name is quoted.
            if (symbol != null && symbol.IsOutputColumnsRenamed())
            {
                builder.Append(symbol.GetColumns()[expression.Property.Name]);
                return builder;
            }
            builder.Append(this.QuoteIdentifier(expression.Property.Name));
            return builder;
        }

        /// <summary>
        /// Any becomes EXISTS over a filter with the predicate; All becomes NOT EXISTS over a
        /// filter with the negated predicate, so a row failing the predicate makes All false. The
        /// filter statement gets an explicit select list when it has none, so the subquery is
        /// complete.
        /// </summary>
        public override SqlFragment Visit(DbQuantifierExpression expression)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            bool negatePredicate = expression.ExpressionKind == DbExpressionKind.All;
            if (expression.ExpressionKind == DbExpressionKind.Any)
            {
                builder.Append("EXISTS (");
            }
            else
            {
                builder.Append("NOT EXISTS (");
            }
            SqlNode statement = this.TranslateFilter(expression.Input, expression.Predicate, negatePredicate);
            if (statement.GetSelect().IsEmpty())
            {
                this.GetSelectList(statement);
            }
            builder.Append(statement);
            builder.Append(")");
            return builder;
        }

        public override SqlFragment Visit(DbRefExpression expression)
        {
            throw new Exception();
        }

        public override SqlFragment Visit(DbRefKeyExpression expression)
        {
            throw new Exception();
        }

        public override SqlFragment Visit(DbRelationshipNavigationExpression expression)
        {
            throw new Exception();
        }

        /// <summary>
        /// Under the parent-join flag only the table name is returned and ProcessJoinInput writes
        /// it straight into the join's FROM; otherwise a new statement selecting from the table is
        /// created.
        /// </summary>
        public override SqlFragment Visit(DbScanExpression expression)
        {
            EntitySetBase target = expression.Target;
            if (this.IsParentJoin())
            {
                SqlStringBuilder builder = new SqlStringBuilder();
                builder.Append(this.GetTableName(target));
                return builder;
            }
            SqlNode statement = this.CreateStatement();
            statement.GetFrom().Append(this.GetTableName(target));
            return statement;
        }

        /// <summary>
        /// Uses the same merge-or-wrap pattern as projection and writes the sort keys into ORDER
        /// BY.
        /// </summary>
        public override SqlFragment Visit(DbSortExpression expression)
        {
            SqlSourceFragment fromSymbol;
            SqlNode statement = this.AliasSourceExpression(expression.Input.Expression, expression.Input.VariableName, expression.Input.VariableType, out fromSymbol);
            if (!this.CanFlatten(statement, expression.ExpressionKind))
            {
                statement = this.AliasSource(statement, expression.Input.VariableName, expression.Input.VariableType, out fromSymbol);
            }
            SelectStack.Push(statement);
            this.Symbols.EnterScope();
            this.AddSymbolAlias(statement, expression.Input.VariableName, fromSymbol);
            this.AppendSortClauses(statement.GetOrderBy(), expression.SortOrder);
            this.Symbols.ExitScope();
            SelectStack.Pop();
            return statement;
        }

        public override SqlFragment Visit(DbTreatExpression expression)
        {
            throw new Exception();
        }

        public override SqlFragment Visit(DbUnionAllExpression expression)
        {
            return this.TranslateSetOperation(expression.Left, expression.Right, "UNION ALL");
        }

        /// <summary>
        /// Looks up the variable's symbol and marks the start of a property access. A symbol not
        /// among the current statement's FROM extents is recorded as an outer extent, so it refers
        /// to a correlated outer query. GetCurrentStatement requires a statement to be on
        /// SelectStack at this point.
        /// </summary>
        public override SqlFragment Visit(DbVariableReferenceExpression expression)
        {
            if (pendingVariableReference)
            {
                throw new Exception();
            }
            pendingVariableReference = true;
            SqlSourceFragment symbol = this.Symbols.Lookup(expression.VariableName);
            if (!this.GetCurrentStatement().GetFromExtents().Contains(symbol))
            {
                this.GetCurrentStatement().GetOuterExtents()[symbol] = true;
            }
            return symbol;
        }

        /// <summary>
        /// Only function aggregates are supported; others throw. Writes the function name, DISTINCT
        /// when the aggregate asks for it, then the comma-separated arguments.
        /// </summary>
        private SqlFragment TranslateAggregate(DbAggregate aggregate)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            DbFunctionAggregate functionAggregate = aggregate as DbFunctionAggregate;
            if (functionAggregate == null)
            {
                throw new Exception();
            }
            this.AppendFunctionName(builder, functionAggregate.Function);
            builder.Append("(");
            DbFunctionAggregate distinctAggregate = aggregate as DbFunctionAggregate;
            if (distinctAggregate != null && distinctAggregate.Distinct)
            {
                builder.Append("DISTINCT ");
            }
            string separator = "";
            using (IEnumerator<DbExpression> arguments = functionAggregate.Arguments.GetEnumerator())
            {
                while (arguments.MoveNext())
                {
                    builder.Append(separator);
                    builder.Append(arguments.Current.Accept<SqlFragment>(this));
                    separator = ", ";
                }
            }
            builder.Append(")");
            return builder;
        }

        /// <summary>
        /// Parenthesises each operand that IsComplexExpression reports as complex. Example: (a + b)
        /// = 1 is written as "(a + b) = 1", keeping the grouping, while a.x = 1 stays
        /// unparenthesised.
        /// </summary>
        private SqlStringBuilder TranslateBinary(string op, DbExpression left, DbExpression right)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            if (this.IsComplexExpression(left))
            {
                builder.Append("(");
            }
            builder.Append(left.Accept<SqlFragment>(this));
            if (this.IsComplexExpression(left))
            {
                builder.Append(")");
            }
            builder.Append(op);
            if (this.IsComplexExpression(right))
            {
                builder.Append("(");
            }
            builder.Append(right.Accept<SqlFragment>(this));
            if (this.IsComplexExpression(right))
            {
                builder.Append(")");
            }
            return builder;
        }

        /// <summary>
        /// A single Element argument is translated as the element's source statement, wrapped under
        /// the unbound alias "element" when it cannot merge. Otherwise each argument becomes its
        /// own SELECT joined by UNION ALL, with scalar elements aliased X: arguments 1, 2 give "
        /// SELECT 1 AS X  UNION ALL  SELECT 2 AS X ". An empty collection becomes one typed null
        /// row removed by WHERE 1=0, so the result has a column but no rows.
        /// </summary>
        protected virtual SqlFragment TranslateNewInstance(DbNewInstanceExpression expression)
        {
            if (expression.Arguments.Count == 1 && expression.Arguments[0].ExpressionKind == DbExpressionKind.Element)
            {
                DbElementExpression element = expression.Arguments[0] as DbElementExpression;
                SqlNode statement = this.TranslateSource(element.Argument);
                if (!this.CanFlatten(statement, DbExpressionKind.Element))
                {
                    SqlSourceFragment symbol;
                    TypeUsage elementType = EdmTypeHelpers.GetCollectionElementType(element.Argument.ResultType);
                    statement = this.AliasSource(statement, "element", elementType, out symbol);
                    this.AddSymbol(statement, "element", symbol, false);
                }
                return statement;
            }
            CollectionType collectionType = (CollectionType)expression.ResultType.EdmType;
            bool isScalarElement = collectionType.TypeUsage.EdmType.BuiltInTypeKind == BuiltInTypeKind.PrimitiveTypeKind;
            SqlStringBuilder builder = new SqlStringBuilder();
            string separator = "";
            if (expression.Arguments.Count == 0)
            {
                builder.Append(" SELECT");
                this.AppendTypedValue(builder, "null", collectionType.TypeUsage);
                builder.Append(" AS X FROM (SELECT 1) AS Y WHERE 1=0");
            }
            foreach (DbExpression argument in expression.Arguments)
            {
                builder.Append(separator);
                builder.Append(" SELECT ");
                builder.Append(argument.Accept<SqlFragment>(this));
                if (isScalarElement)
                {
                    builder.Append(" AS X ");
                }
                separator = " UNION ALL ";
            }
            return builder;
        }

        /// <summary>
        /// Translates a collection expression into a complete statement that always has a select
        /// list.
        /// </summary>
        protected SqlNode TranslateSource(DbExpression expression)
        {
            return this.TranslateSourceExpression(expression, true);
        }

        /// <summary>
        /// Filter, group, project and sort return statements directly. Joins, applies, scans and
        /// other sources are aliased as "c" inside a temporary scope, so the binding disappears
        /// once the statement is built. When addSelectList is true and nothing is projected yet,
        /// the columns of the FROM extents are listed explicitly.
        /// </summary>
        protected SqlNode TranslateSourceExpression(DbExpression expression, bool addSelectList)
        {
            SqlNode statement;
            SqlSourceFragment symbol;
            string alias;
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Filter:
                case DbExpressionKind.GroupBy:
                case DbExpressionKind.Project:
                case DbExpressionKind.Sort:
                    statement = expression.Accept<SqlFragment>(this) as SqlNode;
                    break;
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.CrossJoin:
                case DbExpressionKind.FullOuterJoin:
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.OuterApply:
                case DbExpressionKind.Scan:
                    alias = "c";
                    this.Symbols.EnterScope();
                    statement = this.AliasSourceExpression(expression, alias, EdmTypeHelpers.GetCollectionElementType(expression.ResultType), out symbol);
                    this.AddSymbolAlias(statement, alias, symbol);
                    this.Symbols.ExitScope();
                    break;
                default:
                    alias = "c";
                    this.Symbols.EnterScope();
                    statement = this.AliasSourceExpression(expression, alias, ((CollectionType)expression.ResultType.EdmType).TypeUsage, out symbol);
                    this.AddSymbolAlias(statement, alias, symbol);
                    this.Symbols.ExitScope();
                    break;
            }
            if (addSelectList && statement.GetSelect().IsEmpty())
            {
                this.GetSelectList(statement);
            }
            return statement;
        }

        /// <summary>
        /// Shared by Visit(DbFilterExpression) and Visit(DbQuantifierExpression). With
        /// negatePredicate the predicate is written as NOT (predicate) in WHERE.
        /// </summary>
        private SqlNode TranslateFilter(DbExpressionBinding input, DbExpression predicate, bool negatePredicate)
        {
            SqlSourceFragment fromSymbol;
            SqlNode statement = this.AliasSourceExpression(input.Expression, input.VariableName, input.VariableType, out fromSymbol);
            if (!this.CanFlatten(statement, DbExpressionKind.Filter))
            {
                statement = this.AliasSource(statement, input.VariableName, input.VariableType, out fromSymbol);
            }
            SelectStack.Push(statement);
            this.Symbols.EnterScope();
            this.AddSymbolAlias(statement, input.VariableName, fromSymbol);
            if (negatePredicate)
            {
                statement.GetWhere().Append("NOT (");
            }
            statement.GetWhere().Append(predicate.Accept<SqlFragment>(this));
            if (negatePredicate)
            {
                statement.GetWhere().Append(")");
            }
            this.Symbols.ExitScope();
            SelectStack.Pop();
            return statement;
        }

        /// <summary>
        /// Translates a source and picks the symbol that stands for its rows. A fragment that is
        /// not a statement is placed in a new statement's FROM. No extents: a fresh symbol under
        /// alias. One extent: that extent is reused and alias is ignored, which lets AddSymbol skip
        /// re-adding it. Several extents, as after a join: they are replaced by a single JoinSymbol
        /// under alias carrying the flattened extent list, so [a, b] becomes [JoinSymbol(alias, [a,
        /// b])].
        /// </summary>
        protected SqlNode AliasSourceExpression(DbExpression expression, string alias, TypeUsage type, out SqlSourceFragment symbol)
        {
            SqlFragment fragment = expression.Accept<SqlFragment>(this);
            SqlNode statement = fragment as SqlNode;
            if (statement == null)
            {
                statement = this.CreateStatement();
                this.AppendFromFragment(statement, fragment, expression.ExpressionKind);
            }
            if (statement.GetFromExtents().Count == 0)
            {
                symbol = new SqlSourceFragment(alias, type);
                return statement;
            }
            if (statement.GetFromExtents().Count == 1)
            {
                symbol = statement.GetFromExtents()[0];
                return statement;
            }
            JoinSymbol joinSymbol = new JoinSymbol(alias, type, statement.GetFromExtents());
            joinSymbol.SetFlattenedExtentList(statement.GetAllJoinExtents());
            symbol = joinSymbol;
            statement.GetFromExtents().Clear();
            statement.GetFromExtents().Add(symbol);
            return statement;
        }

        /// <summary>
        /// negate is true only from NOT IsEmpty: IsEmpty(x) becomes NOT EXISTS (x), and NOT
        /// IsEmpty(x) becomes EXISTS (x).
        /// </summary>
        private SqlStringBuilder TranslateIsEmpty(DbIsEmptyExpression expression, bool negate)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            if (!negate)
            {
                builder.Append(" NOT");
            }
            builder.Append(" EXISTS (");
            builder.Append(this.TranslateSource(expression.Argument));
            builder.AppendLine();
            builder.Append(")");
            return builder;
        }

        private SqlStringBuilder TranslateIsNull(DbIsNullExpression expression, bool negate)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(expression.Argument.Accept<SqlFragment>(this));
            if (!negate)
            {
                builder.Append(" IS NULL");
                return builder;
            }
            builder.Append(" IS NOT NULL");
            return builder;
        }

        /// <summary>
        /// Writes a join into one statement: a new one, or the current one when this join is itself
        /// the input of a parent join. Scans are always visited under the parent-join flag, and so
        /// is a left-most input that is a join or apply; such inputs write into this same statement
        /// and ProcessJoinInput collapses what they added. Other inputs produce their own
        /// statements and become parenthesised subqueries. Example: (A join B) join C writes A and
        /// B here, collapses them into one JoinSymbol, then appends C.
        /// </summary>
        private SqlFragment TranslateJoin(IList<DbExpressionBinding> inputs, DbExpressionKind joinKind, string joinText, DbExpression joinCondition)
        {
            SqlNode statement;
            if (!this.IsParentJoin())
            {
                statement = this.CreateStatement();
                statement.SetAllJoinExtents(new List<SqlSourceFragment>());
                SelectStack.Push(statement);
            }
            else
            {
                statement = this.GetCurrentStatement();
            }
            this.Symbols.EnterScope();
            string separator = "";
            bool isLeftMostInput = true;
            int index;
            for (index = 0; index < inputs.Count; index++)
            {
                DbExpressionBinding input = inputs[index];
                // Inputs after the first start on a new line, preceded by the join keyword.
                if (separator != "")
                {
                    statement.GetFrom().AppendLine();
                }
                statement.GetFrom().Append(separator + " ");
                bool needsJoinContext = input.Expression.ExpressionKind == DbExpressionKind.Scan || (isLeftMostInput && (this.IsJoinExpression(input.Expression) || this.IsApplyExpression(input.Expression)));
                isParentJoinStack.Push(needsJoinContext);
                // The extent count before visiting tells ProcessJoinInput which extents a nested
                // join added.
                int fromSymbolStart = statement.GetFromExtents().Count;
                SqlFragment fromFragment = input.Expression.Accept<SqlFragment>(this);
                isParentJoinStack.Pop();
                this.ProcessJoinInput(fromFragment, statement, input, fromSymbolStart);
                separator = joinText;
                isLeftMostInput = false;
            }
            // Only conditional joins write ON; cross joins and applies have no condition.
            switch (joinKind)
            {
                case DbExpressionKind.FullOuterJoin:
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                    statement.GetFrom().Append(" ON ");
                    // The condition is visited with the flag false, so any scan inside it becomes
                    // a full statement instead of a bare table name.
                    isParentJoinStack.Push(false);
                    statement.GetFrom().Append(joinCondition.Accept<SqlFragment>(this));
                    isParentJoinStack.Pop();
                    break;
            }
            this.Symbols.ExitScope();
            // Both flag pushes inside the loop were popped, so this sees the same context as the
            // check before the loop and pops only a statement that was pushed.
            if (!this.IsParentJoin())
            {
                SelectStack.Pop();
            }
            return statement;
        }

        /// <summary>
        /// Writes one "expr AS name" per argument, taking the name from the row property at the
        /// same position and appending the argument's type name to columnTypes. Nested row-valued
        /// arguments throw.
        /// </summary>
        private SqlFragment TranslateRowProjection(DbNewInstanceExpression expression, List<string> columnTypes)
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            RowType rowType = expression.ResultType.EdmType as RowType;
            if (rowType == null)
            {
                throw new NotSupportedException();
            }
            ReadOnlyMetadataCollection<EdmProperty> properties = rowType.Properties;
            string separator = "";
            for (int index = 0; index < expression.Arguments.Count; index++)
            {
                DbExpression argument = expression.Arguments[index];
                if (argument.ResultType.BuiltInTypeKind == BuiltInTypeKind.RowType)
                {
                    throw new NotSupportedException();
                }
                EdmProperty property = properties[index];
                builder.Append(separator);
                builder.AppendLine();
                builder.Append(argument.Accept<SqlFragment>(this));
                builder.Append(" AS ");
                builder.Append(this.QuoteIdentifier(property.Name));
                separator = ", ";
                columnTypes.Add(argument.ResultType.EdmType.Name);
            }
            return builder;
        }

        /// <summary>
        /// Both sides become full statements joined by the operator keyword. If the left side's
        /// output columns were renamed, the result is wrapped in an outer statement aliased "X"
        /// carrying the left side's output columns, so outer references resolve to the renamed
        /// names.
        /// </summary>
        private SqlFragment TranslateSetOperation(DbExpression left, DbExpression right, string operation)
        {
            SqlNode leftStatement = this.TranslateSource(left);
            SqlNode rightStatement = this.TranslateSource(right);
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(leftStatement);
            builder.AppendLine();
            builder.Append(operation);
            builder.AppendLine();
            builder.Append(rightStatement);
            if (!leftStatement.IsOutputColumnsRenamed())
            {
                return builder;
            }
            SqlNode statement = this.CreateStatement();
            statement.GetFrom().Append("( ");
            statement.GetFrom().Append(builder);
            statement.GetFrom().AppendLine();
            statement.GetFrom().Append(") ");
            SqlSourceFragment symbol = new SqlSourceFragment("X", left.ResultType, leftStatement.GetOutputColumns());
            this.AddSymbol(statement, null, symbol, false);
            return statement;
        }

        /// <summary>
        /// Function results are written into FROM as they are; any other fragment is parenthesised.
        /// </summary>
        private void AppendFromFragment(SqlNode statement, SqlFragment fragment, DbExpressionKind kind)
        {
            if (kind == DbExpressionKind.Function)
            {
                statement.GetFrom().Append(fragment);
                return;
            }
            statement.GetFrom().Append(" (");
            statement.GetFrom().Append(fragment);
            statement.GetFrom().Append(")");
        }

        /// <summary>
        /// Writes only the function's Name, without any namespace qualifier.
        /// </summary>
        protected void AppendFunctionName(SqlStringBuilder builder, EdmFunction function)
        {
            builder.Append(function.Name);
        }

        /// <summary>
        /// Rendering happens here, not during the visit: the fragment tree writes itself into the
        /// builder through Prepare. The context is disposed before the text is read.
        /// </summary>
        private string WriteSql(SqlFragment fragment)
        {
            StringBuilder builder = new StringBuilder(1024);
            using (CommandContext context = new CommandContext(builder))
            {
                fragment.Prepare(context, this);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Sets the parameter name, then lets EdmTypeHelpers set its type from the definition.
        /// </summary>
        protected static void BindParameter(DbParameter parameter, KeyValuePair<string, TypeUsage> definition)
        {
            parameter.ParameterName = definition.Key;
            EdmTypeHelpers.SetParameterType(parameter, definition.Value);
        }

        internal Dictionary<string, int> GetColumnNames()
        {
            return columnNames;
        }

        internal Dictionary<string, int> GetUsedAliases()
        {
            return UsedAliases;
        }

        /// <summary>
        /// Stack.Peek throws InvalidOperationException when SelectStack is empty.
        /// </summary>
        private SqlNode GetCurrentStatement()
        {
            return SelectStack.Peek();
        }

        /// <summary>
        /// Int64 type usage, created on first request and then reused.
        /// </summary>
        internal TypeUsage GetDefaultType()
        {
            if (defaultType == null)
            {
                defaultType = this.GetPrimitiveTypeUsage(PrimitiveTypeKind.Int64);
            }
            return defaultType;
        }

        private TypeUsage GetPrimitiveTypeUsage(PrimitiveTypeKind kind)
        {
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(kind));
        }

        /// <summary>
        /// False outside any join input, when the stack is empty.
        /// </summary>
        private bool IsParentJoin()
        {
            return isParentJoinStack.Count != 0 && isParentJoinStack.Peek();
        }

        /// <summary>
        /// Accepted date part names, built once per process.
        /// </summary>
        private static Dictionary<string, object> DateParts = CreateDateParts();

        /// <summary>
        /// Indexed by a 4-bit value to produce its uppercase hex character.
        /// </summary>
        private static readonly char[] HexDigits = new char[]
		{
			'0',
			'1',
			'2',
			'3',
			'4',
			'5',
			'6',
			'7',
			'8',
			'9',
			'A',
			'B',
			'C',
			'D',
			'E',
			'F'
		};

        /// <summary>
        /// Signature of the FunctionTranslators entries; the visitor is passed in so static methods
        /// can translate arguments.
        /// </summary>
        protected delegate SqlFragment FunctionTranslator(SqlVisitorBase visitor, DbFunctionExpression expression);

        /// <summary>
        /// DbCommand decorator that forwards every member to InnerCommand except data reader
        /// execution, which goes to CreateReader so a subclass can wrap the inner reader.
        /// ColumnNames is kept for building that reader. ExecuteNonQuery and ExecuteScalar go
        /// straight to the inner command.
        /// </summary>
        protected abstract class CommandWrapper : DbCommand, ICloneable
        {
            protected readonly DbCommand InnerCommand;

            protected readonly List<string> ColumnNames;

            protected abstract SqlVisitorBase.CommandWrapper.ReaderWrapper CreateReader(CommandBehavior behavior);

            public abstract object Clone();

            protected CommandWrapper(DbCommand command, List<string> columnNames)
            {
                this.InnerCommand = command;
                this.ColumnNames = columnNames;
            }

            public override void Cancel()
            {
                this.InnerCommand.Cancel();
            }

            /// <summary>
            /// Parameters are created by the inner command, so they have that provider's parameter
            /// type.
            /// </summary>
            protected override DbParameter CreateDbParameter()
            {
                return this.InnerCommand.CreateParameter();
            }

            /// <summary>
            /// The behavior argument is passed to CreateReader unchanged; executing the inner
            /// command is up to the subclass.
            /// </summary>
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            {
                return this.CreateReader(behavior);
            }

            public override int ExecuteNonQuery()
            {
                return this.InnerCommand.ExecuteNonQuery();
            }

            public override object ExecuteScalar()
            {
                return this.InnerCommand.ExecuteScalar();
            }

            public override void Prepare()
            {
                this.InnerCommand.Prepare();
            }

            protected override DbConnection DbConnection
            {
                get
                {
                    return this.InnerCommand.Connection;
                }
                set
                {
                    this.InnerCommand.Connection = value;
                }
            }

            /// <summary>
            /// Returns the inner command's collection, so parameters added through the wrapper land
            /// directly on the inner command.
            /// </summary>
            protected override DbParameterCollection DbParameterCollection
            {
                get
                {
                    return this.InnerCommand.Parameters;
                }
            }

            protected override DbTransaction DbTransaction
            {
                get
                {
                    return this.InnerCommand.Transaction;
                }
                set
                {
                    this.InnerCommand.Transaction = value;
                }
            }

            public override bool DesignTimeVisible
            {
                get
                {
                    return this.InnerCommand.DesignTimeVisible;
                }
                set
                {
                    this.InnerCommand.DesignTimeVisible = value;
                }
            }

            public override UpdateRowSource UpdatedRowSource
            {
                get
                {
                    return this.InnerCommand.UpdatedRowSource;
                }
                set
                {
                    this.InnerCommand.UpdatedRowSource = value;
                }
            }

            public override string CommandText
            {
                get
                {
                    return this.InnerCommand.CommandText;
                }
                set
                {
                    this.InnerCommand.CommandText = value;
                }
            }

            public override int CommandTimeout
            {
                get
                {
                    return this.InnerCommand.CommandTimeout;
                }
                set
                {
                    this.InnerCommand.CommandTimeout = value;
                }
            }

            public override CommandType CommandType
            {
                get
                {
                    return this.InnerCommand.CommandType;
                }
                set
                {
                    this.InnerCommand.CommandType = value;
                }
            }

            /// <summary>
            /// DbDataReader decorator that forwards to InnerReader. Only GetValue goes through the
            /// subclass's ReadValue; the indexers, GetValues and the typed getters read the inner
            /// reader directly.
            /// </summary>
            protected abstract class ReaderWrapper : DbDataReader
            {
                protected readonly DbDataReader InnerReader;

                protected readonly List<string> ColumnNames;

                protected abstract object ReadValue(int ordinal);

                protected ReaderWrapper(DbDataReader reader, List<string> columnNames)
                {
                    this.InnerReader = reader;
                    this.ColumnNames = columnNames;
                }

                public override void Close()
                {
                    this.InnerReader.Close();
                }

                public override bool GetBoolean(int ordinal)
                {
                    return this.InnerReader.GetBoolean(ordinal);
                }

                public override byte GetByte(int ordinal)
                {
                    return this.InnerReader.GetByte(ordinal);
                }

                public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
                {
                    return this.InnerReader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
                }

                public override char GetChar(int ordinal)
                {
                    return this.InnerReader.GetChar(ordinal);
                }

                public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
                {
                    return this.InnerReader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
                }

                public override string GetDataTypeName(int ordinal)
                {
                    return this.InnerReader.GetDataTypeName(ordinal);
                }

                public override DateTime GetDateTime(int ordinal)
                {
                    return this.InnerReader.GetDateTime(ordinal);
                }

                public override decimal GetDecimal(int ordinal)
                {
                    return this.InnerReader.GetDecimal(ordinal);
                }

                public override double GetDouble(int ordinal)
                {
                    return this.InnerReader.GetDouble(ordinal);
                }

                /// <summary>
                /// Enumerates the inner reader, so enumerated records come from it directly, not
                /// through ReadValue.
                /// </summary>
                public override IEnumerator GetEnumerator()
                {
                    return ((IEnumerable)this.InnerReader).GetEnumerator();
                }

                public override Type GetFieldType(int ordinal)
                {
                    return this.InnerReader.GetFieldType(ordinal);
                }

                public override float GetFloat(int ordinal)
                {
                    return this.InnerReader.GetFloat(ordinal);
                }

                public override Guid GetGuid(int ordinal)
                {
                    return this.InnerReader.GetGuid(ordinal);
                }

                public override short GetInt16(int ordinal)
                {
                    return this.InnerReader.GetInt16(ordinal);
                }

                public override int GetInt32(int ordinal)
                {
                    return this.InnerReader.GetInt32(ordinal);
                }

                public override long GetInt64(int ordinal)
                {
                    return this.InnerReader.GetInt64(ordinal);
                }

                public override string GetName(int ordinal)
                {
                    return this.InnerReader.GetName(ordinal);
                }

                public override int GetOrdinal(string name)
                {
                    return this.InnerReader.GetOrdinal(name);
                }

                public override DataTable GetSchemaTable()
                {
                    return this.InnerReader.GetSchemaTable();
                }

                public override string GetString(int ordinal)
                {
                    return this.InnerReader.GetString(ordinal);
                }

                /// <summary>
                /// The one accessor routed through ReadValue, so a subclass can convert values
                /// here.
                /// </summary>
                public override object GetValue(int ordinal)
                {
                    return this.ReadValue(ordinal);
                }

                public override int GetValues(object[] values)
                {
                    // Fills values straight from the inner reader; ReadValue is not applied.
                    return this.InnerReader.GetValues(values);
                }

                public override bool IsDBNull(int ordinal)
                {
                    return this.InnerReader.IsDBNull(ordinal);
                }

                public override bool NextResult()
                {
                    return this.InnerReader.NextResult();
                }

                public override bool Read()
                {
                    return this.InnerReader.Read();
                }

                public override object this[string name]
                {
                    get
                    {
                        return this.InnerReader[name];
                    }
                }

                public override object this[int ordinal]
                {
                    get
                    {
                        return this.InnerReader[ordinal];
                    }
                }

                public override int Depth
                {
                    get
                    {
                        return this.InnerReader.Depth;
                    }
                }

                public override int FieldCount
                {
                    get
                    {
                        return this.InnerReader.FieldCount;
                    }
                }

                public override bool HasRows
                {
                    get
                    {
                        return this.InnerReader.HasRows;
                    }
                }

                public override bool IsClosed
                {
                    get
                    {
                        return this.InnerReader.IsClosed;
                    }
                }

                public override int RecordsAffected
                {
                    get
                    {
                        return this.InnerReader.RecordsAffected;
                    }
                }
            }
        }
    }
}

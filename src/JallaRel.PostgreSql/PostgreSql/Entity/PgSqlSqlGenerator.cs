/*
 * Turns Entity Framework command trees into PostgreSQL commands by supplying the
 * PostgreSQL-specific parts of a shared SQL visitor. BuildCommand is the entry point. A query tree
 * has its parameters bound, and a fresh generator writes its SQL and reports the result column
 * names, which are wrapped together with the command. Update, insert and delete trees go to a DML
 * generator instead. The visitor overrides render constants, limits, skips, "::" typed values and
 * identifiers, while InitializeFunctionHandlers registers renames and hand-built translations for
 * canonical functions whose PostgreSQL form differs. The limit and skip visitors cast their
 * statements to PgSqlStatementWithDistinct, which relies on CreateStatement producing that type.
 */
using System;
using System.Data;
using System.Data.Common.CommandTrees;
using System.Collections.Generic;
using System.Globalization;
using System.Data.Metadata.Edm;
using System.Data.Common;
using System.Data.SqlTypes;
using JallaRel.Common.Entity;

namespace JallaRel.PostgreSql.Entity
{
    partial class PgSqlSqlGenerator : SqlVisitorBase
    {
        /// <summary>
        /// Both tables are replaced by new dictionaries on each call, so earlier entries are
        /// dropped. Aliases only swap the function name, for example tolower(x) becomes lower(x),
        /// while translators build the whole SQL fragment themselves.
        /// </summary>
        protected override void InitializeFunctionHandlers()
        {
            FunctionAliases = new Dictionary<string, string>();
            FunctionAliases.Add("tolower", "lower");
            FunctionAliases.Add("toupper", "upper");

            FunctionTranslators = new Dictionary<string, FunctionTranslator>();
            FunctionTranslators.Add("right", HandleRightFunction);
            FunctionTranslators.Add("indexof", HandleIndexOfFunction);
            FunctionTranslators.Add("currentdatetime", HandleCurrentDateTimeFunction);
            FunctionTranslators.Add("currentutcdatetime", HandleCurrentUtcDateTimeFunction);
            FunctionTranslators.Add("day", HandleDayFunction);
            FunctionTranslators.Add("bitwiseand", this.HandleBitwiseAndFunction);
            FunctionTranslators.Add("bitwiseor", this.HandleBitwiseOrFunction);
            FunctionTranslators.Add("bitwisexor", this.HandleBitwiseXorFunction);
            FunctionTranslators.Add("bitwisenot", this.HandleBitwiseNotFunction);
            FunctionTranslators.Add("concat", this.HandleConcatFunction);
        }

        /// <summary>
        /// Takes any command tree and returns a PgSqlCommandResult, with column names for queries
        /// and null for data changes.
        /// </summary>
        internal static DbCommand BuildCommand(DbCommandTree commandTree, DbConnection connection)
        {
            if (commandTree == null)
                throw new System.ArgumentNullException("tree");

            PgSqlCommand command;
            // When a connection is supplied it only creates the command, and the cast requires
            // that it produce a PgSqlCommand. The next line detaches the command from it again.
            command = connection != null ? (PgSqlCommand)connection.CreateCommand() : new PgSqlCommand();
            command.Connection = null;
            command.FetchAll = true;
            command.CommandType = CommandType.Text;

            if (commandTree is DbQueryCommandTree)
            {
                // case of select statement

                foreach (KeyValuePair<string, TypeUsage> definition in commandTree.Parameters)
                {
                    PgSqlParameter parameter = new PgSqlParameter();
                    // Each parameter's name and type come from the tree's parameter definition,
                    // which is bound before the SQL text is written.
                    SqlVisitorBase.BindParameter(parameter, definition);
                    command.Parameters.Add(parameter);
                }

                List<string> columnNames;
                // A new generator for each query keeps the visitor's select stack and symbol
                // scopes from carrying over between commands.
                command.CommandText = new PgSqlSqlGenerator().GenerateSql((DbQueryCommandTree)commandTree, out columnNames);

                return new PgSqlCommandResult(command, columnNames);
            }
            else
            {
                // case of non-select statement

                DmlCommandGenerator generator = new PgSqlDmlCommandGenerator();

                // Each data-change tree kind writes its statement straight into the same command
                // object.
                if (commandTree is DbUpdateCommandTree)
                {
                    generator.GenerateUpdate((DbUpdateCommandTree)commandTree, command);
                }
                else if (commandTree is DbInsertCommandTree)
                {
                    generator.GenerateInsert((DbInsertCommandTree)commandTree, command);
                }
                else if (commandTree is DbDeleteCommandTree)
                {
                    generator.GenerateDelete((DbDeleteCommandTree)commandTree, command);
                }
                else
                {
                    // Any other tree kind, such as a function call tree, is rejected.
                    throw new NotSupportedException(String.Format("CommandTree type {0} is not supported.", commandTree.GetType().FullName));
                }

                return new PgSqlCommandResult(command, null);
            }
        }

        public override SqlFragment Visit(DbCastExpression e)
        {
            return base.Visit(e);
        }

        public override SqlFragment Visit(DbConstantExpression e)
        {
            PrimitiveTypeKind typeKind;
            SqlStringBuilder result = new SqlStringBuilder();
            // Only primitive constants can be written as literals; any other result type throws
            // NotSupportedException.
            if (!EdmTypeHelpers.TryGetPrimitiveKind(e.ResultType, out typeKind))
                throw new NotSupportedException();

            switch (typeKind)
            {
                case PrimitiveTypeKind.Boolean:
                    // Booleans become the bare literals true and false.
                    result.Append((bool)e.Value ? "true" : "false");
                    return result;
                case PrimitiveTypeKind.DateTime:
                    result.Append("CAST(");
                    DateTime dateValue = (DateTime)e.Value;
                    // Invariant culture and a fixed pattern give e.g. '2010-03-05 14:07:09'
                    // whatever the thread culture; fractions of a second follow down to
                    // microseconds, e.g. '2010-03-05 14:07:09.25'.
                    result.Append(QuoteString(dateValue.ToString("yyyy-MM-dd HH:mm:ss.FFFFFF", System.Globalization.CultureInfo.InvariantCulture)));
                    result.Append(" AS ");
                    // An EDM DateTime is cast to TimeStamp, giving for example CAST('2010-03-05
                    // 14:07:09' AS TimeStamp); any other type name is used as it stands.
                    result.Append(e.ResultType.EdmType.Name == "DateTime" ? "TimeStamp" : e.ResultType.EdmType.Name);
                    result.Append(")");
                    return result;
                default:
                    // Every other kind uses the base visitor's literal rendering.
                    return base.Visit(e);
            }
        }

        public override SqlFragment Visit(DbLimitExpression e)
        {
            // The argument is translated as a source statement, and the limit count fills only the
            // second slot of the LimitWrapper; the skip visitor uses the first.
            PgSqlStatementWithDistinct result = (PgSqlStatementWithDistinct)base.TranslateSourceExpression(e.Argument, false);
            result.Append(new LimitWrapper(null, TranslateExpression(e.Limit)));

            return result;
        }

        public override SqlFragment Visit(DbSkipExpression e)
        {
            SqlSourceFragment fromSymbol;
            PgSqlStatementWithDistinct result = (PgSqlStatementWithDistinct)AliasSourceExpression(e.Input.Expression, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            // If the skip cannot be merged into the input statement, the input is wrapped as an
            // aliased subquery, so ordering and skipping apply to the outer statement.
            if (!base.CanFlatten(result, e.ExpressionKind))
            {
                result = (PgSqlStatementWithDistinct)AliasSource(result, e.Input.VariableName, e.Input.VariableType, out fromSymbol);
            }

            // The input is named by its variable and ordered by the skip's own sort keys.
            SelectStack.Push(result);
            // The alias binding lives only while the sort keys are translated. The scope and
            // select stack must be closed in reverse order so later translation does not see this
            // binding.
            Symbols.EnterScope();
            AddSymbolAlias(result, e.Input.VariableName, fromSymbol);
            AppendSortClauses(result.GetOrderBy(), e.SortOrder);
            Symbols.ExitScope();
            SelectStack.Pop();

            // The skip count fills only the first slot of the LimitWrapper, the opposite slot from
            // a limit.
            result.Append(new LimitWrapper(TranslateExpression(e.Count), null));
            return result;
        }

        /// <summary>
        /// Limit and skip cast their statements to this type, so every statement the base visitor
        /// creates must be a PgSqlStatementWithDistinct.
        /// </summary>
        protected override SqlNode CreateStatement()
        {
            return new PgSqlStatementWithDistinct();
        }

        /// <summary>
        /// Identifier formatting is delegated entirely to IdentifierUtils.
        /// </summary>
        internal override string QuoteIdentifier(string ident)
        {
            return IdentifierUtils.FormatIdentifier(ident);
        }

        /// <summary>
        /// Appends the value followed by a cast to its composite store type (e.g varchar(128)).
        /// </summary>
        /// <param name="type">TypeUsage representing the primitive type (e.g. varchar(128), numeric(18,4))</param>
        /// <remarks>The argument must represent a valid store primitive type with valid facet values.</remarks>
        protected override void AppendTypedValue(SqlStringBuilder sql, object value, TypeUsage type)
        {
            // The cast requires a primitive EDM type; the store type name chosen below is appended
            // after "::".
            PrimitiveType sourceType = (PrimitiveType)type.EdmType;
            string storeType = null;
            bool isFixedLength = false;
            int maxLength = 0;
            string length = "65536";
            bool isUnicode = true;
            byte decimalPrecision = 0;
            byte decimalScale = 0;

            switch (sourceType.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Binary:
                    storeType = "bytea";
                    break;
                case PrimitiveTypeKind.String:
                    isUnicode = EdmTypeHelpers.GetFacetValueOrDefault<bool>(type, FacetNames.Unicode);
                    isFixedLength = EdmTypeHelpers.GetFacetValueOrDefault<bool>(type, FacetNames.FixedLength);
                    maxLength = EdmTypeHelpers.GetFacetValueOrDefault<int>(type, FacetNames.MaxLength);

                    // The largest MaxLength values, 1073741823 for Unicode or Int32.MaxValue for
                    // ANSI, are written as 65535. Any other length is used as is, for example 128
                    // gives varchar(128).
                    if ((isUnicode && maxLength == 1073741823) || (!isUnicode && maxLength == Int32.MaxValue))
                    {
                        length = "65535";
                    }
                    else
                    {
                        length = maxLength.ToString(CultureInfo.InvariantCulture);
                    }

                    // A fixed-length string becomes char(n) and any other string becomes
                    // varchar(n).
                    if (isFixedLength)
                        storeType = "char(" + length + ")";
                    else
                        storeType = "varchar(" + length + ")";
                    break;
                case PrimitiveTypeKind.DateTime:
                    storeType = "timestamp";
                    break;
                case PrimitiveTypeKind.Time:
                    storeType = "time";
                    break;
                case PrimitiveTypeKind.DateTimeOffset:
                    storeType = "timestamptz";
                    break;
                case PrimitiveTypeKind.Single:
                    storeType = "real";
                    break;
                case PrimitiveTypeKind.Double:
                    storeType = "double precision";
                    break;
                case PrimitiveTypeKind.Decimal:
                    // Precision must be between 1 and 38 and at least the scale. For example,
                    // precision 18 and scale 4 give numeric(18,4), while precision 4 with scale 6
                    // throws.
                    decimalPrecision = EdmTypeHelpers.GetFacetValueOrDefault<byte>(type, FacetNames.Precision);
                    if (decimalPrecision <= 0)
                        throw new ApplicationException("decimal precision must be greater than zero");
                    decimalScale = EdmTypeHelpers.GetFacetValueOrDefault<byte>(type, FacetNames.Scale);
                    if (decimalPrecision < decimalScale)
                        throw new ApplicationException("decimalPrecision must be greater or equal to decimalScale");
                    if (decimalPrecision > SqlDecimal.MaxPrecision)
                        throw new ApplicationException("decimalPrecision must be less than or equal to 38");
                    storeType = "numeric(" + decimalPrecision + "," + decimalScale + ")";
                    break;
                // PostgreSQL has no single-byte integer type, so signed bytes, bytes and 16-bit
                // integers all become smallint.
                case PrimitiveTypeKind.SByte:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.Int16:
                    storeType = "smallint";
                    break;
                case PrimitiveTypeKind.Int32:
                    storeType = "int";
                    break;
                case PrimitiveTypeKind.Int64:
                    storeType = "bigint";
                    break;
                case PrimitiveTypeKind.Boolean:
                    storeType = "boolean";
                    break;
                case PrimitiveTypeKind.Guid:
                    // Guid values cannot be written as typed values here, so a
                    // NotSupportedException is thrown.
                    throw new NotSupportedException("'Guid' type is not supported.");
            }

            // The output has the form " value::type", for example " 5::int", with a leading space
            // to separate it from earlier text.
            sql.Append(" ");
            sql.Append(value);
            sql.Append("::");
            sql.Append(storeType);
        }

        /// <summary>
        /// RIGHT(s, n) becomes substring(s, length(s) - n + 1, n). For s = 'abcdef' and n = 2 the
        /// start is 6 - 2 + 1 = 5, which gives 'ef'. Each argument is translated twice, so its SQL
        /// appears twice in the output.
        /// </summary>
        private SqlFragment HandleRightFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("substring(");
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(", length(");
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(") - ");
            result.Append(e.Arguments[1].Accept<SqlFragment>(visitor));
            result.Append(" + 1, ");
            result.Append(e.Arguments[1].Accept<SqlFragment>(visitor));
            result.Append(")");

            return result;
        }

        /// <summary>
        /// position(a in b) returns the 1-based index of a in b, or 0 if it is absent. Only two
        /// arguments are accepted, and any more throws NotSupportedException after translation.
        /// </summary>
        private SqlFragment HandleIndexOfFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("position(");
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(" in ");
            result.Append(e.Arguments[1].Accept<SqlFragment>(visitor));
            result.Append(")");

            if (e.Arguments.Count > 2)
                throw new NotSupportedException();

            return result;
        }

        /// <summary>
        /// Arguments are ignored, and the server's current timestamp is used instead of the client
        /// clock.
        /// </summary>
        private SqlFragment HandleCurrentDateTimeFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("CURRENT_TIMESTAMP");
            return result;
        }

        /// <summary>
        /// AT TIME ZONE 'UTC' converts the server's current timestamp to UTC wall-clock time.
        /// </summary>
        private SqlFragment HandleCurrentUtcDateTimeFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("CURRENT_TIMESTAMP AT TIME ZONE 'UTC'");
            return result;
        }

        /// <summary>
        /// EXTRACT returns the day of the month, from 1 to 31, for the translated date argument.
        /// </summary>
        private SqlFragment HandleDayFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("EXTRACT(DAY FROM ");
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(")");

            return result;
        }

        /// <summary>
        /// Each bitwise translator wraps its result in parentheses so the operator keeps its
        /// grouping inside larger expressions.
        /// </summary>
        private SqlFragment HandleBitwiseAndFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("(");
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(" & ");
            result.Append(e.Arguments[1].Accept<SqlFragment>(visitor));
            result.Append(")");
            return result;
        }

        private SqlFragment HandleBitwiseOrFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("(");
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(" | ");
            result.Append(e.Arguments[1].Accept<SqlFragment>(visitor));
            result.Append(")");
            return result;
        }

        /// <summary>
        /// PostgreSQL writes integer XOR as #, since ^ means exponentiation there.
        /// </summary>
        private SqlFragment HandleBitwiseXorFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("(");
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(" # ");
            result.Append(e.Arguments[1].Accept<SqlFragment>(visitor));
            result.Append(")");
            return result;
        }

        /// <summary>
        /// The || operator joins the two strings, and in PostgreSQL the result is NULL if either
        /// operand is NULL. Unlike the bitwise forms, no parentheses are added.
        /// </summary>
        private SqlFragment HandleConcatFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(" || ");
            result.Append(e.Arguments[1].Accept<SqlFragment>(visitor));
            return result;
        }

        /// <summary>
        /// PostgreSQL's ~ is the unary bitwise complement, so for example ~5 gives -6.
        /// </summary>
        private SqlFragment HandleBitwiseNotFunction(SqlVisitorBase visitor, DbFunctionExpression e)
        {
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append("( ~ ");
            result.Append(e.Arguments[0].Accept<SqlFragment>(visitor));
            result.Append(")");
            return result;
        }
    }
}

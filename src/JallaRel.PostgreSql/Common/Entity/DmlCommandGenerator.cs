/*
 * Turns insert, update and delete command trees into statement text on a given DbCommand, filling
 * that command's parameters as it goes. Each Generate method writes the target table, then passes
 * the tree's set clauses and predicate to the recursive Translate. Translate quotes property names
 * through the shared visitor and turns every constant into a new parameter through AddParameter.
 * Placeholders are numbered in the order the expressions are translated. Derived classes supply
 * only the clause that returns store-generated columns.
 */
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Text;

namespace JallaRel.Common.Entity
{
    /// <summary>
    /// Writes INSERT, UPDATE and DELETE statements for modification command trees into a command.
    /// Every value of the tree becomes a parameter of the command (":p0", ":p1", ...); tables and
    /// columns are named as the query generator names them.
    /// </summary>
    internal abstract class DmlCommandGenerator
    {
        /// <summary>
        /// Shared with query generation; it supplies identifier quoting and table names, so DML
        /// names objects the same way queries do.
        /// </summary>
        private readonly SqlVisitorBase visitor;

        protected DmlCommandGenerator(SqlVisitorBase visitor)
        {
            this.visitor = visitor;
        }

        /// <summary>
        /// Appends the clause that hands back the store-generated columns the tree asks for.
        /// </summary>
        protected abstract void AppendReturning(StringBuilder sql, DbNewInstanceExpression returning);

        /// <summary>
        /// Open to derived classes so the returning clause quotes columns the same way Translate
        /// does.
        /// </summary>
        protected string QuoteIdentifier(string name)
        {
            return visitor.QuoteIdentifier(name);
        }

        /// <summary>
        /// Columns and values are built side by side in one pass, so the n-th column always lines
        /// up with the n-th value. Example: set clauses name = 'Acme' and id = 7 give INSERT INTO
        /// table (name, id) VALUES (:p0, :p1), names quoted by the visitor, with p0 holding 'Acme'.
        /// </summary>
        public void GenerateInsert(DbInsertCommandTree tree, DbCommand command)
        {
            StringBuilder sql = new StringBuilder("INSERT INTO ");
            sql.Append(GetTargetTable(tree));
            // With no set clauses the column list would be empty, so the table's defaults fill the
            // row instead.
            if (tree.SetClauses.Count == 0)
            {
                sql.Append(" DEFAULT VALUES");
            }
            else
            {
                StringBuilder values = new StringBuilder();
                // Empty before the first clause and ", " afterwards, so no leading comma is
                // written.
                string separator = "";
                sql.Append(" (");
                foreach (DbSetClause setClause in tree.SetClauses)
                {
                    sql.Append(separator).Append(Translate(setClause.Property, command));
                    values.Append(separator).Append(Translate(setClause.Value, command));
                    separator = ", ";
                }
                sql.Append(") VALUES (").Append(values).Append(")");
            }
            if (tree.Returning != null)
            {
                // The returning expression is cast to a row constructor; any other expression type
                // makes this cast throw InvalidCastException.
                AppendReturning(sql, (DbNewInstanceExpression)tree.Returning);
            }
            command.CommandText = sql.ToString();
        }

        /// <summary>
        /// Set values are translated before the predicate, so they get the lower parameter numbers:
        /// with two set clauses and a one-value key predicate, the key becomes :p2.
        /// </summary>
        public void GenerateUpdate(DbUpdateCommandTree tree, DbCommand command)
        {
            StringBuilder sql = new StringBuilder("UPDATE ");
            sql.Append(GetTargetTable(tree));
            sql.Append(" SET ");
            string separator = "";
            foreach (DbSetClause setClause in tree.SetClauses)
            {
                sql.Append(separator).Append(Translate(setClause.Property, command));
                sql.Append(" = ").Append(Translate(setClause.Value, command));
                separator = ", ";
            }
            sql.Append(" WHERE ").Append(Translate(tree.Predicate, command));
            if (tree.Returning != null)
            {
                AppendReturning(sql, (DbNewInstanceExpression)tree.Returning);
            }
            command.CommandText = sql.ToString();
        }

        /// <summary>
        /// Only the predicate is translated, so every parameter of a delete comes from it.
        /// </summary>
        public void GenerateDelete(DbDeleteCommandTree tree, DbCommand command)
        {
            StringBuilder sql = new StringBuilder("DELETE FROM ");
            sql.Append(GetTargetTable(tree));
            sql.Append(" WHERE ").Append(Translate(tree.Predicate, command));
            command.CommandText = sql.ToString();
        }

        private string GetTargetTable(DbModificationCommandTree tree)
        {
            // The target is cast to a scan of an entity set, and the visitor turns that set into
            // the table name.
            return visitor.GetTableName(((DbScanExpression)tree.Target.Expression).Target);
        }

        /// <summary>
        /// The expressions a modification tree holds: columns of the target, values, and the
        /// key and concurrency conditions built from them.
        /// </summary>
        private string Translate(DbExpression expression, DbCommand command)
        {
            // Recursive over the predicate. And and Or are parenthesized so nested conditions keep
            // their grouping, e.g. (a = :p0 AND (b = :p1 OR c IS NULL)).
            switch (expression.ExpressionKind)
            {
                case DbExpressionKind.Property:
                    return QuoteIdentifier(((DbPropertyExpression)expression).Property.Name);
                case DbExpressionKind.Constant:
                    return AddParameter((DbConstantExpression)expression, command);
                case DbExpressionKind.Null:
                    // A null literal is written inline, so it takes no parameter number.
                    return "NULL";
                case DbExpressionKind.And:
                    DbAndExpression and = (DbAndExpression)expression;
                    return "(" + Translate(and.Left, command) + " AND " + Translate(and.Right, command) + ")";
                case DbExpressionKind.Or:
                    DbOrExpression or = (DbOrExpression)expression;
                    return "(" + Translate(or.Left, command) + " OR " + Translate(or.Right, command) + ")";
                case DbExpressionKind.Not:
                    return "NOT (" + Translate(((DbNotExpression)expression).Argument, command) + ")";
                case DbExpressionKind.Equals:
                    DbComparisonExpression comparison = (DbComparisonExpression)expression;
                    return Translate(comparison.Left, command) + " = " + Translate(comparison.Right, command);
                case DbExpressionKind.IsNull:
                    return Translate(((DbIsNullExpression)expression).Argument, command) + " IS NULL";
                default:
                    // Any other kind, such as a comparison other than equality, stops generation
                    // with NotSupportedException naming the kind.
                    throw new NotSupportedException(String.Format(CultureInfo.InvariantCulture, "Expression kind {0} is not supported in a modification command.", expression.ExpressionKind));
            }
        }

        private static string AddParameter(DbConstantExpression constant, DbCommand command)
        {
            DbParameter parameter = command.CreateParameter();
            // Names come from the current parameter count: the first constant gets p0, the next
            // p1, and a command that already holds parameters continues from their count.
            parameter.ParameterName = "p" + command.Parameters.Count.ToString(CultureInfo.InvariantCulture);
            EdmTypeHelpers.SetParameterType(parameter, constant.ResultType);
            parameter.Value = constant.Value;
            command.Parameters.Add(parameter);
            return ":" + parameter.ParameterName;
        }
    }
}

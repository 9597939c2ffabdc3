using System.Data.Common.CommandTrees;
using System.Text;
using JallaRel.Common.Entity;

namespace JallaRel.PostgreSql.Entity
{
    /// <summary>
    /// The PostgreSQL modification statements: generated keys and other store-generated columns
    /// come back through a RETURNING clause of the same statement.
    /// </summary>
    internal class PgSqlDmlCommandGenerator : DmlCommandGenerator
    {
        public PgSqlDmlCommandGenerator()
            : base(new PgSqlSqlGenerator())
        {
        }

        protected override void AppendReturning(StringBuilder sql, DbNewInstanceExpression returning)
        {
            sql.Append(" RETURNING ");
            string separator = "";
            foreach (DbExpression column in returning.Arguments)
            {
                sql.Append(separator).Append(QuoteIdentifier(((DbPropertyExpression)column).Property.Name));
                separator = ", ";
            }
        }
    }
}

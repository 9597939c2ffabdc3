/*
 * Adapts the shared session-state store to PostgreSQL through PgSqlDirectFactory. Binary
 * parameters are typed Text, while other parameters keep their DbType. Every value is passed
 * through unchanged, including binary data.
 */
using System.Configuration.Provider;
using System.Web.SessionState;

namespace JallaRel.PostgreSql.Web.Providers
{
	public sealed class PgSqlSessionStateStore : Common.Web.Providers.DbSessionStateStore
	{
		public PgSqlSessionStateStore()
			: base("PgSqlSessionStateStore", "PostgreSQLDirect Session State Store provider", PgSqlDirectFactory.Instance)
		{
		}

		protected override void ApplyParameterInfo(System.Data.Common.DbParameter parameter, System.Data.DbType dbType, object value)
		{
			var param = (PgSqlParameter)parameter;
			switch (dbType)
			{
				case System.Data.DbType.Binary:
					param.PgSqlType = PgSqlType.Text;
					break;
				default:
					param.DbType = dbType;
					break;
			}
			param.Value = value;
		}
	}
}

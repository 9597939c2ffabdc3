/*
 * Adapts a PgSqlConnection to the Reporting Services connection-extension interface. The
 * constructor hands a new connection to ConnectionWrapper, the credential setters write through to
 * it, and the impersonation and integrated-security settings are accepted but discarded.
 */
using Microsoft.ReportingServices.DataExtensions;
using Microsoft.ReportingServices.DataProcessing;
using Microsoft.ReportingServices.Diagnostics;

namespace JallaRel.PostgreSql.ReportingServices
{
	[ExtensionLocalizedName(typeof(PostgreSqlConnectionWrapper), "PgSqlProviderLocalizedName")]
	public class PostgreSqlConnectionWrapper: ConnectionWrapper, IDbConnectionExtension
	{
		public PostgreSqlConnectionWrapper():
			base(new PgSqlConnection())
		{

		}

		public override string LocalizedName
		{
            get { return PgSqlProviderLocalizedName; }
		}

		public string Impersonate
		{
			set
			{
			}
		}

		public bool IntegratedSecurity
		{
			get
			{
				// Always reports integrated security as off, and the setter ignores any
				// assignment.
				return false;
			}
			set
			{
			}
		}

		public string Password
		{
			// The cast holds because the constructor always supplies a PgSqlConnection as the
			// underlying connection.
			set
			{
				((PgSqlConnection)UnderlyingConnection).Password = value;
			}
		}

		public string UserName
		{
			set
			{
				((PgSqlConnection)UnderlyingConnection).UserId = value;
			}
		}

		public static string PgSqlProviderLocalizedName => "JallaRel.PostgreSql";
	}
}

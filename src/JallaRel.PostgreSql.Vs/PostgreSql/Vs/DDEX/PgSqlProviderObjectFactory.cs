using System.Runtime.InteropServices;

namespace JallaRel.PostgreSql.Vs.DDEX
{
	/// <summary>
	/// The provider object factory that the package offers Visual Studio as a service; Visual
	/// Studio asks for it by this GUID.
	/// </summary>
	[Guid("408CC77F-DECF-4DD4-B6F9-D489AC9DAE76")]
	internal class PgSqlProviderObjectFactory
	{
	}
}

namespace JallaRel.PostgreSql.Vs.DDEX
{
	/// <summary>
	/// The provider object factory that the package offers Visual Studio as a service.
	/// </summary>
	internal class PgSqlProviderObjectFactory
	{
	}
}

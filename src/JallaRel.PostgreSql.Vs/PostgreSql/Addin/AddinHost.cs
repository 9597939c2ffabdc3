using EnvDTE;

using JallaRel.Common.Addin;

namespace JallaRel.PostgreSql.Addin
{
	/// <summary>
	/// The PostgreSQL provider's add-in helper.
	/// </summary>
	internal class AddinHost : AddinHelperBase
	{
		public AddinHost(DTE applicationObject) : base(applicationObject) { }
	}
}

namespace JallaRel.Common.Addin
{
	/// <summary>
	/// Base of a provider's add-in helper, working over the Visual Studio application object.
	/// </summary>
	internal abstract class AddinHelperBase
	{
		private readonly EnvDTE.DTE _applicationObject;

		protected AddinHelperBase(EnvDTE.DTE applicationObject)
		{
			_applicationObject = applicationObject;
		}

		/// <summary>
		/// The Visual Studio application object, null if Visual Studio offered none.
		/// </summary>
		public EnvDTE.DTE ApplicationObject
		{
			get
			{
				return _applicationObject;
			}
		}
	}
}

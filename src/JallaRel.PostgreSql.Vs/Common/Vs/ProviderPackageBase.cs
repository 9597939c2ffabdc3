using System;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

using JallaRel.Common.Addin;

namespace JallaRel.Common.Vs
{
	/// <summary>
	/// Base of a provider's Visual Studio package: runs the package's own initialization once
	/// Visual Studio has sited it, and answers Visual Studio's About request with the provider's
	/// name, details and version.
	/// </summary>
	internal abstract class ProviderPackageBase : Package, IVsInstalledProduct
	{
		private const int S_OK = 0;
		private const int E_NOTIMPL = unchecked((int)0x80004001);

		/// <summary>
		/// The Visual Studio application object, null while Visual Studio offers none.
		/// </summary>
		protected EnvDTE.DTE _applicationObject;

		/// <summary>
		/// The add-in helper over the application object.
		/// </summary>
		protected AddinHelperBase _addinHelper;

		protected override void Initialize()
		{
			base.Initialize();
			OnInitialize();
		}

		/// <summary>
		/// Initializes the package once it is sited.
		/// </summary>
		protected virtual void OnInitialize()
		{
		}

		protected abstract AddinHelperBase AddinHelper { get; }

		protected abstract string ProviderName { get; }

		protected abstract string ProviderDetails { get; }

		protected abstract string ProviderID { get; }

		protected abstract Guid GuidVsPackageCmdSet { get; }

		#region IVsInstalledProduct

		int IVsInstalledProduct.OfficialName(out string pbstrName)
		{
			pbstrName = ProviderName;
			return S_OK;
		}

		int IVsInstalledProduct.ProductDetails(out string pbstrProductDetails)
		{
			pbstrProductDetails = ProviderDetails;
			return S_OK;
		}

		int IVsInstalledProduct.ProductID(out string pbstrPID)
		{
			pbstrPID = ProviderID;
			return S_OK;
		}

		// The package has no splash bitmap and no About box icon.
		int IVsInstalledProduct.IdBmpSplash(out uint pIdBmp)
		{
			pIdBmp = 0;
			return E_NOTIMPL;
		}

		int IVsInstalledProduct.IdIcoLogoForAboutbox(out uint pIdIco)
		{
			pIdIco = 0;
			return E_NOTIMPL;
		}

		#endregion
	}
}

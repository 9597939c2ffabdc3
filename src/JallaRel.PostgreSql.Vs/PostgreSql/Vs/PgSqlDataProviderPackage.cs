/*
 * Registers a provider object factory as a Visual Studio service, creating it only when requested,
 * and builds an add-in host around the DTE automation object. It also gives the base package the
 * provider name, details text, version-based ID and command-set GUID. OnInitialize registers the
 * service before base initialization runs. The AddinHelper getter rebuilds the host whenever its
 * DTE reference is null.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.OLE.Interop;

using JallaRel.Common.Addin;
using JallaRel.Common.Design;
using JallaRel.Common.Vs;
using JallaRel.PostgreSql;
using JallaRel.PostgreSql.Addin;
using JallaRel.PostgreSql.Vs.DDEX;

namespace JallaRel.PostgreSql.Vs
{
	[DefaultRegistryRoot("Microsoft\\VisualStudio\\8.0")]
	[PackageRegistration(UseManagedResourcesOnly = true)]
	[ProvideService(typeof(PgSqlProviderObjectFactory),
		ServiceName = "PostgreSQLDirect .NET Provider Object Factory")]
	[ProvideMenuResource(1000, 1)]
	[Guid("1247EEE5-87CB-42f7-B5F0-B397168892AB")]
	[ComVisible(true)]
	[ProvideLoadKey("Standard", "3.20", "PostgreSQLDirect .NET",
		 "Example Software Development", 1006)]

	internal class PgSqlDataProviderPackage : ProviderPackageBase
	{
		public PgSqlDataProviderPackage() : base() { }

		protected override void OnInitialize()
		{
			((IServiceContainer)this).AddService(
					typeof(PgSqlProviderObjectFactory),
					new ServiceCreatorCallback(this.CreateService), true);

			// GetService can yield null this early; the AddinHelper getter retries the lookup
			// later.
			_applicationObject = (EnvDTE.DTE)GetService(typeof(EnvDTE.DTE));
			_addinHelper = new AddinHost(_applicationObject);

			base.OnInitialize();
		}

		private object CreateService(IServiceContainer container, Type serviceType)
		{
			// Any other requested type gets null, so this callback serves only the factory.
			if (typeof(PgSqlProviderObjectFactory) == serviceType)
				return new PgSqlProviderObjectFactory();
			return null;
		}

		protected override AddinHelperBase AddinHelper
		{
			get
			{
				// Rebuilds both fields together so the host always wraps the DTE object just
				// fetched.
				if (_addinHelper.ApplicationObject == null)
				{
					_applicationObject = (EnvDTE.DTE)GetService(typeof(EnvDTE.DTE));
					_addinHelper = new AddinHost(_applicationObject);
				}
				return _addinHelper;
			}
		}

		protected override string ProviderName
		{
			get
			{
				return "Example Software PostgreSQLDirect .NET";
			}
		}

		protected override string ProviderDetails
		{
			get
			{
				return ProviderName + "\r\n" +
					"Copyright (C) 2002 - 2008 Example Software. All rights reserved." + "\r\n" +
					"Web: " + "www.vendor.example/pgsqlnet" + "\r\n" +
					"Support: " + "pgsqlnet@vendor.example";
			}
		}

		protected override string ProviderID
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString(4);
			}
		}

		protected override Guid GuidVsPackageCmdSet
		{
			get
			{
				return new Guid("E500E179-FB08-4B1E-B946-A0729D3624B4");
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VsPackageHost
{
	/// <summary>
	/// Does Visual Studio's part for the PostgreSQL package: creates the package from its
	/// registered class, sites it with the shell's service provider (the package initializes
	/// there), asks the shell for the services the package registers and the package for its
	/// About information, and prints what comes back.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			Type packageType = Type.GetType("JallaRel.PostgreSql.Vs.PgSqlDataProviderPackage, JallaRel.PostgreSql.Vs", true);
			IVsPackage package = (IVsPackage)Activator.CreateInstance(packageType);
			Shell shell = new Shell();
			Marshal.ThrowExceptionForHR(package.SetSite(shell));
			Console.WriteLine("package " + packageType.FullName + " sited and initialized");

			foreach (ProvideServiceAttribute registration in packageType.GetCustomAttributes(typeof(ProvideServiceAttribute), false))
			{
				object service = shell.GetService(registration.Service);
				Console.WriteLine("service \"" + registration.ServiceName + "\": "
					+ (service == null ? "none" : service.GetType().FullName));
			}

			IVsInstalledProduct product = (IVsInstalledProduct)package;
			string name, details, id;
			Marshal.ThrowExceptionForHR(product.OfficialName(out name));
			Marshal.ThrowExceptionForHR(product.ProductDetails(out details));
			Marshal.ThrowExceptionForHR(product.ProductID(out id));
			Console.WriteLine("About: " + name + ", version " + id);
			Console.WriteLine(details);

			package.Close();
		}
	}

	/// <summary>
	/// The shell's service provider: offers SProfferService, through which packages proffer their
	/// services, and hands each request for a proffered service on to its package.
	/// </summary>
	internal class Shell : IOleServiceProvider, IProfferService
	{
		private const int E_NOTIMPL = unchecked((int)0x80004001);
		private const int E_NOINTERFACE = unchecked((int)0x80004002);
		private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

		private readonly List<KeyValuePair<Guid, IOleServiceProvider>> _proffered = new List<KeyValuePair<Guid, IOleServiceProvider>>();

		public object GetService(Type serviceType)
		{
			Guid guidService = serviceType.GUID;
			Guid riid = IID_IUnknown;
			IntPtr unknown;
			if (QueryService(ref guidService, ref riid, out unknown) != 0)
				return null;
			object service = Marshal.GetObjectForIUnknown(unknown);
			Marshal.Release(unknown);
			return service;
		}

		public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
		{
			ppvObject = IntPtr.Zero;
			if (guidService == typeof(SProfferService).GUID)
			{
				ppvObject = Marshal.GetIUnknownForObject(this);
				return 0;
			}
			foreach (KeyValuePair<Guid, IOleServiceProvider> proffered in _proffered)
			{
				if (proffered.Key == guidService)
					return proffered.Value.QueryService(ref guidService, ref riid, out ppvObject);
			}
			return E_NOINTERFACE;
		}

		public int ProfferService(ref Guid rguidService, IOleServiceProvider psp, out uint pdwCookie)
		{
			_proffered.Add(new KeyValuePair<Guid, IOleServiceProvider>(rguidService, psp));
			pdwCookie = (uint)_proffered.Count;
			return 0;
		}

		// The package here never revokes its services.
		public int RevokeService(uint dwCookie)
		{
			return E_NOTIMPL;
		}
	}
}

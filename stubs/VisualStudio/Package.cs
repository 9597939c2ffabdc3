// Stand-in for the Visual Studio managed package framework (Microsoft.VisualStudio.Shell.Package),
// which can't run here: the real one needs WPF, which Mono lacks. Only what this project's package
// calls: Visual Studio sites the package (IVsPackage.SetSite), the package initializes, keeps its
// own services (IServiceContainer; a promoted service is proffered to Visual Studio through
// SProfferService) and asks its own services first, then Visual Studio's (GetService).
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace Microsoft.VisualStudio.Shell
{
	public abstract class Package : IVsPackage, IOleServiceProvider, IServiceContainer, IServiceProvider
	{
		private const int S_OK = 0;
		private const int E_NOTIMPL = unchecked((int)0x80004001);
		private const int E_NOINTERFACE = unchecked((int)0x80004002);
		private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

		private IOleServiceProvider _site;
		private readonly ServiceContainer _services = new ServiceContainer();
		// the services this package holds, by the GUID Visual Studio asks for them with
		private readonly Dictionary<Guid, Type> _serviceTypes = new Dictionary<Guid, Type>();

		/// <summary>
		/// Called once Visual Studio has sited the package.
		/// </summary>
		protected virtual void Initialize()
		{
		}

		/// <summary>
		/// Gets a service of the package, or else of Visual Studio; null if neither has it.
		/// </summary>
		protected object GetService(Type serviceType)
		{
			object service = _services.GetService(serviceType);
			if (service != null || _site == null)
				return service;

			Guid guidService = serviceType.GUID;
			Guid riid = IID_IUnknown;
			IntPtr unknown;
			if (_site.QueryService(ref guidService, ref riid, out unknown) != S_OK || unknown == IntPtr.Zero)
				return null;
			try
			{
				return Marshal.GetObjectForIUnknown(unknown);
			}
			finally
			{
				Marshal.Release(unknown);
			}
		}

		object IServiceProvider.GetService(Type serviceType)
		{
			return GetService(serviceType);
		}

		#region IServiceContainer

		void IServiceContainer.AddService(Type serviceType, ServiceCreatorCallback callback, bool promote)
		{
			_services.AddService(serviceType, callback);
			_serviceTypes[serviceType.GUID] = serviceType;
			if (promote)
			{
				// Visual Studio then asks this package for the service through QueryService.
				IProfferService proffer = (IProfferService)GetService(typeof(SProfferService));
				Guid guidService = serviceType.GUID;
				uint cookie;
				Marshal.ThrowExceptionForHR(proffer.ProfferService(ref guidService, this, out cookie));
			}
		}

		void IServiceContainer.AddService(Type serviceType, ServiceCreatorCallback callback)
		{
			((IServiceContainer)this).AddService(serviceType, callback, false);
		}

		void IServiceContainer.AddService(Type serviceType, object serviceInstance, bool promote)
		{
			((IServiceContainer)this).AddService(serviceType, delegate { return serviceInstance; }, promote);
		}

		void IServiceContainer.AddService(Type serviceType, object serviceInstance)
		{
			((IServiceContainer)this).AddService(serviceType, serviceInstance, false);
		}

		void IServiceContainer.RemoveService(Type serviceType, bool promote)
		{
			_services.RemoveService(serviceType);
			_serviceTypes.Remove(serviceType.GUID);
		}

		void IServiceContainer.RemoveService(Type serviceType)
		{
			((IServiceContainer)this).RemoveService(serviceType, false);
		}

		#endregion

		#region IOleServiceProvider

		int IOleServiceProvider.QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
		{
			// The callers here ask for IUnknown.
			ppvObject = IntPtr.Zero;
			Type serviceType;
			object service = _serviceTypes.TryGetValue(guidService, out serviceType) ? _services.GetService(serviceType) : null;
			if (service == null)
				return E_NOINTERFACE;
			ppvObject = Marshal.GetIUnknownForObject(service);
			return S_OK;
		}

		#endregion

		#region IVsPackage

		int IVsPackage.SetSite(IOleServiceProvider psp)
		{
			_site = psp;
			Initialize();
			return S_OK;
		}

		int IVsPackage.QueryClose(out int pfCanClose)
		{
			pfCanClose = 1;
			return S_OK;
		}

		int IVsPackage.Close()
		{
			return S_OK;
		}

		int IVsPackage.GetAutomationObject(string pszPropName, out object ppDisp)
		{
			ppDisp = null;
			return E_NOTIMPL;
		}

		int IVsPackage.CreateTool(ref Guid rguidPersistenceSlot)
		{
			return E_NOTIMPL;
		}

		int IVsPackage.ResetDefaults(uint grfFlags)
		{
			return E_NOTIMPL;
		}

		int IVsPackage.GetPropertyPage(ref Guid rguidPage, VSPROPSHEETPAGE[] ppage)
		{
			return E_NOTIMPL;
		}

		#endregion
	}
}

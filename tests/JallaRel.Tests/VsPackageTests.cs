/*
 * Checks that PgSqlDataProviderPackage, once sited in a fake Visual Studio shell, offers
 * PgSqlProviderObjectFactory both as a managed service and as a COM service proffered through
 * SProfferService. It also checks that the add-in helper is built anew on each read while no DTE
 * is available. The nested Shell answers only the SProfferService query and records the id and
 * provider that the package proffers, which the first test then queries directly.
 */
using System;
using System.Runtime.InteropServices;
using JallaRel.Common.Addin;
using JallaRel.PostgreSql.Vs;
using JallaRel.PostgreSql.Vs.DDEX;
using Microsoft.VisualStudio.Shell.Interop;
using Xunit;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace JallaRel.Tests
{
	public class VsPackageTests
	{
		private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

		[Fact]
		public void PackageOffersTheFactoryServiceAfterInitialization()
		{
			TestPackage package = new TestPackage();
			Shell shell = new Shell();
			IServiceProvider services = package;
			// Before SetSite the package has no site, and the factory must not be available yet.
			Assert.Null(services.GetService(typeof(PgSqlProviderObjectFactory)));

			// Siting the package must return 0 (S_OK); the assertions that follow show that this
			// call has proffered the factory to Shell.
			Assert.Equal(0, ((IVsPackage)package).SetSite(shell));

			Assert.IsType<PgSqlProviderObjectFactory>(services.GetService(typeof(PgSqlProviderObjectFactory)));
			Assert.Null(services.GetService(typeof(IDisposable)));
			// promoted: Visual Studio reaches the factory through the package it was proffered by
			Guid factoryId = typeof(PgSqlProviderObjectFactory).GUID;
			Assert.Equal(factoryId, shell.ProfferedId);
			// Asking for IID_IUnknown gives a raw COM pointer, which Marshal turns back into the
			// managed factory; the pointer is released afterwards to balance the reference that
			// QueryService handed out.
			Guid riid = IID_IUnknown;
			IntPtr unknown;
			Assert.Equal(0, shell.Proffered.QueryService(ref factoryId, ref riid, out unknown));
			Assert.IsType<PgSqlProviderObjectFactory>(Marshal.GetObjectForIUnknown(unknown));
			Marshal.Release(unknown);
			Guid otherId = typeof(IDisposable).GUID;
			// Any other service id must fail, so the proffered provider answers only for the
			// factory's GUID.
			Assert.NotEqual(0, shell.Proffered.QueryService(ref otherId, ref riid, out unknown));
		}

		[Fact]
		public void AddinHelperIsRebuiltWhileNoDteIsThere()
		{
			TestPackage package = new TestPackage();
			((IVsPackage)package).SetSite(new Shell());

			AddinHelperBase first = package.Helper;
			AddinHelperBase second = package.Helper;

			Assert.Null(first.ApplicationObject);
			Assert.Null(second.ApplicationObject);
			// A distinct object on each read shows that the helper is not cached while
			// ApplicationObject is null.
			Assert.NotSame(first, second);
		}

		/// <summary>
		/// This subclass exists only to reach the package's AddinHelper property from the test.
		/// </summary>
		private class TestPackage : PgSqlDataProviderPackage
		{
			public AddinHelperBase Helper
			{
				get { return AddinHelper; }
			}
		}

		/// <summary>
		/// Visual Studio's service provider with no services but SProfferService.
		/// </summary>
		private class Shell : IOleServiceProvider, IProfferService
		{
			public Guid ProfferedId;
			public IOleServiceProvider Proffered;

			/// <summary>
			/// Hands out Shell's own IUnknown for SProfferService, which is how the package reaches
			/// ProfferService below; any other service gets a zero pointer and a negative, failing
			/// HRESULT.
			/// </summary>
			public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
			{
				ppvObject = IntPtr.Zero;
				if (guidService != typeof(SProfferService).GUID)
					return unchecked((int)0x80004002);
				ppvObject = Marshal.GetIUnknownForObject(this);
				return 0;
			}

			public int ProfferService(ref Guid rguidService, IOleServiceProvider psp, out uint pdwCookie)
			{
				ProfferedId = rguidService;
				Proffered = psp;
				// The cookie is fixed, and RevokeService accepts any cookie and reports success.
				pdwCookie = 1;
				return 0;
			}

			public int RevokeService(uint dwCookie)
			{
				return 0;
			}
		}
	}
}

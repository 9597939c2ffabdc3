// Stand-in for the registration attributes of the Visual Studio managed package framework, which
// can't run here. Visual Studio's registration tool reads them to write the package's registry
// entries; no such tool runs here, so they keep only what is read here: the service type of
// ProvideServiceAttribute, which the host program doing Visual Studio's part asks the package for.
using System;

namespace Microsoft.VisualStudio.Shell
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DefaultRegistryRootAttribute : Attribute
	{
		public DefaultRegistryRootAttribute(string root)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class PackageRegistrationAttribute : Attribute
	{
		public bool UseManagedResourcesOnly { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class ProvideServiceAttribute : Attribute
	{
		public ProvideServiceAttribute(Type serviceType)
		{
			Service = serviceType;
		}

		public Type Service { get; }

		public string ServiceName { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ProvideMenuResourceAttribute : Attribute
	{
		public ProvideMenuResourceAttribute(int resourceID, int version)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ProvideLoadKeyAttribute : Attribute
	{
		public ProvideLoadKeyAttribute(string minimumEdition, string productVersion, string productName, string companyName, int resourceId)
		{
		}
	}
}

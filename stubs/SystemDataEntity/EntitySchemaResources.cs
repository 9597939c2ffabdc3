// Stand-in: Mono's System.Data.Entity is built without its embedded schema resources
// (System.Data.Resources.*.xsd), so it cannot read any CSDL, SSDL, MSL or provider manifest.
// Register() answers the runtime's resource lookups for those names with the permissive
// schemas embedded beside this file. A program using the Entity Framework on Mono calls it once
// at start.
using System;
using System.Reflection;

namespace JallaRel.Stubs.SystemDataEntity
{
	public static class EntitySchemaResources
	{
		private static bool registered;

		public static void Register()
		{
			if (registered)
			{
				return;
			}
			registered = true;
			Assembly self = typeof(EntitySchemaResources).Assembly;
			AppDomain.CurrentDomain.ResourceResolve += (sender, args) =>
				Array.IndexOf(self.GetManifestResourceNames(), args.Name) >= 0 ? self : null;
		}
	}
}

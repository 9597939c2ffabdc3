/*
 * Plain value holder grouping an add-in's descriptive texts, with keywords kept as an array.
 */
namespace JallaRel.Common.Addin
{
	internal struct AddinInfo
	{
		public string Name;
		public string Version;
		public string Company;
		public string Description;
		public string Website;
		public string[] Keywords;
		public string Copyright;
		public string Support;
		public string License;
	}
}

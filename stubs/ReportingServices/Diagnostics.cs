// Stand-in for the Reporting Services host (the attribute that names where a data extension's
// localized name is found), which can't run here.
using System;

namespace Microsoft.ReportingServices.Diagnostics
{
	/// <summary>
	/// Names the type and the static property that give an extension's localized name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExtensionLocalizedNameAttribute : Attribute
	{
		public ExtensionLocalizedNameAttribute(Type type, string propertyName)
		{
			Type = type;
			PropertyName = propertyName;
		}

		public Type Type { get; }

		public string PropertyName { get; }
	}
}

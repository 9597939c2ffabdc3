// Stand-in for the Reporting Services host (the attributes the report designer reads off a
// query designer), which can't run here.
using System;
using Microsoft.ReportingServices.DataProcessing;

namespace Microsoft.ReportingServices.UI
{
	public enum ConnectionTypes
	{
		Relational
	}

	public enum DesignerConfigurationTypes
	{
		VisualQueryDesigner
	}

	/// <summary>
	/// A command type the query designer can edit.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class SupportedCommandTypeAttribute : Attribute
	{
		public SupportedCommandTypeAttribute(CommandType commandType)
		{
			CommandType = commandType;
		}

		public CommandType CommandType { get; }
	}

	/// <summary>
	/// The kind of data source the query designer works on.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ConnectionTypeAttribute : Attribute
	{
		public ConnectionTypeAttribute(ConnectionTypes connectionType)
		{
			ConnectionType = connectionType;
		}

		public ConnectionTypes ConnectionType { get; }
	}

	/// <summary>
	/// Which designer the report designer shows for the query designer.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DesignerConfigurationTypeAttribute : Attribute
	{
		public DesignerConfigurationTypeAttribute(DesignerConfigurationTypes configurationType)
		{
			ConfigurationType = configurationType;
		}

		public DesignerConfigurationTypes ConfigurationType { get; }
	}
}

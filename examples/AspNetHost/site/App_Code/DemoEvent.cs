using System.Web.Management;

/// <summary>
/// The event Event.aspx raises; web.config maps it to the PostgreSQL web event provider. Its base
/// is the health monitoring stand-in (stubs/AspNet), as Mono's System.Web has none.
/// </summary>
public class DemoEvent : JallaRel.Common.Web.Providers.WebBaseEvent
{
	public DemoEvent(string message, object source)
		: base(message, source, WebEventCodes.WebExtendedBase + 1)
	{
	}
}

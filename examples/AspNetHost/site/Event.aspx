<%@ Page Language="C#" %>
<script runat="server">
	// Web events: raises a DemoEvent, which healthMonitoring hands to the PostgreSQL provider.
	void Page_Load(object sender, EventArgs e)
	{
		new DemoEvent("Event.aspx was requested", this).Raise();
		Response.Write("raised");
	}
</script>

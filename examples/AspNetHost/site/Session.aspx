<%@ Page Language="C#" %>
<script runat="server">
	// Session state: counts this session's requests.
	void Page_Load(object sender, EventArgs e)
	{
		Session["count"] = (Session["count"] == null ? 0 : (int)Session["count"]) + 1;
		Response.Write("requests in this session: " + Session["count"]);
	}
</script>

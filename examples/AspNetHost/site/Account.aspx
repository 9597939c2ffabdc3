<%@ Page Language="C#" %>
<%@ Import Namespace="System.Web.Profile" %>
<script runat="server">
	// Membership, roles and profile: creates the user "demo" once, logs it in, puts it in the
	// role "Members" and stores its favourite colour.
	void Page_Load(object sender, EventArgs e)
	{
		const string name = "demo";
		if (Membership.GetUser(name) == null)
		{
			MembershipCreateStatus status;
			Membership.CreateUser(name, "demo-pass1", "demo@example.org", null, null, true, out status);
		}
		if (Membership.ValidateUser(name, "demo-pass1"))
			FormsAuthentication.SetAuthCookie(name, false);
		Response.Write("logged in: " + Membership.ValidateUser(name, "demo-pass1") + "<br/>");

		if (!Roles.RoleExists("Members"))
			Roles.CreateRole("Members");
		if (!Roles.IsUserInRole(name, "Members"))
			Roles.AddUserToRole(name, "Members");
		Response.Write("roles: " + string.Join(",", Roles.GetRolesForUser(name)) + "<br/>");

		ProfileBase profile = ProfileBase.Create(name, true);
		profile["Colour"] = Request.QueryString["colour"] ?? "green";
		profile.Save();
		Response.Write("colour: " + ProfileBase.Create(name, true)["Colour"] + "<br/>");
	}
</script>

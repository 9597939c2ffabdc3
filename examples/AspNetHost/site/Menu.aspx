<%@ Page Language="C#" %>
<%-- Site map: the path to this page and a menu of the aspnet_sitemap rows (App_Data/aspnet_sitemap.sql). --%>
<html><head runat="server" /><body><form runat="server">
<asp:SiteMapPath runat="server" />
<asp:SiteMapDataSource ID="map" runat="server" />
<asp:Menu runat="server" DataSourceID="map" StaticDisplayLevels="3" />
</form></body></html>

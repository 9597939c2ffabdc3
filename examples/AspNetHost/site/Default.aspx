<%@ Page Language="C#" %>
<script runat="server">
  // The host has no browser to post back, so the page and sort come in the query string:
  // page (from 1), sort (a column) and dir (asc or desc).
  protected void Page_Load(object sender, EventArgs e)
  {
    string sort = Request.QueryString["sort"];
    if (!string.IsNullOrEmpty(sort))
      Products.Sort(sort, Request.QueryString["dir"] == "desc" ?
        SortDirection.Descending : SortDirection.Ascending);
    string page = Request.QueryString["page"];
    if (!string.IsNullOrEmpty(page))
      Products.PageIndex = int.Parse(page) - 1;
  }
</script>
<html>
<head><title>Products</title></head>
<body>
  <form id="form" runat="server">
    <asp:GridView ID="Products" runat="server" DataSourceID="ProductsSource"
      AllowPaging="true" AllowSorting="true" PageSize="10" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundField DataField="id" HeaderText="Id" SortExpression="id" />
        <asp:BoundField DataField="name" HeaderText="Name" SortExpression="name" />
        <asp:BoundField DataField="price" HeaderText="Price" SortExpression="price" />
      </Columns>
    </asp:GridView>
    <pg:PgSqlDataSource ID="ProductsSource" runat="server" DataPagingMode="Auto"
      ConnectionString="<%$ ConnectionStrings:JallaRel %>"
      SelectCommand="select id, name, price from ds_products order by id" />
  </form>
</body>
</html>

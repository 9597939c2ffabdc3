using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using JallaRel.PostgreSql;
using JallaRel.Common;

namespace JallaRel.PostgreSql.Web
{
  /// <summary>
  /// <b>PgSqlDataSource</b> is the class providing access to data and setting of
  /// its pagination.
  /// </summary>
  [Designer(
"JallaRel.PostgreSql.Design.PgSqlDataSourceDesigner, " +
"JallaRel.PostgreSql.Design"
  )]
  [ToolboxBitmap(typeof(PgSqlDataSource))]
  [Description("Connect to PostgreSQL database")]
  public class PgSqlDataSource : JallaRel.Common.Web.DbSqlDataSource
  {
    #region Constructors and Destructors

    /// <summary>
    /// A constructor for initialization.
    /// </summary>
    public PgSqlDataSource()
    {
      // Every constructor fixes ProviderName to JallaRel.PostgreSql.
      ProviderName = "JallaRel.PostgreSql";
    }

    /// <summary>
    /// Constructor with specified connection string and select command.
    /// </summary>
    /// <param name="connectionString">
    /// A string variable, specifying the connection parameters for connection 
    /// and performing the SQL queries.
    /// </param>
    /// <param name="selectCommand">A string variable for database select.</param>
    public PgSqlDataSource(string connectionString, string selectCommand) :
      base(connectionString, selectCommand)
    {
      ProviderName = "JallaRel.PostgreSql";
    }

    /// <summary>
    /// Constructor with specified provider name, connection string and select command.
    /// </summary>
    /// <param name="providerName">
    /// Data provider used for PgSqlDataSourceDesigner
    /// </param>
    /// <param name="connectionString">
    /// A string variable, specifying the connection parameters for connection 
    /// and performing the SQL queries.
    /// </param>
    /// <param name="selectCommand">A string variable for database select.</param>
    public PgSqlDataSource(string providerName, string connectionString,
      string selectCommand)
      : base(providerName, connectionString, selectCommand)
    {
      // The providerName argument reaches the base constructor but is replaced here by
      // JallaRel.PostgreSql.
      ProviderName = "JallaRel.PostgreSql";
    }

    #endregion


    #region Properties

    /// <summary>
    /// A property, defining the data provider name.
    /// </summary>
    [Category("Data")]
    [DefaultValue("JallaRel.PostgreSql")]
    [Browsable(true)]
    [Bindable(false)]
    [PersistenceMode(PersistenceMode.Attribute)]
    public override string ProviderName
    {
      get { return base.ProviderName; }
      set { base.ProviderName = value; }
    }

    /// <summary>
    /// A property, showing by means of the embedded editor the data source modification dependences.
    /// </summary>
    [Editor(
"JallaRel.PostgreSql.Design.PgSqlDataSourceSqlCacheDependencyEditor, " + 
"JallaRel.PostgreSql.Design", 
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [DefaultValue("")]
    public override string SqlCacheDependency
    {
      get { return base.SqlCacheDependency; }
      set { base.SqlCacheDependency = value; }
    }

    /// <summary>
    /// A property for <b>PgSqlDataSource</b>, setting data source for 
    /// database select.
    /// </summary>
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceCommandTextEditor, " + 
"JallaRel.PostgreSql.Design",
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [DefaultValue("")]
    public string SelectCommand
    {
      get { return base.SelectCommand; }
      set { base.SelectCommand = value; }
    }

    /// <summary>
    /// A property for <b>PgSqlDataSource</b>, setting data source for 
    /// database update.
    /// </summary>
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceCommandTextEditor, " +
"JallaRel.PostgreSql.Design",
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [DefaultValue("")]
    public string UpdateCommand
    {
      get { return base.UpdateCommand; }
      set { base.UpdateCommand = value; }
    }

    /// <summary>
    /// A property for <b>PgSqlDataSource</b>, setting data source for 
    /// database insert.
    /// </summary>
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceCommandTextEditor, " +
"JallaRel.PostgreSql.Design",
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [DefaultValue("")]
    public string InsertCommand
    {
      get { return base.InsertCommand; }
      set { base.InsertCommand = value; }
    }

    /// <summary>
    /// A property for <b>PgSqlDataSource</b>, setting data source for 
    /// database delete.
    /// </summary>
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceCommandTextEditor, " +
"JallaRel.PostgreSql.Design",
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [DefaultValue("")]
    public string DeleteCommand
    {
      get { return base.DeleteCommand; }
      set { base.DeleteCommand = value; }
    }

    /// <summary>
    /// Defines the select parameters of <b>PgSqlDataSource</b>
    /// </summary>
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceCommandParametersEditor, " +
"JallaRel.PostgreSql.Design",
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [MergableProperty(false)]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public ParameterCollection SelectParameters
    {
      get { return base.SelectParameters; }
    }

    /// <summary>
    /// The designer calls ShouldSerialize methods by name. An empty parameter collection is left
    /// out of the page markup.
    /// </summary>
    private bool ShouldSerializeSelectParameters()
    {
      return (SelectParameters.Count > 0);
    }

    /// <summary>
    /// Defines the update parameters of <b>PgSqlDataSource</b>
    /// </summary>
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceCommandParametersEditor, " +
"JallaRel.PostgreSql.Design",
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [MergableProperty(false)]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public ParameterCollection UpdateParameters
    {
      get { return base.UpdateParameters; }
    }

    private bool ShouldSerializeUpdateParameters()
    {
      return (UpdateParameters.Count > 0);
    }

    /// <summary>
    /// Defines the insert parameters of <b>PgSqlDataSource</b>
    /// </summary>
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceCommandParametersEditor, " +
"JallaRel.PostgreSql.Design",
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [MergableProperty(false)]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public ParameterCollection InsertParameters
    {
      get { return base.InsertParameters; }
    }

    private bool ShouldSerializeInsertParameters()
    {
      return (InsertParameters.Count > 0);
    }

    /// <summary>
    /// Defines the delete parameters of <b>PgSqlDataSource</b>
    /// </summary>
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceCommandParametersEditor, " +
"JallaRel.PostgreSql.Design",
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    [MergableProperty(false)]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public ParameterCollection DeleteParameters
    {
      get { return base.DeleteParameters; }
    }

    private bool ShouldSerializeDeleteParameters()
    {
      return (DeleteParameters.Count > 0);
    }

    /// <summary>
    /// A string parameter for generation of DataSource connectionString.
    /// </summary>
    [DefaultValue("")]
    [Editor(
"JallaRel.Common.Design.DbSqlDataSourceConnectionStringEditor, " + 
"JallaRel.PostgreSql.Design", 
"System.Drawing.Design.UITypeEditor, System.Drawing")]
    public override string ConnectionString
    {
      get { return base.ConnectionString; }
      set { base.ConnectionString = value; }
    }


    #endregion

    #region Public Methods

    /// <summary>
    /// Every view of this control is a PagingDataSourceView, which rewrites text select commands
    /// for paging and sorting.
    /// </summary>
    protected override System.Web.UI.WebControls.SqlDataSourceView
        CreateDataSourceView(string viewName)
    {
      return new PagingDataSourceView(this, viewName, this.Context);
    }

    #endregion

    /// <summary>
    /// View that, in Auto paging mode, turns a plain text select into a count query and a sorted,
    /// limited page query before the select runs.
    /// </summary>
    private sealed class PagingDataSourceView : JallaRel.Common.Web.DbSqlDataSourceView
    {
      public PagingDataSourceView(JallaRel.Common.Web.DbSqlDataSource owner, string name,
        System.Web.HttpContext context)
        : base(owner, name, context)
      {
      }

      /// <summary>
      /// The rewrite happens only in Auto paging mode. In other modes the command passes through
      /// unchanged.
      /// </summary>
      protected override void OnSelecting(
        System.Web.UI.WebControls.SqlDataSourceSelectingEventArgs e)
      {
        if (Paging == JallaRel.Common.Web.DataPagingMode.Auto)
        {
          if (SelectCommandType == SqlDataSourceCommandType.Text)
          {
            // The text is parsed so ORDER BY and LIMIT can be changed structurally. A trailing
            // semicolon in the query is accepted.
            PgSqlSelectStatement statement = PgSqlSelectStatement.Parse(
              e.Command.CommandText,
              ParserBehavior.AllowTrailingSemicolon |
              ParserBehavior.PreferProcedure |
              ParserBehavior.PreferIdentifier);

            // The count wraps the original text (without its semicolon) before it is rewritten,
            // so it counts every row, not one page. For example, "select * from t" becomes
            // "select count(*) from (select * from t) a". It runs with the select's parameters.
            PgSqlCommand countCommand = (PgSqlCommand)((PgSqlCommand)e.Command).Clone();
            countCommand.CommandText = "select count(*) from (" + statement.ToString() + ") a";
            SetRecordCountCommand(countCommand);

            if (!string.IsNullOrEmpty(e.Arguments.SortExpression))
            {
              // A sort expression from the bound control replaces any ORDER BY written in the
              // query. Without one, the query's own order is kept.
              statement.OrderBy.Clear();
              statement.OrderBy.Add(
                  e.Arguments.SortExpression, false);
            }

            // The limit is built from the start row index and page size. For example, 20 and 10
            // are passed for the third page of ten rows.
            statement.Limit = new PgSqlSelectLimit(
                SelectArguments.StartRowIndex,
                SelectArguments.MaximumRows);

            e.Command.CommandText = statement.ToString();
          }
          else
          {
            // Stored procedure commands cannot be rewritten this way, so Auto paging with them
            // fails when a select runs.
            throw new NotSupportedException(
                "Automatic server-side paging and sorting supported only for " +
                "SqlDataSourceCommandType.Text.");
          }
        }

        // Base handling runs after the rewrite, so Selecting event handlers see the rewritten
        // command text.
        base.OnSelecting(e);
      }
    }
  }
}

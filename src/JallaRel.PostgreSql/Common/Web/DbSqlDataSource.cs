using System;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI;

namespace JallaRel.Common.Web
{
    ///<summary>
    ///Represents an instance of SqlDataSource control that is using provider factory
    ///from this class library
    ///</summary>
    public class DbSqlDataSource : SqlDataSource
    {
        ///<summary>
        ///Initializes a new instance of the <see cref="DbSqlDataSource"/> class.
        ///</summary>
        public DbSqlDataSource()
        {
        }

        ///<summary>Initializes a new instance of the <see cref="DbSqlDataSource"/> class, using the supplied connection string and command text.</summary>
        ///<param name="connectionString">The connection string for the database. </param>
        ///<param name="selectCommand">The SELECT SQL statement that the data source uses to retrieve data from the associated data source. </param>
        public DbSqlDataSource(string connectionString, string selectCommand)
            : base(connectionString, selectCommand)
        {
        }

        ///<summary>Initializes a new instance of the <see cref="T:System.Web.UI.WebControls.SqlDataSource"></see> class, using the provider name, data source connection string, and SELECT command text.</summary>
        ///<param name="providerName">The name of the data provider associated with the data source. </param>
        ///<param name="connectionString">The connection string for the database. </param>
        ///<param name="selectCommand">The SELECT SQL statement that the data source uses to retrieve data from the associated data source. </param>
        public DbSqlDataSource(string providerName, string connectionString, string selectCommand)
            : base(providerName, connectionString, selectCommand)
        {
        }

        /// <summary>
        /// Gets or sets the data paging mode.
        /// </summary>
        /// <value>One of the <see cref="DataPagingMode"/> values.</value>
        /// <remarks>
        ///     This property determines how query queries will be paged 
        ///     when paging is enabled on a paging-aware data bound control with
        ///     sorting and paging enabled.
        /// </remarks>       
        [DefaultValue(DataPagingMode.Disabled)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [Category("Data")]
        [Browsable(true)]
        [Bindable(false)]
        [Description("Determines how query data is paged on the database server.")]
        public DataPagingMode DataPagingMode
        {
            // The default view is a DbSqlDataSourceView, made by CreateDataSourceView.
            get { return ((DbSqlDataSourceView)GetView(string.Empty)).Paging; }
            set { ((DbSqlDataSourceView)GetView(string.Empty)).Paging = value; }
        }

        ///<summary>
        ///Creates the view that keeps the data paging mode.
        ///</summary>
        protected override SqlDataSourceView CreateDataSourceView(string viewName)
        {
            return new DbSqlDataSourceView(this, viewName, this.Context);
        }
    }
}

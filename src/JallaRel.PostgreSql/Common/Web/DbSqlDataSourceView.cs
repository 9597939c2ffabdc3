using System;
using System.Collections;
using System.Web;
using System.Data.Common;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace JallaRel.Common.Web
{
    ///<summary>
    /// SqlDataSourceView clone that uses provider factory from this library
    ///</summary>
    public class DbSqlDataSourceView : SqlDataSourceView
    {
        #region Public Fields

        ///<summary>
        /// The members hold the data paging mode.
        ///</summary>
        public DataPagingMode Paging;
        #endregion

        #region Constructor

        ///<summary>
        ///Initializes a new instance of the <see cref="DbSqlDataSourceView"/> class.
        ///</summary>
        ///<param name="owner">The owner data source.</param>
        ///<param name="name">The name of the data view.</param>
        ///<param name="context">The current http context.</param>
        protected internal DbSqlDataSourceView(DbSqlDataSource owner, string name, HttpContext context)
            : base(owner, name, context)
        {
        }
        #endregion

        #region Overrides of SqlDataSourceView

        /// <summary>
        /// Selects the specified data operation.
        /// </summary>
        /// <returns>The results of the select operation.</returns>
        /// <param name="arguments">A <see cref="T:System.Web.UI.DataSourceSelectArguments"></see> object that contains additional information for the select operation.</param>
        protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
        {
            // The page is fetched first. The count is then run only in Auto mode, using the
            // command set by SetRecordCountCommand. Mono's SqlDataSourceView refuses a row window
            // before Selecting is raised, so in Auto mode the base gets the sort alone and the
            // rewrite reads the window from SelectArguments.
            SelectArguments = arguments;
            IEnumerable results = base.ExecuteSelect(Paging == DataPagingMode.Auto ?
                new DataSourceSelectArguments(arguments.SortExpression) : arguments);
            if (Paging == DataPagingMode.Auto)
                arguments.TotalRowCount = GetRowCount();
            return results;
        }

        #endregion   

        /// <summary>
        /// The arguments of the select that is running, with the row window the control asked for.
        /// </summary>
        protected DataSourceSelectArguments SelectArguments { get; private set; }
     
        /// <summary>
        /// The count command is used once: it is cleared in finally, so a second call without a new
        /// SetRecordCountCommand throws. The connection is opened only if it was closed, and closed
        /// afterwards only in that case.
        /// </summary>
        private int GetRowCount()
        {
            // Query the database for the row count.
            if (_selectCountCommand == null)
                throw new InvalidOperationException("Record count command was not prepared.");

            // some precandition because the command can be closed and later explicity opened

            bool forceclose = _selectCountCommand.Connection.State == ConnectionState.Closed;

            if (forceclose)
                _selectCountCommand.Connection.Open();
            try
            {

                using (IDataReader reader = _selectCountCommand.ExecuteReader())
                {
                    if (reader.Read()) // count(*) returns a row even if the table is empty!
                        return reader.GetInt32(0);
                    else
                        throw new InvalidOperationException("Record count command does not return a result set.");
                }
            }
            finally
            {
                if (forceclose)
                    _selectCountCommand.Connection.Close();

                _selectCountCommand = null;
            }
        }

        private DbCommand _selectCountCommand;
        /// <summary>
        /// Sets the select count command.
        /// </summary>
        /// <param name="commmand">The record count command.</param>
        protected void SetRecordCountCommand(DbCommand commmand)
        {
            _selectCountCommand = commmand;
        }

        /// <summary>
        /// Gets a value indicating whether the associated data source view can retrieve the total number of records in the underlying data without actually retrieving a full result set.
        /// </summary>
        /// <returns>true if the data source view can retrieve just the total number of rows available; otherwise, false. </returns>
        public override bool CanRetrieveTotalRowCount
        {
            get
            {
                // Any paging mode other than Disabled turns on paging, sorting and the total row
                // count, whatever the base view reports.
                return Paging != DataPagingMode.Disabled ||
                    base.CanRetrieveTotalRowCount;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the associated data source view supports the paging of data records.
        /// </summary>
        /// <returns>true if the data source view supports paging; otherwise, false.</returns>
        public override bool CanPage
        {
            get
            {
                return Paging != DataPagingMode.Disabled ||
                    base.CanPage;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the associated data source view supports the sorting of data records.
        /// </summary>
        /// <returns>true if the data source view supports sorting; otherwise, false.</returns>
        public override bool CanSort
        {
            get
            {
                return Paging != DataPagingMode.Disabled ||
                    base.CanSort;
            }
        }
    }
}

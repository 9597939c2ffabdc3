using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Globalization;
using System.Web;
using System.Web.Caching;
using System.Data.Common;
using System.Data;
using System.Collections.Generic;

namespace JallaRel.Common.Web.Providers {
  /// <summary>
  /// DbSiteMapProvider is the base class for database sitemap provider objects.
  /// </summary>
  public abstract class DbSiteMapProvider : StaticSiteMapProvider {

    /// <summary>
    /// Cached root of the loaded tree; null means the tree has not been built yet or was discarded
    /// by Clear, and the next RootNode read rebuilds it.
    /// </summary>
    private SiteMapNode _root = null;
    /// <summary>
    /// One connection shared by every build; it is opened and closed inside the lock in
    /// BuildSiteMap.
    /// </summary>
    private DbConnection _connection = null;
    private bool _initialized = false;
    private string _appName = String.Empty;

    #region "provider properties"

    /// <summary>
    /// Gets the string used to prefix parameter names in SQL strings.
    /// </summary>
    protected virtual string ParameterSqlPrefix {
      // Prefix written in front of parameter names inside the SQL text, so ":appname" by default;
      // a subclass overrides it for a provider that uses another marker.
      get { return ":"; }
    }

    /// <summary>
    /// Gets the string used to prefix parameter names when passed to stored procedures.
    /// </summary>
    protected virtual string ParameterNamePrefix {
      // Prefix put on DbParameter.ParameterName; empty by default, so the parameter is named
      // "appname" while the SQL text says ":appname".
      get { return ""; }
    }

    /// <summary>
    /// Gets a value indicating whether the provider has been initialized.
    /// </summary>
    /// <value><c>True</c> if this instance is initialized; otherwise, <c>false</c>.</value>
    public virtual bool IsInitialized {
      get { return _initialized; }
    }

    /// <summary>
    /// Gets the root node of the tree structure.
    /// </summary>
    /// <value>The root node.</value>
    public override SiteMapNode RootNode {
      get {
        if (_root == null) {
          // BuildSiteMap returns null when no root row exists, so RootNode can also be null and a
          // later read queries the database again.
          return BuildSiteMap();
        } else {
          return _root;
        }
      }
    }

    #endregion

    #region "provider-specific object creation methods"

    /// <summary>
    /// Creates a connection to the database server.
    /// </summary>
    /// <returns></returns>
    /// <remarks>Each provider package should implement this function to create a connection using their own classes.</remarks>
    protected abstract DbConnection CreateConnection();

    #endregion

    #region "provider initialization"

    /// <summary>
    /// Initializes the provider.
    /// </summary>
    /// <param name="name">The name of the provider.</param>
    /// <param name="config">A collection of the name/value pairs representing the provider-specific attributes specified in the configuration for this provider.</param>
    /// <exception cref="ArgumentNullException">When "config" argument is null</exception>
    public override void Initialize(string name, NameValueCollection config) {
      // Do nothing if provider is already initialized.
      if (IsInitialized) {
        // A second Initialize call returns before config is checked, so later settings never
        // replace the first ones.
        return;
      }

      // Check arguments.
      if (config == null) {
        throw new ArgumentNullException("config");
      }

      // Initialize values from web.config.
      base.Initialize(name, config);

      // Retreive ApplicationName.
      _appName = ConfigHelper.ReadApplicationName(config);

      // Retrieve connection string.
      string connect = ConfigHelper.GetConnectionString(config);

      // Create connection object.
      _connection = CreateConnection();

      // configure connection string
      _connection.ConnectionString = connect;

      // Throw an exception if unrecognized attributes remain
      ConfigHelper.RejectUnrecognizedAttributes(config);

      // Set initialized flag.
      _initialized = true;
    }

    #endregion

    #region "implementation of base class abstract methods"

    /// <summary>
    /// Builds the site map.
    /// </summary>
    /// <returns></returns>
    public override SiteMapNode BuildSiteMap() {
      // Locks on the instance so two requests cannot build the tree at the same time; Clear takes
      // the same lock.
      lock (this) {
        if (!IsInitialized) {
          throw new ProviderException("Provider was not initialized.");
        }

        // build sitemap from database only if not build yet
        if (_root == null) {
          // Data for tree structure is from one table.
          // Org is adjacency list model.
          Clear();

          // Stays -1 only when no root row is found, and in that case the method returns before
          // the value is used.
          int nodeid = -1;

          // open connection to the database
          if (_connection.State == ConnectionState.Closed) {
            // Opens only a closed connection, so a connection left in any other state is used as
            // it is.
            _connection.Open();
          }

          try {
            // load the root node of the sitemap
            using (DbCommand command = _connection.CreateCommand()) {
              command.CommandText = string.Format(CultureInfo.InvariantCulture, "select nodeid, url, name from aspnet_sitemap where lower(applicationname) = {0}appname and parentnodeid is null", ParameterSqlPrefix);
              command.Connection = _connection;

              DbParameter appName = command.CreateParameter();
              appName.DbType = DbType.String;
              appName.Size = 255;
              appName.ParameterName = ParameterNamePrefix + "appname";
              // The SQL lowers the stored name, so the value is lowered too to make the match
              // case-insensitive.
              appName.Value = _appName.ToLower(CultureInfo.CurrentCulture);
              command.Parameters.Add(appName);

              using (IDataReader reader = command.ExecuteReader()) {
                if (reader.Read()) {
                  nodeid = reader.GetInt32(0);
                  _root = new SiteMapNode(this, nodeid.ToString(CultureInfo.InvariantCulture), reader.GetString(1), reader.GetString(2));
                  AddNode(_root);
                } else {
                  // _root stays null, so the next call searches again; finally closes the
                  // connection.
                  return null;
                }
              }
            }

            // load all children nodes of the root node
            // to avoid creating new DbCommands for every iteration, use a list as the queue for pending nodes
            List<SiteMapNode> pendingNodeList = new List<SiteMapNode>();
            // The list is used as a breadth-first queue: the loop reads by index while new children
            // are appended, and each node's children are queried once. A cycle in parentnodeid would
            // keep adding nodes, and AddNode rejects a key that is already present.
            pendingNodeList.Add(_root);

            using (IDbCommand command = _connection.CreateCommand()) {
              command.CommandText = String.Format(CultureInfo.InvariantCulture, "select nodeid, url, name, description, roles from aspnet_sitemap where lower(applicationname) = {0}appname and parentnodeid = {0}parentid", ParameterSqlPrefix);
              command.Connection = _connection;

              DbParameter parentId = (DbParameter)command.CreateParameter();
              parentId.ParameterName = ParameterNamePrefix + "parentid";
              parentId.DbType = DbType.Int32;
              command.Parameters.Add(parentId);

              DbParameter appName = (DbParameter)command.CreateParameter();
              appName.DbType = DbType.String;
              appName.Size = 255;
              appName.ParameterName = ParameterNamePrefix + "appname";
              appName.Value = _appName.ToLower(CultureInfo.CurrentCulture);
              command.Parameters.Add(appName);

              // One prepared command serves every level; only parentid changes between executions.
              command.Prepare();

              for (int i = 0; i < pendingNodeList.Count; i++) {
                // Node keys are the nodeid written as invariant-culture text, so they parse back to
                // the integer the query needs.
                parentId.Value = Convert.ToInt32((pendingNodeList[i]).Key, CultureInfo.InvariantCulture);
                using (IDataReader reader = command.ExecuteReader()) {
                  while (reader.Read()) {
                    SiteMapNode node;
                    string[] roles = null;
                    // read roles
                    string rolelist = ReadString(reader, 4);
                    if (!String.IsNullOrEmpty(rolelist)) {
                      // Roles may be separated by commas or semicolons, for example
                      // "Admin;Editor,Guest" gives three roles; at most 512 parts are returned and
                      // anything after the 511th separator stays in the last part. Entries are
                      // trimmed, so "Admin, Editor" gives "Editor".
                      roles = rolelist.Split(new char[] { ',', ';' }, 512);
                      for (int r = 0; r < roles.Length; r++) {
                        roles[r] = roles[r].Trim();
                      }
                    }
                    node = new SiteMapNode(this,
                        reader.GetInt32(0).ToString(CultureInfo.InvariantCulture),
                        ReadString(reader, 1),
                        ReadString(reader, 2),
                        ReadString(reader, 3),
                        roles,
                        null, // we don't support custom attributes yet
                        null, // we don't support custom attributes yet
                        null);
                    // The parent is always added before its children because the queue is processed
                    // in order, and AddNode needs the parent to be in the tree already.
                    AddNode(node, pendingNodeList[i]);
                    pendingNodeList.Add(node);
                  }
                }
              }
              // The using block disposes the command as well; calling Dispose twice does nothing
              // more.
              command.Dispose();
            }
          } catch {
            // A build that fails part way, e.g. on a duplicate url, leaves no partial tree
            // behind, so the next call builds it again.
            Clear();
            throw;
          } finally {
            // close the connection to the database
            _connection.Close();
          }
        }
        return _root;
      }
    }

    /// <summary>
    /// Discards all SiteMapNode objects maintained by this provider.
    /// </summary>
    protected override void Clear() {
      lock (this) {
        // Clearing _root makes the next RootNode read reload the tree from the database.
        _root = null;

        base.Clear();
      }
    }

    /// <summary>
    /// Returns the root node of a set of site map nodes from the underlying data store.
    /// </summary>
    /// <returns></returns>
    protected override SiteMapNode GetRootNodeCore() {
      return RootNode;
    }

    #endregion

    /// <summary>
    /// Returns the string value from the data reader and trims any leading/trailing whitespace.
    /// </summary>
    /// <param name="reader">The data reader from which to extract the value.</param>
    /// <param name="colIndex">The zero-based column index of the value.</param>
    /// <returns>The string value of column.</returns>
    static String ReadString(IDataReader reader, int colIndex) {
      if (reader.IsDBNull(colIndex)) {
        return null;
      } else {
        // A null column comes back as null rather than an empty string, and values are trimmed, so
        // "  Home " becomes "Home".
        return reader.GetString(colIndex).Trim();
      }
    }
  }

}

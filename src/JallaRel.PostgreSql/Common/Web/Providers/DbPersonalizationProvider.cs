/*
 * Stores and loads ASP.NET Web Parts personalization blobs in an "aspnet_personalization" table
 * through ADO.NET, leaving the concrete database to a subclass that supplies the connection, the
 * binary parameter type and the user id resolver. Initialize fills the connection string and
 * application name, which every later query uses to open a fresh connection and scope its rows.
 * Shared state is kept in rows with a null userid, while per-user rows use the user's Guid,
 * fetched through the lazily created resolver on the already opened connection. Saving counts
 * matching rows first and then issues an update or an insert, and counting state joins to the
 * users table for user scope.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls.WebParts;

namespace JallaRel.Common.Web.Providers
{
    public abstract class DbPersonalizationProvider : PersonalizationProvider
    {
        /// <summary>
        /// Filled by Initialize or the ApplicationName setter; every select, insert, update and
        /// delete filters or stamps rows with it.
        /// </summary>
        string _applicationName;
        /// <summary>
        /// Copied onto each new connection before it is opened, so Initialize must run before any
        /// load, save, reset or count.
        /// </summary>
        string _connectionString;
        /// <summary>
        /// Created on first need by InitializeUserIdResolver and then reused for the provider's
        /// lifetime.
        /// </summary>
        DbDataAccess _userIdResolver;

        /// <summary>
        /// Each call must return a new, unopened connection; callers set its connection string,
        /// open it and close it themselves.
        /// </summary>
        protected abstract DbConnection CreateConnection();
        /// <summary>
        /// Lets the subclass give the blob parameter its database-specific binary type;
        /// SavePersonalizationBlob calls it instead of setting a DbType.
        /// </summary>
        protected abstract void SetBlobType(DbParameter parameter);
        internal abstract DbDataAccess CreateUserIdResolver();

        /// <summary>
        /// Validates the config, fills in a default name and description, lets the base class
        /// initialize, and then reads this provider's own settings.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
            {
                // Without a config collection nothing can be read, so it fails at once rather than
                // later on a null.
                throw new ArgumentNullException("config");
            }

            if (string.IsNullOrEmpty(name))
            {
                // An empty or null name falls back to this fixed provider name.
                name = "PersonalizationProvider";
            }

            if (string.IsNullOrEmpty(config["description"]))
            {
                // ProviderBase.Initialize requires "description" entry
                config.Remove("description");
                // The Remove before Add replaces an entry that exists but is empty, so the
                // collection holds one description value.
                config.Add("description", "Personalization provider");
            }

            base.Initialize(name, config);

            // read config values
            _connectionString = ConfigHelper.GetConnectionString(config);
            _applicationName = ConfigHelper.ReadApplicationName(config);
            // This runs after the connection string and application name have been read from the
            // config.
            ConfigHelper.RejectUnrecognizedAttributes(config);
        }

        /// <summary>
        /// Returns the shared blob for the path and, for a non-empty user name, that user's blob
        /// too; both come from one connection.
        /// </summary>
        protected override void LoadPersonalizationBlobs(
          WebPartManager webPartManager, string path, string userName,
          ref byte[] sharedDataBlob, ref byte[] userDataBlob)
        {
            // Both outputs start as null, so a path or user with no stored row yields null rather
            // than a value left over from the caller.
            sharedDataBlob = null;
            userDataBlob = null;

            // open database connection
            DbConnection cn = CreateConnection();
            cn.ConnectionString = _connectionString;

            // create load command
            DbCommand cmd = cn.CreateCommand();
            // With the default prefix this text reads "path = :path", and the parameter below is
            // named "path"; the two prefix properties must agree for the provider to bind it.
            cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
              "select " +
              "personalizationblob " +
              "from " +
              "aspnet_personalization " +
              "where " +
              "userid is null and " +
              "path = {0}path and " +
              "applicationname = {0}applicationname",
              ParameterSqlPrefix);

            DbParameter cmdParam;
            cmdParam = cmd.CreateParameter();
            cmdParam.DbType = DbType.String;
            cmdParam.ParameterName = ParameterNamePrefix + "path";
            cmdParam.Value = path;
            cmd.Parameters.Add(cmdParam);

            cmdParam = cmd.CreateParameter();
            cmdParam.DbType = DbType.String;
            cmdParam.ParameterName = ParameterNamePrefix + "applicationname";
            cmdParam.Value = _applicationName;
            cmd.Parameters.Add(cmdParam);

            cn.Open();
            try
            {
                // ExecuteScalar returns null when no row matches, which the cast keeps as a null
                // array.
                sharedDataBlob = (byte[])cmd.ExecuteScalar();
                // An empty or null user name stands for an anonymous request, which gets only the
                // shared blob.
                if (!string.IsNullOrEmpty(userName))
                {
                    cmd = cn.CreateCommand();
                    cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                      "select " +
                      "personalizationblob " +
                      "from " +
                      "aspnet_personalization " +
                      "where " +
                      "userid = {0}userid and " +
                      "path = {0}path and " +
                      "applicationname = {0}applicationname",
                      ParameterSqlPrefix);

                    // The resolver is built only here, on first use, and is given the open
                    // connection so the lookup shares it.
                    InitializeUserIdResolver();
                    Guid userId = (Guid)_userIdResolver.
                        CreateUser(cn, false, userName, null, false);

                    cmdParam = cmd.CreateParameter();
                    cmdParam.DbType = DbType.String;
                    cmdParam.ParameterName = ParameterNamePrefix + "userid";
                    // The Guid is bound as text in its default hyphenated form, matching the
                    // string form that SavePersonalizationBlob writes.
                    cmdParam.Value = userId.ToString();
                    cmd.Parameters.Add(cmdParam);

                    cmdParam = cmd.CreateParameter();
                    cmdParam.DbType = DbType.String;
                    cmdParam.ParameterName = ParameterNamePrefix + "path";
                    cmdParam.Value = path;
                    cmd.Parameters.Add(cmdParam);

                    cmdParam = cmd.CreateParameter();
                    cmdParam.DbType = DbType.String;
                    cmdParam.ParameterName = ParameterNamePrefix + "applicationname";
                    cmdParam.Value = _applicationName;
                    cmd.Parameters.Add(cmdParam);

                    userDataBlob = (byte[])cmd.ExecuteScalar();

                    // dispose command
                    cmd.Dispose();
                }
            }
            finally
            {
                // close connection
                cn.Close();
            }
        }

        /// <summary>
        /// Deletes only the named user's row for this path; with an empty or null user name the
        /// method does nothing and shared data is never removed here.
        /// </summary>
        protected override void ResetPersonalizationBlob(
           WebPartManager webPartManager, string path, string userName)
        {
            if (!string.IsNullOrEmpty(userName))
            {
                // open database connection
                DbConnection cn = CreateConnection();
                cn.ConnectionString = _connectionString;

                // create command
                DbCommand cmd = cn.CreateCommand();
                cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                  "delete from " +
                  "aspnet_personalization " +
                  "where " +
                  "userid = {0}userid and " +
                  "path = {0}path and " +
                  "applicationname ={0}applicationname",
                  ParameterSqlPrefix);

                cmd.Connection = cn;

                DbParameter cmdParam;
                cmdParam = cmd.CreateParameter();
                cmdParam.DbType = DbType.String;
                cmdParam.ParameterName = ParameterNamePrefix + "userid";
                // The userid value is left unset here because it can only be resolved once the
                // connection is open.
                cmd.Parameters.Add(cmdParam);

                cmdParam = cmd.CreateParameter();
                cmdParam.DbType = DbType.String;
                cmdParam.ParameterName = ParameterNamePrefix + "path";
                cmdParam.Value = path;
                cmd.Parameters.Add(cmdParam);

                cmdParam = cmd.CreateParameter();
                cmdParam.DbType = DbType.String;
                cmdParam.ParameterName = ParameterNamePrefix + "applicationname";
                cmdParam.Value = _applicationName;
                cmd.Parameters.Add(cmdParam);

                cn.Open();
                try
                {
                    InitializeUserIdResolver();
                    Guid userId = (Guid)_userIdResolver.CreateUser(cn, false, userName, null, false);

                    // The parameter is found by the same prefixed name it was created with, so
                    // ParameterNamePrefix must not change between the two steps.
                    cmd.Parameters[ParameterNamePrefix + "userid"].Value = userId.ToString();

                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    // close connection
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Writes a blob for the path, under the user's Guid or, for an empty user name, under a
        /// null userid, updating an existing row when one is found and inserting otherwise.
        /// </summary>
        protected override void SavePersonalizationBlob(
           WebPartManager webPartManager, string path, string userName, byte[] dataBlob)
        {
            DbConnection cn = CreateConnection();
            cn.ConnectionString = _connectionString;

            DbCommand cmd = cn.CreateCommand();

            // AND binds tighter than OR, so this matches either a row with the same userid or,
            // when the bound userid is null, the row whose userid is null; a plain equality would
            // never match null.
            cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
              "select count(*) from " +
              "aspnet_personalization " +
              "where " +
              "(userid = {0}userid or userid is null and {0}userid is null) " +
              " and path = {0}path and " +
              "applicationname = {0}applicationname",
              ParameterSqlPrefix);

            cmd.Connection = cn;

            DbParameter cmdParam;
            cmdParam = cmd.CreateParameter();
            cmdParam.DbType = DbType.String;
            cmdParam.ParameterName = ParameterNamePrefix + "userid";
            // As in ResetPersonalizationBlob, its value is filled in after the connection opens.
            cmd.Parameters.Add(cmdParam);

            cmdParam = cmd.CreateParameter();
            cmdParam.DbType = DbType.String;
            cmdParam.ParameterName = ParameterNamePrefix + "path";
            cmdParam.Value = path;
            cmd.Parameters.Add(cmdParam);

            cmdParam = cmd.CreateParameter();
            cmdParam.DbType = DbType.String;
            cmdParam.ParameterName = ParameterNamePrefix + "applicationname";
            cmdParam.Value = _applicationName;
            cmd.Parameters.Add(cmdParam);

            cn.Open();

            try
            {
                // get user guid
                InitializeUserIdResolver();
                // Saving uses the same user id lookup as loading, so a blob written here is found
                // again by LoadPersonalizationBlobs for the same user name. The shared layout has
                // no user name and is kept under a null userid.
                object userId = string.IsNullOrEmpty(userName) ? (object)DBNull.Value :
                    ((Guid)_userIdResolver.CreateUser(cn, false, userName, null, false)).ToString();

                cmd.Parameters[ParameterNamePrefix + "userid"].Value = userId;

                // find existing personalized data row
                long count = -1;
                // The reader is disposed before the next command runs on the same connection.
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // If the query returns no row, count stays -1 and the insert branch is
                        // taken, the same as for a count of zero.
                        count = GetCountValue(reader, 0);
                    }
                }

                // dispose command
                cmd.Dispose();

                // create new command object
                cmd = cn.CreateCommand();

                // Update
                if (count > 0)
                {
                    // A count of 2 or more updates every matching row with the same blob.
                    cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                      "update " +
                      "aspnet_personalization " +
                      "set personalizationblob = {0}personalizationblob where " +
                      "(userid = {0}userid or userid is null and {0}userid is null) and " +
                      "applicationname = {0}applicationname and " +
                      "path = {0}path",
                      ParameterSqlPrefix);
                }
                else
                {
                    cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                      "insert into " +
                      "aspnet_personalization " +
                      "(userid, path, " +
                      "applicationname, personalizationblob) " +
                      "values ({0}userid, {0}path, " +
                      "{0}applicationname, {0}personalizationblob)",
                      ParameterSqlPrefix);
                }

                // The new command carries fresh parameters; the userid object is reused, so shared
                // saves write DBNull here as well.
                cmd.Connection = cn;

                cmdParam = cmd.CreateParameter();
                SetBlobType(cmdParam);
                cmdParam.ParameterName = ParameterNamePrefix + "personalizationblob";
                cmdParam.Value = dataBlob;
                cmd.Parameters.Add(cmdParam);

                cmdParam = cmd.CreateParameter();
                cmdParam.DbType = DbType.String;
                cmdParam.ParameterName = ParameterNamePrefix + "userid";
                // For shared data this is DBNull, so an inserted row has a null userid and is
                // later found by the "userid is null" load query.
                cmdParam.Value = userId;
                cmd.Parameters.Add(cmdParam);

                cmdParam = cmd.CreateParameter();
                cmdParam.DbType = DbType.String;
                cmdParam.ParameterName = ParameterNamePrefix + "applicationname";
                cmdParam.Value = _applicationName;
                cmd.Parameters.Add(cmdParam);

                cmdParam = cmd.CreateParameter();
                cmdParam.DbType = DbType.String;
                cmdParam.ParameterName = ParameterNamePrefix + "path";
                cmdParam.Value = path;
                cmd.Parameters.Add(cmdParam);

                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            finally
            {
                // close connection
                cn.Close();
                cn.Dispose();
            }
        }

        /// <summary>
        /// Reads the count as a 64-bit integer; a subclass whose driver returns the count in
        /// another numeric type can override this.
        /// </summary>
        protected virtual long GetCountValue(IDataReader reader, int index)
        {
            return reader.GetInt64(index);
        }

        /// <summary>
        /// Counts stored states for one scope, treating the query's path and user name as SQL LIKE
        /// patterns, and returns -1 when the select yields no row.
        /// </summary>
        public override int GetCountOfState(PersonalizationScope scope,
           PersonalizationStateQuery query)
        {
            int count;

            // open database connection
            DbConnection cn = CreateConnection();
            cn.ConnectionString = _connectionString;
            cn.Open();

            try
            {
                // create select command
                DbCommand cmd = cn.CreateCommand();

                cmd.Connection = cn;

                // check scopes and create proper command
                if (scope == PersonalizationScope.Shared)
                {
                    // Shared scope looks only at rows with a null userid, counting distinct path
                    // and application pairs.
                    cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                      "select count(distinct path, applicationname) from " +
                      "aspnet_personalization where " +
                      "userid is null and " +
                      "path like {0}path and " +
                      "applicationname = {0}applicationname",
                      ParameterSqlPrefix);

                    DbParameter cmdParam;
                    cmdParam = cmd.CreateParameter();
                    cmdParam.DbType = DbType.String;
                    cmdParam.ParameterName = ParameterNamePrefix + "path";
                    cmdParam.Value = query.PathToMatch;
                    cmd.Parameters.Add(cmdParam);

                    cmdParam = cmd.CreateParameter();
                    cmdParam.DbType = DbType.String;
                    cmdParam.ParameterName = ParameterNamePrefix + "applicationname";
                    cmdParam.Value = _applicationName;
                    cmd.Parameters.Add(cmdParam);
                }
                else
                {
                    // User scope joins each personalization row to its user so the user name
                    // pattern can be applied, and counts distinct user, path and application
                    // triples.
                    cmd.CommandText = string.Format(CultureInfo.InvariantCulture,
                      "select\r\n" +
                      "  count(distinct p.userid, p.path, p.applicationname)\r\n" +
                      "from\r\n" +
                      "  aspnet.aspnet_personalization p,\r\n" +
                      "  aspnet.aspnet_users u\r\n" +
                      "where\r\n" +
                      "  p.userid = u.userid and\r\n" +
                      "  p.path like {0}path and\r\n" +
                      "  p.applicationname = {0}applicationname and\r\n" +
                      "  u.username like {0}username",
                      ParameterSqlPrefix);

                    DbParameter cmdParam;
                    cmdParam = cmd.CreateParameter();
                    cmdParam.DbType = DbType.String;
                    cmdParam.ParameterName = ParameterNamePrefix + "username";
                    cmdParam.Value = query.UsernameToMatch;
                    cmd.Parameters.Add(cmdParam);

                    cmdParam = cmd.CreateParameter();
                    cmdParam.DbType = DbType.String;
                    cmdParam.ParameterName = ParameterNamePrefix + "path";
                    cmdParam.Value = query.PathToMatch;
                    cmd.Parameters.Add(cmdParam);

                    cmdParam = cmd.CreateParameter();
                    cmdParam.DbType = DbType.String;
                    cmdParam.ParameterName = ParameterNamePrefix + "applicationname";
                    cmdParam.Value = _applicationName;
                    cmd.Parameters.Add(cmdParam);
                }

                using (IDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The count column is read as the provider's count(*) type.
                        count = (int)GetCountValue(reader, 0);
                    }
                    else
                    {
                        count = -1;
                    }
                }
            }
            finally
            {
                // close connection
                cn.Close();
            }

            return count;
        }

        public override PersonalizationStateInfoCollection FindState(
            PersonalizationScope scope, PersonalizationStateQuery query,
            int pageIndex, int pageSize, out int totalRecords)
        {
            // Finding state is not provided by this provider, and any call throws.
            throw new NotSupportedException();
        }

        public override int ResetState(PersonalizationScope scope, string[] paths,
           string[] usernames)
        {
            // Bulk reset by paths and user names is not provided by this provider; single-path
            // resets go through ResetPersonalizationBlob.
            throw new NotSupportedException();
        }

        public override int ResetUserState(string path, DateTime userInactiveSinceDate)
        {
            // Resetting state by user inactivity date is not provided, and any call throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates the resolver only on first call; the load, reset and save paths all call it
        /// before using the resolver.
        /// </summary>
        void InitializeUserIdResolver()
        {
            if (_userIdResolver == null)
            {
                _userIdResolver = CreateUserIdResolver();
            }
        }

        // properties

        public override string ApplicationName
        {
            get { return _applicationName; }
            set { _applicationName = value; }
        }

        /// <summary>
        /// Prepended to every parameter name in the Parameters collection; empty by default, so
        /// names read "path", "userid" and so on.
        /// </summary>
        protected virtual string ParameterNamePrefix
        {
            get { return ""; }
        }

        /// <summary>
        /// Prepended to every parameter mention inside the SQL text; with the default ":" a query
        /// reads "path = :path".
        /// </summary>
        protected virtual string ParameterSqlPrefix
        {
            get { return ":"; }
        }
    }

    /// <summary>
    /// Groups a membership user with a name and a label so the three can be passed around as one
    /// object.
    /// </summary>
    internal class UserContext
    {
        internal MembershipUser User;
        internal string Name;
        internal string Label;

        internal UserContext(MembershipUser user,
            string name, string label)
        {
            User = user;
            Name = name;
            Label = label;
        }
    }
}

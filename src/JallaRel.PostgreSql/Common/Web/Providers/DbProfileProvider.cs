using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Security.Permissions;
using System.Web.Profile;
using System.Data.Common;
using System.Globalization;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Data;

namespace JallaRel.Common.Web.Providers
{
    /// <summary>
    /// Implements an ASP.Net profile provider
    /// for a generic SQL database.
    /// </summary>
    [SecurityPermissionAttribute(SecurityAction.Assert, Flags = SecurityPermissionFlag.SerializationFormatter)]
    public abstract class DbProfileProvider : ProfileProvider
    {
        #region Protected methods

        /// <summary>
        /// Offers a point to specialized providers where
        /// they can return the exact placeholder format 
        /// expected by their DB provider 
        /// </summary>
        /// <remarks>
        /// The base implementation returns ':' as
        /// parameter placeholder format. That means
        /// that for example sqlclient
        /// (which actually expects a '@' placeholder char)
        /// does need an overriding implementation that
        /// returns an '@' instead.
        /// </remarks>
        protected virtual string GetParameterPlaceHolder()
        {
            return ":";
        }

        /// <summary>
        /// Offers a point to specialized providers where
        /// they can format parameter names. The default
        /// returns an unmodified string.
        /// </summary>
        /// <param name="name">The original parameter name</param>
        /// <returns>The formatted parameter name.</returns>
        protected virtual string FormatParameterName(string name)
        {
            return name;
        }
        #endregion


        #region Internals

        internal abstract DbDataAccess CreateDataAccessor();
        #endregion


        #region Members

        private string _appname;
        private string _defaultName;
        private string _connectionString;
        private string _defaultDescription;
        private ConnectionStringSettings _connStrSettings;
        private readonly DbProviderFactory _dbProviderFactory;
        private bool _writeExceptionsToEventLog;
        private string _eventLogName = "Application";
        private string _messageExceptions = "An exception occurred. Please contact your administrator.";
        private DbDataAccess _accessor;
        #endregion

        #region Construction - Initializing

        /// <summary>
        /// Creates a new instance
        /// </summary>
        protected DbProfileProvider(string defaultName, string defaultDescription, DbProviderFactory provider)
            : base()
        {
            _defaultName = defaultName;
            _defaultDescription = defaultDescription;
            _dbProviderFactory = provider;
        }
        #endregion


        #region Properties

        public override string ApplicationName
        {
            get { return _appname; }
            set { _appname = value; }
        }

        public bool WriteExceptionsToEventLog
        {
            get { return _writeExceptionsToEventLog; }            
            set { _writeExceptionsToEventLog = value; }
        }
        #endregion


        #region Initialization

        /// <summary>
        /// Initialize values from web.config.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");

            if (string.IsNullOrEmpty(name))
                name = _defaultName;

            // An empty description is replaced with the default supplied to the constructor before
            // the base class reads it.
            if (string.IsNullOrEmpty(config["description"]))
            {
                config.Remove("description");
                config.Add("description", _defaultDescription);
            }

            base.Initialize(name, config);

            // The application name and connection string are read before unrecognized attributes
            // are rejected. Those helpers presumably remove the keys they consume so the rejection
            // check does not flag them.
            _appname = ConfigHelper.ReadApplicationName(config);
            _connectionString = ConfigHelper.GetConnectionString(config);
            ConfigHelper.RejectUnrecognizedAttributes(config);

            // The data accessor is created last, after the configuration values are set.
            _accessor = CreateDataAccessor();
        }
        #endregion


        #region ProfileProvider basic methods

        /// <summary>
        /// Gets a list of property values from the data source for a specified
        /// application instance and settings context.
        /// </summary>
        /// <param name="context">
        /// A <see cref="T:System.Configuration.SettingsContext"/> describing the
        /// current application use.
        /// </param> 
        /// <param name="properties">
        /// A <see cref="T:System.Configuration.SettingsPropertyCollection"/> containing the
        /// settings property group 
        /// whose values are to be retrieved.
        /// </param> 
        /// <returns>
        /// A <see cref="T:System.Configuration.SettingsPropertyValueCollection"/> containing
        /// the values for the specified settings property group.
        /// </returns>
        public override SettingsPropertyValueCollection GetPropertyValues(
            SettingsContext context, SettingsPropertyCollection properties
            )
        {
            SettingsPropertyValueCollection settings = new SettingsPropertyValueCollection();
            if (properties.Count == 0)
                return settings;

            foreach (SettingsProperty property in properties)
            {
                // ProviderSpecific properties are mapped here: primitives and strings become
                // String, and everything else becomes Xml. The SettingsProperty itself is changed,
                // so the new mode stays on it.
                if (property.SerializeAs == SettingsSerializeAs.ProviderSpecific)
                {
                    if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string))
                        property.SerializeAs = SettingsSerializeAs.String;
                    else
                        property.SerializeAs = SettingsSerializeAs.Xml;
                }
                settings.Add(new SettingsPropertyValue(property));
            }

            // An empty or missing user name returns the defaults built above without touching the
            // database.
            string username = (string)context["UserName"];
            if (!string.IsNullOrEmpty(username))
            {
                string[] names = null;
                string values = null;
                byte[] buffer = null;

                DbConnection conn = _dbProviderFactory.CreateConnection();
                conn.ConnectionString = _connectionString;

                try
                {
                    conn.Open();

                    DbTransaction tran = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                    try
                    {
                        bool notfound;
                        // The name is lower-cased before lookup. If no user is found, the
                        // transaction is committed and only defaults are returned.
                        object userId = _accessor.FindUserId(conn, "username", DbType.String, username.ToLower(), out notfound, false);
                        if (userId == null)
                        {
                            tran.Commit();
                            return settings;
                        }
                        Guid userGuid = (Guid)userId;

                        IDbCommand command = CustomCommandBuilder("SELECT propertynames, propertyvaluesstring, propertyvaluesbinary FROM aspnet_profiles WHERE userid = :userid", conn);
                        command.Parameters.Add(CustomParameterBuilder("userid", DbType.Guid, userGuid));
                        IDataReader reader = command.ExecuteReader();
                        if (reader.Read())
                        {
                            // The names column is used without a null check. A null value would
                            // fail in GetString below.
                            byte[] tmpNames = reader.GetValue(0) as byte[];
                            byte[] tmpValues = reader.GetValue(1) as byte[];
                            if (tmpValues == null)
                                tmpValues = new byte[0];

                            buffer = reader.GetValue(2) as byte[];
                            if (buffer == null)
                                buffer = new byte[0];

                            // The names are split on ':', matching the layout that
                            // EncodeProfileData writes.
                            names = Encoding.Unicode.GetString(tmpNames).Split(new char[] { ':' });
                            values = Encoding.Unicode.GetString(tmpValues);
                        }
                        reader.Close();

                        tran.Commit();
                    }
                    catch (Exception exception)
                    {
                        tran.Rollback();
                        throw exception;
                    }
                }
                catch (Exception ex)
                {
                    if (WriteExceptionsToEventLog)
                        WriteToEventLog(ex, "GetPropertyValues");

                    throw new ProviderException(_messageExceptions, ex);
                }
                finally
                {
                    conn.Close();
                }

                // Decoding runs after the connection is closed. If no profile row was read, names
                // stays null and the defaults are kept.
                DecodeProfileData(names, values, buffer, settings);
            }
            return settings;
        }

        /// <summary>
        /// Sets the specified group of property settings 
        /// for the specified application instance and settings context.
        /// </summary>
        /// <param name="context">
        /// A <see cref="T:System.Configuration.SettingsContext"/> describing 
        /// the current application usage.
        /// </param> 
        /// <param name="properties">
        /// A <see cref="T:System.Configuration.SettingsPropertyCollection"/> containing the 
        /// group of property settings to store.
        /// </param> 
        public override void SetPropertyValues(
            SettingsContext context, SettingsPropertyValueCollection properties
            )
        {
            string username = (string)context["UserName"];
            bool userIsAuthenticated = (bool)context["IsAuthenticated"];

            if (string.IsNullOrEmpty(username) || properties.Count == 0)
                return;

            string names = string.Empty;
            string values = string.Empty;

            byte[] buffer = null;
            EncodeProfileData(ref names, ref values, ref buffer, properties, userIsAuthenticated);

            // An empty names string means no property qualified for saving, so no user row or
            // profile row is created.
            if (names == string.Empty)
                return;

            DbConnection conn = _dbProviderFactory.CreateConnection();
            conn.ConnectionString = _connectionString;

            try
            {
                conn.Open();

                DbTransaction tran = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                try
                {
                    // CreateUser is called for every save, including users seen for the first
                    // time. The user id it returns is cast to Guid, so the accessor must return a
                    // Guid here.
                    Guid userId = (Guid)_accessor.CreateUser(conn, !userIsAuthenticated, username, null, false);

                    // The insert or update is chosen by a count query run inside the same
                    // transaction.
                    if (!this.ExistsProfile(conn, userId))
                    {
                        // Property names and string values are stored as UTF-16 bytes.
                        // GetPropertyValues decodes them with the same encoding, so both sides
                        // must change together.
                        IDbCommand command = CustomCommandBuilder(@"INSERT INTO aspnet_profiles (userid, 
                                                                                                propertynames,
                                                                                                propertyvaluesstring,
                                                                                                propertyvaluesbinary,
                                                                                                lastupdateddate)
                                                                VALUES (:userid, :propertynames, :propertyvaluesstring, 
                                                                        :propertyvaluesbinary, :lastupdateddate)", conn);
                        command.Parameters.Add(CustomParameterBuilder("userid", DbType.Guid, userId));
                        command.Parameters.Add(CustomParameterBuilder("propertynames", DbType.Binary, Encoding.Unicode.GetBytes(names)));
                        command.Parameters.Add(CustomParameterBuilder("propertyvaluesstring", DbType.Binary, Encoding.Unicode.GetBytes(values)));
                        command.Parameters.Add(CustomParameterBuilder("propertyvaluesbinary", DbType.Binary, buffer));
                        command.Parameters.Add(CustomParameterBuilder("lastupdateddate", DbType.DateTime, DateTime.Now));

                        command.ExecuteNonQuery();
                    }
                    else
                    {
                        IDbCommand command = CustomCommandBuilder(@"UPDATE  aspnet_profiles 
                                                                SET propertynames = :propertynames,
                                                                    propertyvaluesstring = :propertyvaluesstring,
                                                                    propertyvaluesbinary = :propertyvaluesbinary,
                                                                    lastupdateddate = :lastupdateddate
                                                                WHERE userid = :userid", conn);

                        command.Parameters.Add(CustomParameterBuilder("propertynames", DbType.Binary, Encoding.Unicode.GetBytes(names)));
                        command.Parameters.Add(CustomParameterBuilder("propertyvaluesstring", DbType.Binary, Encoding.Unicode.GetBytes(values)));
                        command.Parameters.Add(CustomParameterBuilder("propertyvaluesbinary", DbType.Binary, buffer));
                        command.Parameters.Add(CustomParameterBuilder("lastupdateddate", DbType.DateTime, DateTime.Now));
                        command.Parameters.Add(CustomParameterBuilder("userid", DbType.Guid, userId));

                        command.ExecuteNonQuery();

                    }
                    tran.Commit();
                }
                catch (Exception exception)
                {
                    tran.Rollback();
                    throw exception;
                }
            }
            catch (Exception ex)
            {
                if (WriteExceptionsToEventLog)
                    WriteToEventLog(ex, "SetPropertyValues");

                throw new ProviderException(_messageExceptions, ex);
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Runs on the caller's open connection. It returns true when at least one profile row
        /// exists for the user id.
        /// </summary>
        private bool ExistsProfile(DbConnection conn, Guid userId)
        {
            IDbCommand command = CustomCommandBuilder("select COUNT(*) from aspnet_profiles " +
                                               "WHERE userid = :userid", conn);
            command.Parameters.Add(CustomParameterBuilder("userid", DbType.Guid, userId));

            bool exists = false;
            IDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                if (reader.Read())
                    exists = (reader.GetInt32(0) > 0);                
            }
            finally {
                if (reader != null)
                    reader.Close();
            }

            

            return exists;
        }
        #endregion


        #region Profiles basic methods

        /// <summary>
        /// Deletes profile properties and information for inactive profiles.
        /// </summary>
        /// <param name="authenticationOption">A 
        /// <see cref="T:System.Web.Profile.ProfileAuthenticationOption"/> value matching the
        /// types of profiles to delete. For example, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Authenticated"/> deletes profiles
        /// associated with authenticated users, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Anonymous"/> deletes profiles
        /// associated with anonymous users, 
        /// and <see cref="F:System.Web.Profile.ProfileAuthenticationOption.All"/> deletes all profiles.
        /// </param>
        /// <param name="userInactiveSinceDate">A <see cref="T:System.DateTime"/> value 
        /// that identifies profiles that were last active 
        /// before this date as inactive profiles.
        /// </param>
        /// <returns>
        /// An <see cref="T:System.Int32"/> representing the number of inactive profiles 
        /// deleted.
        /// </returns>
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate)
        {
            int count = 0;
            DbConnection conn = null;
            DbTransaction tran = null;

            try
            {
                if (conn == null)
                {
                    conn = _dbProviderFactory.CreateConnection();
                    conn.ConnectionString = _connectionString;
                    conn.Open();

                    tran = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                }

                string query;
                // Anonymous becomes true for both Anonymous and All, but the flag is bound only
                // when the option is not All.
                bool anonymous = (authenticationOption != ProfileAuthenticationOption.Authenticated);
                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    // The filter is placed into the {0} slot of SqlDeleteInactiveProfiles, inside
                    // the subquery over aspnet_users.
                    query = string.Format(SqlDeleteInactiveProfiles, " AND isanonymous= :isanonymous ");
                }
                else
                    query = string.Format(SqlDeleteInactiveProfiles, "");

                IDbCommand command = CustomCommandBuilder(query, conn);
                // The application name is lower-cased to match LOWER(applicationname) in the SQL.
                // ApplicationName must not be null here.
                command.Parameters.Add(CustomParameterBuilder("applicationname", DbType.String, 255, ApplicationName.ToLower()));
                command.Parameters.Add(CustomParameterBuilder("lastactivitydate", DbType.DateTime, userInactiveSinceDate));
                
                if (authenticationOption != ProfileAuthenticationOption.All) {
                    command.Parameters.Add(CustomParameterBuilder("isanonymous", DbType.Boolean, anonymous));
                }
                
                // The count is the number of profiles deleted; an error from the delete rolls the
                // transaction back and is thrown.
                count = command.ExecuteNonQuery();

                if (tran != null)
                    tran.Commit();
            }
            catch (Exception ex)
            {
                if (tran != null)
                    tran.Rollback();

                if (WriteExceptionsToEventLog)
                    WriteToEventLog(ex, "DeleteInactiveProfiles");

                throw new ProviderException(_messageExceptions, ex);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

            return count;
        }


        /// <summary>
        /// Contains the SQL query that DeleteInactiveProfile executes. 
        /// The query is defined as a constant. 
        /// </summary>
        /// <remarks>The {0} is replaced by a part of the where clause
        /// by DeleteInactiveProfiles, depending on whether the user 
        /// wishes to delete all, anonymous or logged on user profiles
        /// </remarks>
        protected virtual string SqlDeleteInactiveProfiles
        {
            get
            {
                return @"DELETE FROM aspnet_profiles WHERE userid IN 
                                (SELECT userid 
                                 FROM aspnet_users 
                                 WHERE LOWER(applicationname) = :applicationname AND
                                       lastactivitydate <= :lastactivitydate {0})";
            }
        }

        /// <summary>
        /// Deletes profile properties and information for the specified
        /// profiles.
        /// </summary>
        /// <param name="usernames">An array of user names for profiles
        /// to delete.
        /// </param>
        /// <returns>
        /// An <see cref="T:System.Int32"/> representing the number of profiles 
        /// deleted.
        /// </returns>
        public override int DeleteProfiles(string[] usernames)
        {
            int count = 0;
            if (usernames == null)
            {
                throw new ArgumentNullException("usernames");
            }

            DbConnection conn = null;
            DbTransaction tran = null;
            try
            {
                for (int idx = 0; idx < usernames.Length; idx++)
                {
                    string username = usernames[idx];
                    // Null or empty names are skipped. The connection and transaction are opened
                    // only for the first usable name, so an array with only empty names never
                    // connects.
                    if (!String.IsNullOrEmpty(username))
                    {
                        if (conn == null)
                        {
                            conn = _dbProviderFactory.CreateConnection();
                            conn.ConnectionString = _connectionString;
                            conn.Open();

                            tran = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                        }
                        try
                        {
                            // Each delete failure is swallowed, and the loop goes on to the next
                            // name. The count only includes deletes for which the accessor
                            // returned true.
                            if (_accessor.DeleteUser(conn, username, DbDataAccess.DeleteTargets.Profiles))
                                count++;
                        }
                        catch { }
                    }
                }

                if (tran != null)
                    tran.Commit();
            }
            catch (Exception ex)
            {
                if (tran != null)
                    tran.Rollback();

                if (WriteExceptionsToEventLog)
                    WriteToEventLog(ex, "DeleteUser");

                throw new ProviderException(_messageExceptions, ex);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
            return count;
        }

        /// <summary>
        /// Deletes profile properties and information for profiles that 
        /// match the supplied list of user names.
        /// </summary>
        /// <param name="profiles">
        /// A <see cref="T:System.Web.Profile.ProfileInfoCollection"/> 
        /// containing the profiles to delete.
        /// </param>
        /// <returns>
        /// An <see cref="T:System.Int32"/> representing the number of profiles 
        /// deleted.
        /// </returns>
        public override int DeleteProfiles(ProfileInfoCollection profiles)
        {
            if (profiles == null)
                throw new ArgumentNullException("profiles");

            // User names are copied in collection order and passed to the string overload.
            string[] usernames = new string[profiles.Count];
            int i = 0;
            foreach (ProfileInfo profile in profiles)
            {
                usernames[i++] = profile.UserName;
            }
            return DeleteProfiles(usernames);
        }

        /// <summary>
        /// Retrieves profile information for profiles 
        /// where the user name matches the supplied usernameToMatch
        /// and the last activity date is on or earlier 
        /// than the supplied userInactiveSinceDate.
        /// </summary>
        /// <param name="authenticationOption">A 
        /// <see cref="T:System.Web.Profile.ProfileAuthenticationOption"/> value matching
        /// the types of profiles to retrieve. For example, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Authenticated"/> retrieves profile information 
        /// for authenticated users,
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Anonymous"/>
        /// retrieves profile information for anonymous users,
        /// and <see cref="F:System.Web.Profile.ProfileAuthenticationOption.All"/>
        /// retrieves information for all profiles.
        /// </param>
        /// <param name="usernameToMatch">
        /// A <see cref="T:System.String"/> containing the user name to search for.
        /// </param>
        /// <param name="userInactiveSinceDate">A <see cref="T:System.DateTime"/> value 
        /// that identifies profiles that were last active 
        /// before this date as inactive profiles.
        /// </param>
        /// <param name="pageIndex">
        /// An <see cref="T:System.Int32"/> value giving the index of the page of results 
        /// to return.
        /// </param>
        /// <param name="pageSize">
        /// An <see cref="T:System.Int32"/> value that identies the size of the resulting page.
        /// </param>
        /// <param name="totalRecords">
        /// An <see cref="T:System.Int32"/> reference that will hold the total number of inactive 
        /// profiles found in the data source when the method returns.
        /// </param>
        /// <returns>
        /// A <see cref="T:System.Web.Profile.ProfileInfoCollection"/> of profiles that match 
        /// the search criteria.
        /// </returns>
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, 
                                                                             string usernameToMatch, 
                                                                             DateTime userInactiveSinceDate, 
                                                                             int pageIndex, 
                                                                             int pageSize,
                                                                             out int totalRecords)
        {
            ProfileInfoCollection profiles = null;

            DbConnection conn = _dbProviderFactory.CreateConnection();
            conn.ConnectionString = _connectionString;

            try
            {
                conn.Open();

                string query = @"SELECT u.username, u.lastactivitydate, p.lastupdateddate 
                                  FROM aspnet_profiles p, aspnet_users u
                                  WHERE p.userid = u.userid AND 
                                        LOWER(u.applicationname) = :applicationname AND
                                        u.lastactivitydate <= :lastactivitydate AND 
                                        LOWER(u.username) LIKE :username";

                bool anonymous = (authenticationOption != ProfileAuthenticationOption.Authenticated);
                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    query += " AND isanonymous= :isanonymous ";
                }

                IDbCommand command = CustomCommandBuilder(query, conn);
                command.Parameters.Add(CustomParameterBuilder("applicationname", DbType.String, 255, ApplicationName.ToLower()));
                command.Parameters.Add(CustomParameterBuilder("lastactivitydate", DbType.DateTime, userInactiveSinceDate));
                // The match string is lower-cased and bound as given. Any LIKE wildcards must be
                // supplied by the caller, and a null value throws before the query runs.
                command.Parameters.Add(CustomParameterBuilder("username", DbType.String, 255, usernameToMatch.ToLower()));

                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    command.Parameters.Add(CustomParameterBuilder("isanonymous", DbType.Boolean, anonymous));
                }

                IDataReader reader = command.ExecuteReader();

                profiles = new ProfileInfoCollection();
                while (reader.Read())
                {
                    string username = (string)reader.GetValue(0);
                    DateTime lastActivityDate = (DateTime)reader.GetValue(1);
                    DateTime lastUpdatedDate = (DateTime)reader.GetValue(2);

                    // The paging arguments are not used, so every match is returned. The size is
                    // always reported as -1 and anonymity as false.
                    profiles.Add(new ProfileInfo(username, authenticationOption == ProfileAuthenticationOption.Anonymous, lastActivityDate, lastUpdatedDate, -1));
                }
                reader.Close();

            }
            catch (Exception ex)
            {
                if (WriteExceptionsToEventLog)
                    WriteToEventLog(ex, "FindInactiveProfilesByUserName");

                throw new ProviderException(_messageExceptions, ex);
            }
            finally
            {
                conn.Close();
            }
            // The total is the number of rows returned, since no paging is applied.
            totalRecords = profiles.Count;
            return profiles;
        }

        /// <summary>
        /// Retrieves profile information for profiles 
        /// in which the user name matches the supplied usernameToMatch.
        /// </summary>
        /// <param name="authenticationOption">A 
        /// <see cref="T:System.Web.Profile.ProfileAuthenticationOption"/> value matching
        ///  the types of profiles to retrieve. For example, 
        ///  <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Authenticated"/>
        /// retrieves profile information for authenticated users, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Anonymous"/> 
        /// retrieves profile information for anonymous users, 
        /// and <see cref="F:System.Web.Profile.ProfileAuthenticationOption.All"/> 
        /// retrieves all profile information.
        /// </param>
        /// <param name="usernameToMatch">
        /// A <see cref="T:System.String"/> containing the user name profile search criteria.
        /// </param>
        /// <param name="pageIndex">
        /// An <see cref="T:System.Int32"/> containing the size of the page of results to return.
        /// </param>
        /// <param name="pageSize">
        /// An <see cref="T:System.Int32"/> containing the size of the page of results to return.
        /// </param>
        /// <param name="totalRecords">
        /// An <see cref="T:System.Int32"/> reference that will hold the total number of user profiles found
        /// in the data source when the method returns.
        /// </param>
        /// <returns>
        /// A <see cref="T:System.Web.Profile.ProfileInfoCollection"/> of profiles that match 
        /// the search criteria.
        /// </returns>
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, 
                                                                     string usernameToMatch, 
                                                                     int pageIndex, 
                                                                     int pageSize,
                                                                     out int totalRecords)
        {
            ProfileInfoCollection profiles = null;

            DbConnection conn = _dbProviderFactory.CreateConnection();
            conn.ConnectionString = _connectionString;

            try
            {
                conn.Open();

                string query = @"SELECT u.username, u.lastactivitydate, p.lastupdateddate 
                                  FROM aspnet_profiles p, aspnet_users u
                                  WHERE p.userid = u.userid AND 
                                        LOWER(u.applicationname) = :applicationname AND
                                        LOWER(u.username) LIKE :username ";

                bool anonymous = (authenticationOption != ProfileAuthenticationOption.Authenticated);
                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    query += " AND isanonymous= :isanonymous ";
                }

                IDbCommand command = CustomCommandBuilder(query, conn);
                command.Parameters.Add(CustomParameterBuilder("applicationname", DbType.String, 255, ApplicationName.ToLower()));
                command.Parameters.Add(CustomParameterBuilder("username", DbType.String, 255, usernameToMatch.ToLower()));

                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    command.Parameters.Add(CustomParameterBuilder("isanonymous", DbType.Boolean, anonymous));
                }

                IDataReader reader = command.ExecuteReader();

                profiles = new ProfileInfoCollection();
                while (reader.Read())
                {
                    string username = (string)reader.GetValue(0);
                    DateTime lastActivityDate = (DateTime)reader.GetValue(1);
                    DateTime lastUpdatedDate = (DateTime)reader.GetValue(2);

                    profiles.Add(new ProfileInfo(username, authenticationOption == ProfileAuthenticationOption.Anonymous, lastActivityDate, lastUpdatedDate, -1));
                }
                reader.Close();

            }
            catch (Exception ex)
            {
                if (WriteExceptionsToEventLog)
                    WriteToEventLog(ex, "FindProfilesByUserName");

                throw new ProviderException(_messageExceptions, ex);
            }
            finally
            {
                conn.Close();
            }

            if (profiles != null)
                totalRecords = profiles.Count;
            else
                totalRecords = 0;

            return profiles;
        }

        /// <summary>
        /// Retrieves profile information for all inactive
        /// profiles in which the last activity date occurred on or 
        /// before the supplied userInactiveSinceDate value.
        /// </summary>
        /// <param name="authenticationOption">A 
        /// <see cref="T:System.Web.Profile.ProfileAuthenticationOption"/> value matching the 
        /// types of profiles to retrieve. For example, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Authenticated"/>
        /// retrieves profile information for authenticated users, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Anonymous"/>
        /// retrieves profile information for anonymous users, 
        /// and <see cref="F:System.Web.Profile.ProfileAuthenticationOption.All"/>
        /// retrieves all profile information.
        /// </param>
        /// <param name="userInactiveSinceDate">A <see cref="T:System.DateTime"/> value 
        /// that identifies profiles that were last active 
        /// before this date as inactive profiles.
        /// </param>
        /// <param name="pageIndex">
        /// An <see cref="T:System.Int32"/> giving the index of the page of results to return.
        /// </param>
        /// <param name="pageSize">
        /// An <see cref="T:System.Int32"/> giving the size of the page of results to return.
        /// </param>
        /// <param name="totalRecords">
        /// An <see cref="T:System.Int32"/> that will contain the total number of inactive
        /// profiles found in the data source when the method returns.
        /// </param>
        /// <returns>
        /// A <see cref="T:System.Web.Profile.ProfileInfoCollection"/> of profiles that match the
        /// supplied search criteria.
        /// </returns>
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, 
                                                                     DateTime userInactiveSinceDate, 
                                                                     int pageIndex, 
                                                                     int pageSize,
                                                                     out int totalRecords)
        {
            ProfileInfoCollection profiles = null;

            DbConnection conn = _dbProviderFactory.CreateConnection();
            conn.ConnectionString = _connectionString;

            try
            {
                conn.Open();

                string query = @"SELECT u.username, u.lastactivitydate, p.lastupdateddate 
                                  FROM aspnet_profiles p, aspnet_users u
                                  WHERE p.userid = u.userid AND 
                                        LOWER(u.applicationname) = :applicationname AND
                                        u.lastactivitydate <= :lastactivitydate ";

                bool anonymous = (authenticationOption != ProfileAuthenticationOption.Authenticated);
                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    query += " AND isanonymous= :isanonymous ";
                }

                IDbCommand command = CustomCommandBuilder(query, conn);
                command.Parameters.Add(CustomParameterBuilder("applicationname", DbType.String, 255, ApplicationName.ToLower()));
                command.Parameters.Add(CustomParameterBuilder("lastactivitydate", DbType.DateTime, userInactiveSinceDate));
                
                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    command.Parameters.Add(CustomParameterBuilder("isanonymous", DbType.Boolean, anonymous));
                }

                IDataReader reader = command.ExecuteReader();

                profiles = new ProfileInfoCollection();
                while (reader.Read())
                {
                    string username = (string)reader.GetValue(0);
                    DateTime lastActivityDate = (DateTime)reader.GetValue(1);
                    DateTime lastUpdatedDate = (DateTime)reader.GetValue(2);

                    profiles.Add(new ProfileInfo(username, authenticationOption == ProfileAuthenticationOption.Anonymous, lastActivityDate, lastUpdatedDate, -1));
                }
                reader.Close();

            }
            catch (Exception ex)
            {
                if (WriteExceptionsToEventLog)
                    WriteToEventLog(ex, "GetAllInactiveProfiles");

                throw new ProviderException(_messageExceptions, ex);
            }
            finally
            {
                conn.Close();
            }

            if (profiles != null)
                totalRecords = profiles.Count;
            else
                totalRecords = 0;
            return profiles;
        }

        /// <summary>
        /// Retrieves profile information for all profiles in the data source.
        /// </summary>
        /// <param name="authenticationOption">A 
        /// <see cref="T:System.Web.Profile.ProfileAuthenticationOption"/> value matching the 
        /// types of profiles to retrieve. For example, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Authenticated"/> retrieves
        /// profile information for authenticated users, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Anonymous"/> retrieves
        /// profile information for anonymous users, 
        /// and <see cref="F:System.Web.Profile.ProfileAuthenticationOption.All"/> retrieves
        /// all profile information.
        /// </param>
        /// <param name="pageIndex">
        /// An <see cref="T:System.Int32"/> containing thepage of results to return.
        /// </param>
        /// <param name="pageSize">
        /// An <see cref="T:System.Int32"/> containing the size of the page of results to return.
        /// </param>
        /// <param name="totalRecords">
        /// An <see cref="T:System.Int32"/> reference that will hold the total number of profiles
        /// found in the data source when the method returns.
        /// </param>
        /// <returns>
        /// A <see cref="T:System.Web.Profile.ProfileInfoCollection"/> containing the profile
        /// information.
        /// </returns>
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, 
                                                             int pageIndex, 
                                                             int pageSize,
                                                             out int totalRecords)
        {
            ProfileInfoCollection profiles = null;

            DbConnection conn = _dbProviderFactory.CreateConnection();
            conn.ConnectionString = _connectionString;

            try
            {
                conn.Open();

                string query = @"SELECT u.username, u.lastactivitydate, p.lastupdateddate 
                                  FROM aspnet_profiles p, aspnet_users u
                                  WHERE p.userid = u.userid AND 
                                        LOWER(u.applicationname) = :applicationname";

                bool anonymous = (authenticationOption != ProfileAuthenticationOption.Authenticated);
                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    query += " AND isanonymous= :isanonymous ";
                }

                IDbCommand command = CustomCommandBuilder(query, conn);
                command.Parameters.Add(CustomParameterBuilder("applicationname", DbType.String, 255, ApplicationName.ToLower()));

                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    command.Parameters.Add(CustomParameterBuilder("isanonymous", DbType.Boolean, anonymous));
                }               

                IDataReader reader = command.ExecuteReader();

                profiles = new ProfileInfoCollection();
                while (reader.Read())
                {
                    string username = (string)reader.GetValue(0);
                    DateTime lastActivityDate = (DateTime)reader.GetValue(1);
                    DateTime lastUpdatedDate = (DateTime)reader.GetValue(2);

                    profiles.Add(new ProfileInfo(username, authenticationOption == ProfileAuthenticationOption.Anonymous, lastActivityDate, lastUpdatedDate, -1));
                }
                reader.Close();

            }
            catch (Exception ex)
            {
                if (WriteExceptionsToEventLog)
                    WriteToEventLog(ex, "GetAllProfiles");

                throw new ProviderException(_messageExceptions, ex);
            }
            finally
            {
                conn.Close();
            }

            if (profiles != null)
                totalRecords = profiles.Count;
            else
                totalRecords = 0;
            return profiles;
        }

        /// <summary>
        /// Gets the number of profiles in which the last activity date 
        /// occurred on or before the specified date.
        /// </summary>
        /// <param name="authenticationOption">A 
        /// <see cref="T:System.Web.Profile.ProfileAuthenticationOption"/> value matching the 
        /// types of profiles to count. For example, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Authenticated"/>
        /// retrieves profile information for authenticated users, 
        /// <see cref="F:System.Web.Profile.ProfileAuthenticationOption.Anonymous"/>
        /// retrieves profile information for anonymous users, 
        /// and <see cref="F:System.Web.Profile.ProfileAuthenticationOption.All"/>
        /// retrieves all profile information.
        /// </param>
        /// <param name="userInactiveSinceDate">A <see cref="T:System.DateTime"/> value 
        /// that identifies profiles that were last active 
        /// before this date as inactive profiles.
        /// </param>
        /// <returns>
        /// An <see cref="T:System.Int32"/> containing the number of inactive profiles found in the
        /// data source.
        /// </returns>
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate)
        {
            int count = 0;

            DbConnection conn = _dbProviderFactory.CreateConnection();
            conn.ConnectionString = _connectionString;

            try
            {
                conn.Open();

                // The lastactivitydate column is unqualified here. It resolves only while
                // aspnet_users is the sole joined table with that column.
                string query = @"SELECT COUNT(*) 
                                 FROM aspnet_profiles p, aspnet_users u
                                  WHERE p.userid = u.userid AND 
                                        LOWER(u.applicationname) = :applicationname AND
                                        lastactivitydate <= :lastactivitydate ";

                bool anonymous = (authenticationOption != ProfileAuthenticationOption.Authenticated);
                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    query += " AND isanonymous= :isanonymous ";
                }

                IDbCommand command = CustomCommandBuilder(query, conn); 
                command.Parameters.Add(CustomParameterBuilder("applicationname", DbType.String, 255, ApplicationName.ToLower()));
                command.Parameters.Add(CustomParameterBuilder("lastactivitydate", DbType.DateTime, userInactiveSinceDate));
                
                if (authenticationOption != ProfileAuthenticationOption.All)
                {
                    command.Parameters.Add(CustomParameterBuilder("isanonymous", DbType.Boolean, anonymous));
                }

                IDataReader reader = command.ExecuteReader();

                // GetInt32 expects the count to come back as a 32-bit integer. Providers that
                // return a wider type may need the value converted.
                if (reader.Read())
                    count = reader.GetInt32(0);

                reader.Close();

            }
            catch (Exception ex)
            {
                if (WriteExceptionsToEventLog)
                    WriteToEventLog(ex, "SetPropertyValues");

                throw new ProviderException(_messageExceptions, ex);
            }
            finally
            {
                conn.Close();
            }

            return count;
        }
        #endregion

        #region Private members

        private void DecodeProfileData(string[] names, string values, Byte[] buf, SettingsPropertyValueCollection properties)
        {
            if (names == null || values == null || buf == null || properties == null)
                return;

            // The names string holds four fields per property (name, S or B, start, length), each
            // followed by ':'. So "Color:S:0:3:Age:S:3:2:" splits into 9 entries, the last empty,
            // and the loop reads indices 0 and 4.
            for (int i = 0; i < names.Length; i += 4)
            {
                string name = names[i];
                SettingsPropertyValue propertyValue = properties[name];

                if (propertyValue != null)
                {
                    Int32 startPos = int.Parse(names[i + 2], CultureInfo.InvariantCulture);
                    Int32 length = int.Parse(names[i + 3], CultureInfo.InvariantCulture);

                    // A length of -1 is the null marker written by EncodeProfileData. It is
                    // honoured only for reference types; a value type keeps its default from the
                    // property definition.
                    if (length == -1 && !propertyValue.Property.PropertyType.IsValueType)
                    {
                        propertyValue.PropertyValue = null;
                        propertyValue.IsDirty = false;
                        propertyValue.Deserialized = true;
                    }
                    else if (names[i + 1] == "S" && startPos >= 0 && length > 0 && values.Length >= startPos + length)
                    {
                        propertyValue.SerializedValue = values.Substring(startPos, length);
                    }
                    else if (names[i + 1] == "B" && startPos >= 0 && length > 0 && buf.Length >= startPos + length)
                    {
                        byte[] buff = new byte[length];
                        Buffer.BlockCopy(buf, startPos, buff, 0, length);
                        propertyValue.SerializedValue = buff;
                    }
                }
            }
        }

        private void EncodeProfileData(ref string allNames, ref string allValues, ref byte[] buf, SettingsPropertyValueCollection properties, bool userIsAuthenticated)
        {
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            MemoryStream ms = new MemoryStream();

            try
            {
                foreach (SettingsPropertyValue propertyValue in properties)
                {
                    // Anonymous users only store properties whose AllowAnonymous attribute is
                    // true. The cast assumes the attribute is always present in the property's
                    // attribute table.
                    if (!userIsAuthenticated && !(bool)propertyValue.Property.Attributes["AllowAnonymous"])
                        continue;

                    // Values never changed and still at their default are not written, so they
                    // fall back to the default when read back.
                    if (!propertyValue.IsDirty && propertyValue.UsingDefaultValue)
                        continue;
                    //
                    // Length of -1 means that value is Null.
                    //

                    Int32 startPos = 0;
                    Int32 length = 0;
                    string strValue = null;

                    if (propertyValue.Deserialized && propertyValue.PropertyValue == null)
                    {
                        length = -1;
                    }
                    else
                    {
                        object serializedValue = propertyValue.SerializedValue;
                        if (serializedValue == null)
                        {
                            length = -1;
                        }
                        else
                        {
                            if (serializedValue is String)
                            {
                                strValue = (string)serializedValue;
                                length = strValue.Length;
                                // The start position is taken before this value is appended below,
                                // so it equals the character offset of the value within the
                                // combined string.
                                startPos = values.Length;
                            }
                            else
                            {
                                byte[] b = (Byte[])serializedValue;

                                // Binary values go into one stream one after another. Start is the
                                // byte offset at which this value begins, so two values of 4 and 6
                                // bytes get starts 0 and 4.
                                startPos = (int)ms.Position;
                                ms.Write(b, 0, b.Length);
                                ms.Position = startPos + b.Length;
                                length = b.Length;
                            }
                        }
                    }

                    // Each entry ends with ':', so the names string always ends in a separator and
                    // is empty only when no property was written.
                    names.Append(propertyValue.Name + ":" + (strValue != null ? "S" : "B") + ":" + startPos.ToString(CultureInfo.InvariantCulture) + ":" + length.ToString(CultureInfo.InvariantCulture) + ":");

                    if (strValue != null)
                        values.Append(strValue);
                }
                // Binary values are collected only when the loop completes. The stream is then
                // closed in the finally block.
                buf = ms.ToArray();
            }
            finally
            {
                
                if (ms != null)
                    ms.Close();
            }
            
            allNames = names.ToString();
            allValues = values.ToString();
        }

        private void WriteToEventLog(Exception e, string action)
        {
            
            // Entries use the provider's default name as the event source and are written to the
            // Application log.
            EventLog log = new EventLog();
            log.Source = _defaultName;
            log.Log = _eventLogName;

            string message = "An exception occurred communicating with the data source.\n\n";
            message += "Action: " + action + "\n\n";
            message += "Exception: " + e.ToString();

            log.WriteEntry(message);
        }


        private DbCommand CustomCommandBuilder(string query, DbConnection conn)
        {
            DbCommand command = _dbProviderFactory.CreateCommand();
            command.Connection = conn;
            // Every ':' in the SQL text is swapped for the placeholder, not only parameter
            // markers, so a query literal containing a colon would be rewritten too. With the base
            // ":" the text is unchanged; with "@" ":userid" becomes "@userid".
            command.CommandText = query.Replace(":", GetParameterPlaceHolder());
            return command;
        }


        private DbParameter CustomParameterBuilder(string name, DbType dbType, object value)
        {
            DbParameter parameter = _dbProviderFactory.CreateParameter();
            parameter.ParameterName = FormatParameterName(name);
            
            ApplyParameterInfo(parameter, dbType, value);
            return parameter;
        }

        /// <summary>
        /// The size overload is used for string parameters, which are bound with a length of 255.
        /// </summary>
        private DbParameter CustomParameterBuilder(string name, DbType dbType, int size, object value)
        {
            DbParameter parameter = _dbProviderFactory.CreateParameter();
            parameter.ParameterName = FormatParameterName(name);
            parameter.Size = size;
            ApplyParameterInfo(parameter, dbType, value);
            return parameter;
        }

        /// <summary>
        /// Offers a point for specialized providers to read
        /// a field value from a data reader.
        /// </summary>
        /// <remarks>The base implementation returns the raw value
        /// of the field.
        /// </remarks>
        /// <param name="reader">
        /// The reader to read the value from.
        /// </param>
        /// <param name="i">
        /// The index of the field.
        /// </param>
        /// <param name="dbType">
        /// The type as which the value shall be interpreted.
        /// </param>
        protected virtual object ReadField(IDataReader reader, int i, DbType dbType) {
            return reader.GetValue(i);
        }

        /// <summary>
        /// Offers a point for specialized providers to apply specific
        /// parameter information for a given parameter.
        /// </summary>
        /// <remarks>The base implementation just sets sets an explicit
        /// DbType to the parameter and assigns the value passed to it.
        /// Specialized providers may override it specific requirements
        /// (like setting string to the parameter to NCHAR columns etc.).
        /// </remarks>
        /// <param name="parameter">
        /// The parameter object onto which parameter
        /// information shall be applied.
        /// </param>
        /// <param name="dbType">
        /// The type as which the value shall be interpreted.
        /// </param>
        /// <param name="value">
        /// The value which shall be assigned to the parameter.
        /// </param>
        protected virtual void ApplyParameterInfo(DbParameter parameter, DbType dbType, object value)
        {
            // Derived providers can override this to change how a type maps to the database. The
            // base sets the DbType first and then the value.
            parameter.DbType = dbType;
            parameter.Value = value;
        }
        #endregion
    }
}

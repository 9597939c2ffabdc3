/*
 * Role management for ASP.NET over three tables: aspnet_roles, aspnet_users and
 * aspnet_usersinroles. A subclass supplies the ADO.NET DbProviderFactory that runs every
 * statement. Initialize must run first, because it sets the application name and connection string
 * that every database call reads. Each public method opens its own connection, builds commands
 * through CreateCommand and CreateParameter, and closes the connection in a finally block. Names
 * and application names are lowered on both sides of each comparison, so lookups ignore case.
 * Query failures are always wrapped in ProviderException, while the write methods wrap only when
 * event logging is on and otherwise rethrow the original exception.
 */
using JallaRel.Common.Web;
using System;
using System.Collections.Generic;
using System.Text;

namespace JallaRel.Common.Web.Providers
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Configuration.Provider;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using System.Web.Security;

    public abstract class DbRoleProvider : RoleProvider
    {
        /// <summary>
        /// Name of the event log that WriteToEventLog writes to. The entry source is the default
        /// name passed to the constructor, not the name given to Initialize.
        /// </summary>
        private const string DefaultEventLog = "Application";
        /// <summary>
        /// Message that callers see in each wrapping ProviderException. The real exception is kept
        /// as its InnerException and, when logging is on, in the event log entry.
        /// </summary>
        private const string PROVIDERINTERNALERROR = "An exception occurred. Please contact your administrator.";

        /// <summary>
        /// CreateRole also raises this message for a role name that contains a comma, not only for
        /// an empty one.
        /// </summary>
        private const string MSG_ROLE_NAME_NOT_DEFINED = "Role name must be defined.";
        private const string MSG_USER_NAME_NOT_DEFINED = "User name must be defined.";

        /// <summary>
        /// Set by Initialize and copied onto each new connection, so any call made before
        /// Initialize has no connection string.
        /// </summary>
        private string connectionString;

        /// <summary>
        /// Fills in the provider name when Initialize receives none, and serves as the event log
        /// source.
        /// </summary>
        private readonly string defaultName;
        private readonly string defaultDescription;

        /// <summary>
        /// Scopes every query to one application. Reads compare it lowercased against
        /// LOWER(applicationname), so "MyApp" and "myapp" select the same rows. CreateRole stores
        /// it exactly as set.
        /// </summary>
        private string applicationName;

        /// <summary>
        /// Factory for every connection, command and parameter used here, so it decides which
        /// ADO.NET driver runs the SQL.
        /// </summary>
        private readonly DbProviderFactory provider;

        private DbDataAccess store;


        /// <summary>
        /// Subclasses pass their default name and description for Initialize, and the factory of
        /// their database driver. Nothing touches the database until Initialize has set the
        /// connection string.
        /// </summary>
        protected DbRoleProvider(string defaultName, string defaultDescription, DbProviderFactory provider)
        {
            this.defaultName = defaultName;
            this.defaultDescription = defaultDescription;
            this.provider = provider;
        }

        /// <summary>
        /// Called once, as the last step of Initialize, after the application name and connection
        /// string are known. The result is kept in the store field.
        /// </summary>
        internal abstract DbDataAccess CreateStore();

        /// <summary>
        /// Off by default, so failures reach callers without any event log entry.
        /// </summary>
        private bool writeExceptionsToEventLog = false;

        /// <summary>
        /// Read in every catch block. In the write methods it also chooses between wrapping the
        /// failure (true) and rethrowing the original exception (false).
        /// </summary>
        public bool WriteExceptionsToEventLog
        {
            get { return writeExceptionsToEventLog; }
            set { writeExceptionsToEventLog = value; }
        }

        /// <summary>
        /// Each method reads this again on every call, so setting it after Initialize changes the
        /// scope of all later queries.
        /// </summary>
        public override string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }


        //
        // System.Web.Security.RoleProvider methods.
        //

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");

            // ProviderBase.Initialize rejects a null or empty name, so the subclass default fills
            // in when none is configured.
            if (String.IsNullOrEmpty(name))
                name = this.defaultName;

            // An empty or missing description is replaced by the subclass default before
            // base.Initialize sees the collection.
            if (String.IsNullOrEmpty(config["description"]))
            {
                config.Remove("description");
                config.Add("description", this.defaultDescription);
            }

            // Initialize the abstract base class.
            base.Initialize(name, config);

            // Both values are read from config before the rejection check below, which throws on
            // attributes still left in the collection.
            applicationName = ConfigHelper.ReadApplicationName(config);
            this.connectionString
                = ConfigHelper.GetConnectionString(config);

            // Throw an exception if unrecognized attributes remain
            ConfigHelper.RejectUnrecognizedAttributes(config);

            // Runs only after every configuration step above has succeeded, so a configuration
            // error leaves store unset.
            this.store = CreateStore();
        }


        /// <summary>
        /// One COUNT query joins the three tables and matches application, user and role without
        /// regard to case; a count above zero means true. A zero count is then explained by up to
        /// two more queries: an unknown user or an unknown role throws instead of returning false.
        /// For example, ("Bob", "admins") returns true when the user bob is linked to the role
        /// Admins.
        /// </summary>
        public override bool IsUserInRole(string username, string roleName)
        {
            if (String.IsNullOrEmpty(roleName)) throw new ArgumentException(MSG_ROLE_NAME_NOT_DEFINED);
            if (String.IsNullOrEmpty(username)) throw new ArgumentException(MSG_USER_NAME_NOT_DEFINED);

            DbConnection conn = this.provider.CreateConnection();
            conn.ConnectionString = this.connectionString;

            // The join only pairs a user and a role that belong to the same application, because
            // r.applicationname is compared with the user's.
            string Sql = "SELECT COUNT(*) FROM aspnet_users u, aspnet_roles r, aspnet_usersinroles ur WHERE LOWER(u.applicationname) = :applicationname AND LOWER(r.applicationname) = LOWER(u.applicationname) AND u.userid = ur.userid AND r.roleid = ur.roleid AND LOWER(username) = :username AND LOWER(rolename) = :rolename";
            IDbCommand cmd = this.CreateCommand(Sql, conn);

            cmd.Parameters.Add(
                this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
            cmd.Parameters.Add(
                this.CreateParameter("username", DbType.String, username.ToLower()));
            cmd.Parameters.Add(
                this.CreateParameter("rolename", DbType.String, roleName.ToLower()));

            // Stays 0 if the reader returns no row, which the code below treats as "not in role".
            int result = 0;

            try
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                        result = reader.GetInt32(0);
                }
            }
            catch (Exception e)
            {
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "GetAllUsers");
                }

                throw new ProviderException(PROVIDERINTERNALERROR, e);
            }
            finally
            {
                // Runs on both success and failure; the reader has already been disposed by its
                // using block.
                conn.Close();
            }

            if (result > 0)
            {
                return true;
            }
            else
            {
                // check username existence
                if (!UserExists(username))
                    throw new ProviderException("Invalid user name");

                // check role existence
                if (!RoleExists(roleName))
                    throw new ProviderException("Invalid role name");

                // Reached only when the user and the role both exist but no membership row links
                // them.
                return false;
            }
        }

        /// <summary>
        /// Delegates to GetRoles, returning rolename values matched on username. Only an empty
        /// result triggers the existence check, so a known user with no roles gets an empty array,
        /// while an unknown user throws.
        /// </summary>
        public override string[] GetRolesForUser(string username)
        {
            if (String.IsNullOrEmpty(username)) throw new ArgumentException(MSG_USER_NAME_NOT_DEFINED);

            string[] result = this.GetRoles("rolename", "username", username.ToLower(), null);
            if (result == null || result.Length == 0)
            {
                // check username existence
                if (!UserExists(username))
                    throw new ProviderException("Invalid user name");
            }
            return result;
        }

        public override string[] GetUsersInRole(string roleName)
        {
            if (String.IsNullOrEmpty(roleName)) throw new ArgumentException(MSG_ROLE_NAME_NOT_DEFINED);

            // Same as GetRolesForUser with the columns swapped. An existing role with no members
            // yields an empty array, and an unknown role throws.
            string[] result = this.GetRoles("username", "rolename", roleName.ToLower(), null);
            if (result == null || result.Length == 0)
            {
                // check role existence
                if (!RoleExists(roleName))
                    throw new ProviderException("Invalid role name");
            }
            return result;
        }

        /// <summary>
        /// Returns the role names of the current application as stored, keeping their case and the
        /// order the database returns them in. With no rows it returns an empty array, not null.
        /// </summary>
        public override string[] GetAllRoles()
        {
            ArrayList roles = new ArrayList();

            DbConnection conn = this.provider.CreateConnection();
            conn.ConnectionString = this.connectionString;

            string sql = "SELECT rolename FROM aspnet_roles  WHERE LOWER(applicationname) = :applicationname";
            IDbCommand cmd = this.CreateCommand(sql, conn);

            cmd.Parameters.Add(
                this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));

            try
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        roles.Add(reader.GetString(0));
                    }
                }
            }
            catch (Exception e)
            {
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "QueryRoles");
                }

                throw new ProviderException(PROVIDERINTERNALERROR, e);
            }
            finally
            {
                conn.Close();
            }

            // The cast is valid because only strings were added to the list.
            return (string[])roles.ToArray(typeof(string));
        }

        /// <summary>
        /// Public, and also called by IsUserInRole, GetUsersInRole, FindUsersInRole and CreateRole.
        /// Each call opens its own connection and runs a COUNT query.
        /// </summary>
        public override bool RoleExists(string roleName)
        {
            if (String.IsNullOrEmpty(roleName)) throw new ArgumentException(MSG_ROLE_NAME_NOT_DEFINED);

            DbConnection conn = this.provider.CreateConnection();
            conn.ConnectionString = this.connectionString;

            string Sql;

            Sql = "SELECT COUNT(*) FROM aspnet_roles WHERE LOWER(applicationname) = :applicationname AND LOWER(rolename) = :rolename";

            IDbCommand cmd = this.CreateCommand(Sql, conn);
            cmd.Parameters.Add(
                this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
            cmd.Parameters.Add(
                this.CreateParameter("rolename", DbType.String, 255, roleName.ToLower()));

            int result = 0;

            try
            {
                conn.Open();

                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                        result = reader.GetInt32(0);
                }
            }
            catch (Exception e)
            {
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "RoleExists");
                }

                throw new ProviderException(PROVIDERINTERNALERROR, e);
            }
            finally
            {
                conn.Close();
            }

            // True for any matching count, including two stored names that differ only in case.
            return result > 0;
        }

        /// <summary>
        /// Private counterpart of RoleExists for aspnet_users. It is used only to tell an unknown
        /// user apart from an empty result; users are never created here.
        /// </summary>
        private bool UserExists(string username)
        {
            if (String.IsNullOrEmpty(username)) throw new ArgumentException(MSG_USER_NAME_NOT_DEFINED);

            DbConnection conn = this.provider.CreateConnection();
            conn.ConnectionString = this.connectionString;

            string Sql;

            Sql = "SELECT COUNT(*) FROM aspnet_users WHERE LOWER(applicationname) = :applicationname AND LOWER(username) = :username";

            IDbCommand cmd = this.CreateCommand(Sql, conn);
            cmd.Parameters.Add(
                this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
            cmd.Parameters.Add(
                this.CreateParameter("username", DbType.String, 255, username.ToLower()));

            int result = 0;

            try
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                        result = reader.GetInt32(0);
                }
            }
            catch (Exception e)
            {
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "UserExists");
                }

                throw new ProviderException(PROVIDERINTERNALERROR, e);
            }
            finally
            {
                conn.Close();
            }

            return result > 0;
        }

        public override void CreateRole(string roleName)
        {
            // A comma raises the same ArgumentException as an empty name, so "Admins,Editors" is
            // rejected with "Role name must be defined."
            if (String.IsNullOrEmpty(roleName)
                || roleName.IndexOf(',') >= 0)
                throw new ArgumentException(MSG_ROLE_NAME_NOT_DEFINED);
            // The existence check runs on its own connection before this insert, and the insert
            // does not repeat it.
            if (this.RoleExists(roleName))
                throw new ProviderException("Role exists");

            DbConnection conn = this.provider.CreateConnection();
            try
            {
                conn.ConnectionString = this.connectionString;

                // The role key is generated here, not by the database.
                Guid roleId = Guid.NewGuid();

                string sql = "INSERT INTO aspnet_roles (applicationname, roleid, rolename) VALUES (:applicationname, :roleid, :rolename)";
                IDbCommand cmd = this.CreateCommand(sql, conn);
                // Application and role name are stored with their case intact; later lookups lower
                // both sides, so "Admins" is found as "admins".
                cmd.Parameters.Add(
                    this.CreateParameter("applicationname", DbType.String, 255, ApplicationName));
                cmd.Parameters.Add(
                    this.CreateParameter("roleid", DbType.Guid, 255, roleId));
                cmd.Parameters.Add(
                    this.CreateParameter("rolename", DbType.String, 255, roleName));

                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // With logging on, the failure is logged and wrapped in the generic message. With
                // logging off, the driver's own exception reaches the caller unchanged.
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "CreateRole");
                    throw new ProviderException(PROVIDERINTERNALERROR, e);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Deletes the role's memberships first and then the role row. It returns true only if a
        /// role row was removed, so an unknown role yields false rather than an exception.
        /// </summary>
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole)
        {
            if (String.IsNullOrEmpty(roleName)) throw new ArgumentException(MSG_ROLE_NAME_NOT_DEFINED);

            DbConnection conn = this.provider.CreateConnection();
            conn.ConnectionString = this.connectionString;

            bool result = false;

            try
            {
                // UsersInRole runs on its own connection, before conn is opened. A populated role
                // with throwOnPopulatedRole false carries on, and its memberships are deleted.
                if (UsersInRole("rolename", roleName.ToLower(), false, false))
                {
                    // Thrown inside the try, so the catch below replaces it with the generic
                    // message when logging is on and rethrows it unchanged when logging is off.
                    if (throwOnPopulatedRole)
                        throw new ProviderException("There are users currently associated with the role");
                }

                // The two DELETE statements share a connection but no transaction, so a failure
                // after the first leaves the role row in place with its memberships gone.
                IDbCommand cmd = CreateCommand(this.SqlDeleteRole, conn);
                cmd.Parameters.Add(
                    this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
                cmd.Parameters.Add(this.CreateParameter("rolename", DbType.String, 255, roleName.ToLower()));
                conn.Open();
                cmd.ExecuteNonQuery();

                cmd = this.CreateCommand(
                    "DELETE FROM aspnet_roles WHERE LOWER(applicationname) = :applicationname AND LOWER(rolename) = :rolename", conn);
                cmd.Parameters.Add(
                    this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
                cmd.Parameters.Add(
                    this.CreateParameter("rolename", DbType.String, 255, roleName.ToLower()));
                // ExecuteNonQuery returns the affected row count; zero means no role matched.
                result = (cmd.ExecuteNonQuery() > 0);
            }
            catch (Exception e)
            {
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "DeleteRole");
                    throw new ProviderException(PROVIDERINTERNALERROR, e);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                conn.Close();
            }

            return result;
        }

        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            DbConnection conn = this.provider.CreateConnection();

            try
            {
                conn.ConnectionString = this.connectionString;
                conn.Open();

                // One transaction covers every user-role pair, so the batch is stored completely
                // or not at all.
                DbTransaction tran = conn.BeginTransaction(IsolationLevel.ReadCommitted);

                try
                {
                    string selectIdsSql = "SELECT u.userid, r.roleid FROM aspnet_users u, aspnet_roles r WHERE LOWER(u.applicationname) = :applicationname and LOWER(u.applicationname) = LOWER(r.applicationname) AND LOWER(u.username) = :username AND LOWER(r.rolename) = :rolename";
                    IDbCommand selectIdsCmd = this.CreateCommand(selectIdsSql, conn);
                    selectIdsCmd.Transaction = tran;
                    // Both commands are built once with placeholder values; the loop only changes
                    // parameter values for each pair.
                    DbParameter paramApplicationName = this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower());
                    DbParameter paramUserName = this.CreateParameter("username", DbType.String, 255, "");
                    DbParameter paramRoleName = this.CreateParameter("rolename", DbType.String, 255, "");
					selectIdsCmd.Parameters.Add(paramApplicationName);
                    selectIdsCmd.Parameters.Add(paramUserName);
                    selectIdsCmd.Parameters.Add(paramRoleName);

                    string insertSql = "INSERT INTO aspnet_usersinroles (userid, roleid) VALUES (:userid, :roleid)";
                    IDbCommand insertCmd = this.CreateCommand(insertSql, conn);
                    insertCmd.Transaction = tran;
                    // Null until the first pair is found; each value is set through
                    // ApplyParameterInfo before every insert.
                    DbParameter paramUserId = this.CreateParameter("userid", DbType.Guid, 255, null);
                    DbParameter paramRoleId = this.CreateParameter("roleid", DbType.Guid, 255, null);
                    insertCmd.Parameters.Add(paramUserId);
                    insertCmd.Parameters.Add(paramRoleId);
                    // Processes the cross product of both arrays. For 2 users and 3 roles, six
                    // select-and-insert rounds run, and the commit happens only after all six
                    // succeed.
                    for (int i = 0; i < usernames.Length; i++)
                    {
                        // Check mandantory parameter
                        string username = usernames[i];
                        // An empty name throws inside the transaction, so pairs already inserted
                        // in this call are rolled back.
                        if (String.IsNullOrEmpty(username)) throw new ArgumentException(MSG_USER_NAME_NOT_DEFINED);

                        for (int j = 0; j < roleNames.Length; j++)
                        {
                            // Check mandantory parameter
                            string roleName = roleNames[j];
                            if (String.IsNullOrEmpty(roleName)) throw new ArgumentException(MSG_ROLE_NAME_NOT_DEFINED);

                            paramUserName.Value = username.ToLower();
                            paramRoleName.Value = roleName.ToLower();
                            // The reader is closed before insertCmd runs because the connection cannot
                            // execute another command while a reader is open.
                            IDataReader reader = selectIdsCmd.ExecuteReader();
                            if (reader.Read())
                            {
                                // ReadField lets a subclass convert the driver's value; the cast
                                // requires the result to be a Guid.
                                Guid userid = (Guid)ReadField(reader, 0, DbType.Guid);
                                Guid roleid = (Guid)ReadField(reader, 1, DbType.Guid);
                                // Goes through ApplyParameterInfo rather than setting Value
                                // directly, so subclass conversions apply to these parameters too.
                                ApplyParameterInfo(paramUserId, DbType.Guid, userid);
                                ApplyParameterInfo(paramRoleId, DbType.Guid, roleid);
                                reader.Close();
                                insertCmd.ExecuteNonQuery();
                            }
                            else
                            {
                                // A missing user or role aborts the whole batch, and the message
                                // does not say which of the two was missing. The reader is closed
                                // first so the rollback can run on the connection.
                                reader.Close();
                                throw new ProviderException(string.Format("User {0} or role {1} was not found", username, roleName));
                            }
                        }
                    }
                    tran.Commit();
                }
                catch
                {
                    // Any failure, including an ArgumentException or a driver error, rolls back
                    // here and then reaches the outer handlers.
                    tran.Rollback();
                    throw;
                }
            }
            catch (ProviderException e)
            {
                // The not-found ProviderException keeps its own message naming the user and role;
                // it is only logged, never rewrapped.
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "AddUsersToRoles");
                }

                throw;
            }
            catch (Exception e)
            {
                // All other exceptions, for example an empty name, are wrapped only when logging
                // is on.
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "AddUsersToRoles");
                    throw new ProviderException(PROVIDERINTERNALERROR, e);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// usernameToMatch is lowered and used as a LIKE pattern, so the caller supplies any
        /// wildcards. For example, "j%" matches John and jane within the role, while "john" matches
        /// only that name, ignoring case.
        /// </summary>
        public override string[] FindUsersInRole(string roleName, string usernameToMatch)
        {
            if (String.IsNullOrEmpty(roleName)) throw new ArgumentException(MSG_ROLE_NAME_NOT_DEFINED);
            if (String.IsNullOrEmpty(usernameToMatch)) throw new ArgumentException(MSG_USER_NAME_NOT_DEFINED);

            string[] result = GetRoles("username", "rolename", roleName.ToLower(), usernameToMatch.ToLower());
            if (result == null || result.Length == 0)
            {
                // check role existence
                if (!RoleExists(roleName))
                    throw new ProviderException("Invalid role name");
            }
            return result;
        }

        /// <summary>
        /// Runs one DELETE per user-role pair inside a single transaction. A pair that is not
        /// linked, or a name that does not exist, deletes nothing and raises no error.
        /// </summary>
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            DbConnection conn = this.provider.CreateConnection();

            try
            {
                conn.ConnectionString = this.connectionString;
                conn.Open();

                DbTransaction tran = conn.BeginTransaction(IsolationLevel.ReadCommitted);

                try
                {
                    IDbCommand cmd = CreateCommand(this.SqlRemoveUsersFromRoles, conn);
                    cmd.Transaction = tran;

                    // The statement uses the application name twice, under two names, and each
                    // name is bound to its own parameter.
                    var paramApplicationName1 = CreateParameter("applicationname1", DbType.String, 255, ApplicationName.ToLower());
                    var paramRoleName = CreateParameter("rolename", DbType.String, 255, "");
                    var paramApplicationName2 = CreateParameter("applicationname2", DbType.String, 255, ApplicationName.ToLower());
                    var paramUserName = CreateParameter("username", DbType.String, 255, "");

                    cmd.Parameters.Add(paramApplicationName1);
                    cmd.Parameters.Add(paramRoleName);
                    cmd.Parameters.Add(paramApplicationName2);
                    cmd.Parameters.Add(paramUserName);

                    for (int i = 0; i < usernames.Length; i++)
                    {
                        // Check mandantory parameter
                        string username = usernames[i];
                        if (String.IsNullOrEmpty(username)) throw new ArgumentException(MSG_USER_NAME_NOT_DEFINED);

                        for (int j = 0; j < roleNames.Length; j++)
                        {
                            // Check mandantory parameter
                            string roleName = roleNames[j];
                            if (String.IsNullOrEmpty(roleName)) throw new ArgumentException(MSG_ROLE_NAME_NOT_DEFINED);

                            paramRoleName.Value = roleName.ToLower();
                            paramUserName.Value = username.ToLower();
                            // The affected row count is ignored, so missing memberships pass
                            // silently.
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch
                {
                    // The error is logged and wrapped once, by the outer catch.
                    tran.Rollback();
                    throw;
                }
                // Reached only if every DELETE succeeded; the inner catch has already rolled back
                // otherwise.
                tran.Commit();
            }
            catch (Exception e)
            {
                // With logging on, the failure is wrapped in the generic message; otherwise the
                // caught exception is rethrown.
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "RemoveUsersFromRoles");
                    throw new ProviderException(PROVIDERINTERNALERROR, e);
                }
                else
                {
                    throw e;
                }
            }
            finally
            {
                conn.Close();
            }
        }

        //
        // aspnet_Utility_ private helper methods.
        //

        private string[] GetRoles(string resultColumn, string matchColumn, string matchValue, string likeValue)
        {
            // Builds one SELECT that returns resultColumn for memberships where LOWER(matchColumn)
            // equals matchValue. A non-null likeValue adds a LIKE filter on resultColumn. The
            // column names are the literals passed by the callers in this class. Values come back
            // as stored, not lowered; no rows gives an empty array.
            ArrayList roles = new ArrayList();

            DbConnection conn = this.provider.CreateConnection();
            conn.ConnectionString = this.connectionString;

            // For ("rolename", "username", "bob", null) the text ends with "AND LOWER(username) =
            // :username", and the parameter below is named username to match.
            string query = "SELECT " + resultColumn + 
                " from aspnet_users u, aspnet_roles r, aspnet_usersinroles ur " +
                "WHERE LOWER(u.applicationname) = :applicationname AND LOWER(r.applicationname) = LOWER(u.applicationname) AND " +
                "u.userid = ur.userid AND r.roleid = ur.roleid AND LOWER(" + matchColumn + ") = :" + matchColumn;
            // For FindUsersInRole this appends "AND LOWER(username) LIKE :username". The callers
            // pass different result and match columns, so the two parameter names differ.
            if (likeValue != null)
            {
                query = query + " AND LOWER(" + resultColumn + ") LIKE :" + resultColumn;
            }

            IDbCommand cmd = this.CreateCommand(query, conn);
            cmd.Parameters.Add(
                this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
            // Each parameter is named after its column, and CreateCommand has already turned
            // ":username" into the subclass placeholder.
            cmd.Parameters.Add(
                this.CreateParameter(matchColumn, DbType.String, matchValue));
            if (likeValue != null)
            {
                cmd.Parameters.Add(
                    this.CreateParameter(resultColumn, DbType.String, likeValue));
            }

            try
            {
                conn.Open();

                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        roles.Add(reader.GetString(0));
                    }
            }
            catch (Exception e)
            {
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "GetAllUsers");
                }

                throw new ProviderException(PROVIDERINTERNALERROR, e);
            }
            finally
            {
                conn.Close();
            }

            return (string[])roles.ToArray(typeof(string));
        }

        /// <summary>
        /// Counts memberships in the current application whose matchColumn matches matchValue. It
        /// returns true when at least one exists. DeleteRole is the only caller shown and passes
        /// rolename with useLike and matchCase both false.
        /// </summary>
        private bool UsersInRole(string matchColumn, string matchValue, bool useLike, bool matchCase)
        {
            DbConnection conn = this.provider.CreateConnection();
            conn.ConnectionString = this.connectionString;

            string Sql = "SELECT COUNT(*) FROM aspnet_users u, aspnet_roles r, aspnet_usersinroles ur WHERE LOWER(u.applicationname) = :applicationname AND LOWER(r.applicationname) = LOWER(u.applicationname) AND u.userid = ur.userid AND r.roleid = ur.roleid AND ";
            // With matchCase the column is compared raw, so matchValue must have the stored case.
            // Otherwise the column is lowered and matchValue is expected in lower case. useLike
            // switches between = and LIKE.
            if (matchCase)
            {
                if (!useLike) Sql = Sql + matchColumn + " = :" + matchColumn;
                else Sql = Sql + matchColumn + " LIKE :" + matchColumn;
            }
            else
            {
                if (!useLike) Sql = Sql + "LOWER(" + matchColumn + ") = :" + matchColumn;
                else Sql = Sql + "LOWER(" + matchColumn + ") LIKE :" + matchColumn;
            }

            IDbCommand cmd = this.CreateCommand(Sql, conn);
            cmd.Parameters.Add(
                this.CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
            cmd.Parameters.Add(
                this.CreateParameter(matchColumn, DbType.String, matchValue));

            int result = 0;

            try
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                    if (reader.Read())
                    {
                        result = reader.GetInt32(0);
                    }
            }
            catch (Exception e)
            {
                if (WriteExceptionsToEventLog)
                {
                    WriteToEventLog(e, "HasUsersRoles");
                }

                throw new ProviderException(PROVIDERINTERNALERROR, e);
            }
            finally
            {
                conn.Close();
            }

            return result > 0;
        }

        /// <summary>
        /// Writes one entry per failure, giving the action label and the full exception text,
        /// including the stack and inner exceptions.
        /// </summary>
        private void WriteToEventLog(Exception exception, string action)
        {
            var log = new EventLog();

            log.Source = this.defaultName;
            log.Log = DefaultEventLog;

            string message = "An exception occurred communicating with the data source.\n\n";
            message += "Action: " + action + "\n\n";
            message += "Exception: " + exception.ToString();

            log.WriteEntry(message);
        }

        /// <summary>
        /// Every colon in commandText is replaced, not only those that begin parameter names, so
        /// the SQL in this class uses colons only as parameter markers.
        /// </summary>
        private DbCommand CreateCommand(string commandText, DbConnection conn)
        {
            DbCommand cmd = this.provider.CreateCommand();
            cmd.Connection = conn;
            cmd.CommandText = commandText.Replace(":", this.GetParameterPlaceHolder());
            return cmd;
        }

        protected virtual string GetParameterPlaceHolder() => ":";

        /// <summary>
        /// Leaves Size at the provider's default; it is used where the match value has no fixed
        /// length.
        /// </summary>
        private DbParameter CreateParameter(string name, DbType dbType, object value)
        {
            DbParameter param = this.provider.CreateParameter();
            param.ParameterName = FormatParameterName(name);
            ApplyParameterInfo(param, dbType, value);
            return param;
        }

        /// <summary>
        /// Applied to each parameter name here, so a subclass can add the prefix its driver expects
        /// while the SQL text keeps plain names.
        /// </summary>
        protected virtual string FormatParameterName(string name) => name;

        /// <summary>
        /// Same as the overload above, but also sets Size, here always 255.
        /// </summary>
        private DbParameter CreateParameter(string name, DbType dbType, int size, object value)
        {
            DbParameter param = this.provider.CreateParameter();
            param.ParameterName = FormatParameterName(name);
            param.Size = size;
            ApplyParameterInfo(param, dbType, value);
            return param;
        }

        /// <summary>
        /// Default returns the driver's raw value; AddUsersToRoles needs a Guid back for the id
        /// columns.
        /// </summary>
        protected virtual object ReadField(IDataReader reader, int i, DbType dbType) => reader.GetValue(i);
        /// <summary>
        /// Single point where type and value are set, so a subclass can convert values for its
        /// driver, for example Guids.
        /// </summary>
        protected virtual void ApplyParameterInfo(DbParameter parameter, DbType dbType, object value)
        {
            parameter.DbType = dbType;
            parameter.Value = value;
        }

        /// <summary>
        /// Removes all memberships of one role. The subquery must yield at most one roleid for the
        /// application and name, because the comparison uses =.
        /// </summary>
        protected virtual string SqlDeleteRole => "DELETE FROM aspnet_usersinroles WHERE roleid = (SELECT roleid FROM aspnet_roles WHERE LOWER(applicationname) = :applicationname AND LOWER(rolename) = :rolename)";

        /// <summary>
        /// Removes one membership, finding the role and the user by lowered name within the
        /// application. If either subquery finds nothing, no row is deleted.
        /// </summary>
        protected virtual string SqlRemoveUsersFromRoles => "DELETE FROM aspnet_usersinroles WHERE roleid = (SELECT roleid FROM aspnet_roles WHERE LOWER(applicationname) = :applicationname1 AND LOWER(rolename) = :rolename)  AND userid = (SELECT userid FROM aspnet_users WHERE LOWER(applicationname) = :applicationname2 AND LOWER(username) = :username)";
    }
}

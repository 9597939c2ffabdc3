/*
 * Runs the SQL behind user records: finding a user id, creating or refreshing a user row,
 * recording activity, updating columns, and deleting a user along with their role, profile and
 * membership rows. Lookups match the lowercased application name from the constructor together
 * with a lowercased column. Changes then target either the id found or that same name pair. Most
 * methods use an open connection supplied by the caller, but UpdateUser creates and opens its own
 * from the factory. SQL is written with ":" parameters, and subclasses can change the marker, the
 * names, value binding and value reading through four virtual hooks.
 */
using System;
using System.Configuration.Provider;
using System.Data.Common;
using System.Data;
using System.Web.Security;

namespace JallaRel.Common.Web.Providers
{
    internal class DbDataAccess
    {
        private ProviderBase _provider;
        private string _applicationName;
        private DbProviderFactory _provider_factory;

        /// <summary>
        /// Every ":" in SQL text passed to CreateCommand is replaced by this marker, not only those
        /// that start parameter names. A subclass for a provider with another prefix therefore only
        /// needs to override this.
        /// </summary>
        protected virtual string ParameterMarker() { return ":"; }

        /// <summary>
        /// Returns the name unchanged by default, so a subclass can rename parameters to suit its
        /// provider.
        /// </summary>
        protected virtual string MapParameterName(string name) { return name; }

        public DbDataAccess(ProviderBase provider, DbProviderFactory providerFactory, string applicationName) 
        {
            _provider = provider; 
            _applicationName = applicationName;
            _provider_factory = providerFactory;
        }

        /// <summary>
        /// Wraps the overload below and throws on failure. Success returns the user id, and each of
        /// the two failure statuses that overload can report becomes a ProviderException.
        /// </summary>
        public object CreateUser(DbConnection connection, bool isUserAnonymous, string username, object userId, bool userIsOnline)  
        {
            MembershipCreateStatus status;
            object result = CreateUser(connection, isUserAnonymous, username, userId, userIsOnline, out status);

            switch(status) 
            {
                case MembershipCreateStatus.Success:
                    break;
                case MembershipCreateStatus.InvalidUserName:
                    throw new ProviderException("Invalid user name");
                case MembershipCreateStatus.DuplicateUserName:
                    throw new ProviderException("Duplicate user name");
            }

            return result;
        }

        public object CreateUser(DbConnection connection, bool isUserAnonymous, string username, object userId, bool userIsOnline, out MembershipCreateStatus status) 
        {
            IDbCommand cmd = null;
            status = MembershipCreateStatus.Success;

            bool userIsAnonymous;

            object existingUserId;
            // The name is lowercased here and FindUserId also lowers the column, so the lookup
            // ignores case. The insert further down stores the name exactly as given.
            existingUserId = FindUserId(connection, "username", DbType.String, username.ToLower(), out userIsAnonymous, false);
            if (existingUserId != null) 
            {
                // An existing row counts as a duplicate when the caller marks the user online, or
                // passes an id that differs from the stored one. Both ids are cast to Guid.
                if (userIsOnline || (userId != null) && ((Guid)existingUserId != (Guid)userId)) 
                {
                    status = MembershipCreateStatus.DuplicateUserName;
                    return existingUserId;
                }

                // When neither side is anonymous, the existing row is reused: its last activity
                // time is refreshed, it is marked not anonymous, and its id is returned with
                // Success status.
                if (!userIsAnonymous && !isUserAnonymous) 
                {
                    cmd = CreateCommand("UPDATE aspnet_users SET lastactivitydate = :lastactivitydate, isanonymous = FALSE WHERE userid = :userid ", connection);
                    cmd.Parameters.Add(CreateParameter("lastactivitydate", DbType.DateTime, DateTime.Now));
                    cmd.Parameters.Add(CreateParameter("userid", DbType.Guid, existingUserId));

                    cmd.ExecuteNonQuery();
                }

                return existingUserId;
            }

            // Reached only when no row matched. An empty name gives InvalidUserName and a null
            // result.
            if (string.IsNullOrEmpty(username))
            {
                status = MembershipCreateStatus.InvalidUserName;
                return existingUserId;
            }

            DateTime now = DateTime.Now;

            cmd = CreateCommand("INSERT INTO aspnet_users " +
                          "( lastactivitydate, applicationname, username, userid, isanonymous) " +
                          "VALUES " +
                          "( :lastactivitydate, :applicationname, :username, :userid, :isanonymous)", connection);

            cmd.Parameters.Add(CreateParameter("lastactivitydate", DbType.DateTime, now));

            // A supplied id must be a Guid. When none is given, a new Guid is generated, and that
            // id is what the method returns.
            if ((userId != null) && !(userId is Guid))
            {
                throw new System.ArgumentException("userid");
            }

            if (userId == null)
                userId = Guid.NewGuid();

            cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, ApplicationName));
            cmd.Parameters.Add(CreateParameter("userid", DbType.Guid, userId));
            cmd.Parameters.Add(CreateParameter("username", DbType.String, 255, username));
            cmd.Parameters.Add(CreateParameter("isanonymous", DbType.Boolean, isUserAnonymous));

            cmd.ExecuteNonQuery();

            return userId;
        }

        /// <summary>
        /// filterBy is concatenated into the SQL as both column name and parameter name, so it must
        /// be a column of aspnet_users. With view false the column is lowered before comparing, so
        /// filterValue should already be lowercase; with view true the comparison is exact. Only
        /// the first matching row is read, and null is returned when none matches.
        /// </summary>
        public object FindUserId(DbConnection connection, 
            string filterBy, /*for email - email, for username - username*/
            DbType filterDataType, 
            object filterValue,
            out bool userIsAnonymous, bool view)
        {
            /* initialization of the returned output parameter*/
            userIsAnonymous = false;

            /* evaluation of the sql filter part */
            string sqlSelectFilter = "SELECT userid, isanonymous FROM aspnet_users WHERE LOWER(applicationname) = :applicationname AND ";
            if (view)
            {
                sqlSelectFilter = sqlSelectFilter + filterBy + " = :" + filterBy;
            }
            else
            {
                sqlSelectFilter = sqlSelectFilter + "LOWER(" + filterBy + ") = :" + filterBy;
            }


            IDbCommand cmd = CreateCommand(sqlSelectFilter, connection);
            cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
            cmd.Parameters.Add(CreateParameter(filterBy, filterDataType, filterValue));

            object userId = null;
            IDataReader reader = null;

            try
            {
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // ReadValue lets a subclass convert the provider's value, but the cast
                    // requires a Guid to come back.
                    userId = (Guid)ReadValue(reader, 0, DbType.Guid);
                    userIsAnonymous = !reader.GetBoolean(1);
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return userId;
        }        

        /// <summary>
        /// Returns true when at least one row was deleted. The aspnet_users row is removed when all
        /// targets are requested, or when each of the three dependent tables was either cleared or
        /// already had no rows for this user; a failed delete or count is thrown to the caller.
        /// </summary>
        public bool DeleteUser(DbConnection connection, string username, DeleteTargets opts) 
        {
            int tablesDeleted = 0;
            int tablesSettled = 0;

            object userId;
            bool isanon;

            // The lookup ignores case, and an unknown user returns false before any table is
            // touched.
            userId = FindUserId(connection, "username", DbType.String, username.ToLower(), out isanon, false);
  
            if (userId == null)
            {
                return false;
            }


            IDbCommand cmd;
            // For each dependent table, a requested target is deleted and always counts as
            // settled. A table that was not requested counts as settled only if it has no rows for
            // this user.
            if ((opts & DeleteTargets.Roles) != 0) 
            {            
                cmd = CreateCommand("DELETE FROM aspnet_usersinroles WHERE userid = :userid", connection);
                cmd.Parameters.Add(CreateParameter("userid", DbType.Guid, userId));
                // tablesDeleted counts the tables that had rows deleted; tablesSettled counts the
                // dependent tables settled for this user. A failed delete is thrown to the caller.
                if (cmd.ExecuteNonQuery() > 0) tablesDeleted++;
                tablesSettled++;
            } 
            else if (GetTableRowCount(connection, "aspnet_usersinroles", userId) == 0) 
            {
                tablesSettled++;
            }

            string sql;
            if ((opts & DeleteTargets.Profiles) != 0) 
            {
                sql = "DELETE FROM aspnet_profiles WHERE userid = :userid";
                cmd = CreateCommand(sql, connection);
                cmd.Parameters.Add(CreateParameter("userid", DbType.Guid, userId));
                if (cmd.ExecuteNonQuery() > 0) tablesDeleted++;
                tablesSettled++;
            } 
            else if (GetTableRowCount(connection, "aspnet_profiles", userId) == 0) 
            {
                tablesSettled++;
            }

            if ((opts & DeleteTargets.Membership) != 0) 
            {
                sql = "DELETE FROM aspnet_membership WHERE userid = :userid";
                cmd = CreateCommand(sql, connection);
                cmd.Parameters.Add(CreateParameter("userid", DbType.Guid, userId));

                if (cmd.ExecuteNonQuery() > 0) tablesDeleted++;
                tablesSettled++;
            } 
            else if (GetTableRowCount(connection, "aspnet_membership", userId) == 0) 
            {
                tablesSettled++;
            }

            // Example: opts is Membership while the user still has role rows but no profile rows.
            // Roles are not settled, profiles are, and membership is deleted and settled, so
            // tablesSettled is 2 and the aspnet_users row stays.
            if (((opts & DeleteTargets.All) == DeleteTargets.All) || (tablesSettled == 3)) 
            {
                sql = "DELETE FROM aspnet_users WHERE userid = :userid";
                cmd = CreateCommand(sql, connection);
                cmd.Parameters.Add(CreateParameter("userid", DbType.Guid, userId));

                if (cmd.ExecuteNonQuery() > 0) tablesDeleted++;
            }

            // True when any of the up to four deletes removed a row. False when the user exists
            // but nothing was deleted.
            return tablesDeleted > 0;
        }

        public Guid TouchUser(DbConnection connection, MembershipUser user) 
        {
            object userId;
            bool isanon;
            userId = FindUserId(connection, "username", DbType.String, user.UserName.ToLower(), out isanon, false);
            // Fails when no row has this name, or when the MembershipUser carries a provider key
            // that differs from the stored id.
            if ((userId == null) || ((user.ProviderUserKey != null) && ((Guid)userId != (Guid)user.ProviderUserKey))) 
            {
                throw new ProviderException("User does not exist.");
            }

            // The update matches by application name and user name rather than by the id just
            // found, with both sides lowercased.
            IDbCommand cmd = CreateCommand("UPDATE aspnet_users " +
                             "SET " + 
                             "lastactivitydate = :lastactivitydate " +
                             "WHERE LOWER(applicationname) = :applicationname AND LOWER(username) = :username", connection);

            cmd.Parameters.Add(CreateParameter("lastactivitydate", DbType.DateTime, DateTime.Now));
            cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
            cmd.Parameters.Add(CreateParameter("username", DbType.String, 255, user.UserName.ToLower()));
            cmd.ExecuteNonQuery();

            return (Guid)userId;
        }

        public void UpdateUser(
            string connectionString,
            string login,
            params object[] parameters)
        {
            /*parameters: each three sequential items define user's parameter name, data type and value*/
            
            DbConnection connection = _provider_factory.CreateConnection();
            connection.ConnectionString = connectionString;
            string sqlUpdate =
                "UPDATE aspnet_users " +
                "SET ";

            for (int i = 0; i < parameters.Length; i = i + 3)
            {
                sqlUpdate = sqlUpdate + (string)parameters[i] +
                    " = :" + (string)parameters[i];
                if (i + 3 < parameters.Length)
                {
                    sqlUpdate = sqlUpdate + ", ";
                }
                else
                {
                    sqlUpdate = sqlUpdate + " ";
                }
            }

            sqlUpdate = sqlUpdate + "WHERE " +
                    "LOWER(applicationname) = :applicationname AND LOWER(username) = :username";

            IDbCommand cmd = CreateCommand(sqlUpdate, connection);

            // The length must be a multiple of three, or parameters[i + 1] or parameters[i + 2] is
            // read past the end.
            for (int i = 0; i < parameters.Length; i = i + 3)
            {
                cmd.Parameters.Add(CreateParameter((string)parameters[i], (DbType)parameters[i + 1], parameters[i + 2]));
            }

            cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));
            cmd.Parameters.Add(CreateParameter("username", DbType.String, 255, login.ToLower()));

            // The connection is opened only for this one statement and is closed in finally, even
            // when execution throws.
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }
        }
        /// <summary>
        /// The default only sets the type and value; a subclass can convert values for its provider
        /// here.
        /// </summary>
        protected virtual void SetParameterValue(DbParameter param, DbType dbType, object value) 
        {
            param.DbType = dbType;
            param.Value = value;
        } 

        /// <summary>
        /// The default returns the raw value. Callers cast the result, so an override must return
        /// the CLR type they expect.
        /// </summary>
        protected virtual object ReadValue(IDataReader reader, int index, DbType dbType)
        {
            return reader.GetValue(index);
        } 

        ///////////////////////////////////////////////////////
        // private auxillary utility method
        //

        private DbCommand CreateCommand(string sql, DbConnection connection)
        {
            DbCommand cmd = _provider_factory.CreateCommand();
            cmd.Connection = connection;
            cmd.CommandText = sql.Replace(":", this.ParameterMarker());
            return cmd;
        }

        private DbParameter CreateParameter(string name, DbType dbType, object value) 
        {
            DbParameter param = _provider_factory.CreateParameter();
            param.ParameterName = MapParameterName(name);
            SetParameterValue(param, dbType, value);
            return param; 
        }
        
        /// <summary>
        /// Sets Size for the string parameters, which every caller caps at 255. Unlike the other
        /// overload, the name does not go through MapParameterName.
        /// </summary>
        private DbParameter CreateParameter(string name, DbType dbType, int maxSize, object value) 
        {
            DbParameter param = _provider_factory.CreateParameter();
            param.ParameterName = name;
            param.Size = maxSize;
            SetParameterValue(param, dbType, value);
            return param;
        }

        /// <summary>
        /// An error is thrown to the caller. The table name is concatenated into the SQL.
        /// </summary>
        private int GetTableRowCount(DbConnection connection, string table, object userId) 
        {
            IDbCommand cmd = CreateCommand("SELECT COUNT(*) FROM " + table + " WHERE userid = :userid ", connection);
            cmd.Parameters.Add(CreateParameter("userid", DbType.Guid, userId));
            IDataReader reader = null;
            try 
            {
                reader = cmd.ExecuteReader();

                if (reader.Read()) 
                {
                    // count(*) comes back as a 64-bit integer on PostgreSQL.
                    return Convert.ToInt32(reader.GetValue(0));
                }
            }
            finally 
            {
                if (reader != null) reader.Close();
            }
            // An empty result counts as zero rows, which DeleteUser treats as settled.
            return 0;
        }

        ///////////////////////////////////////////////////////
        // private properties
        //

        private string ApplicationName { get { return _applicationName; } }
        private string ProviderName { get { return _provider.Name; } }

        /// <summary>
        /// Flags: Membership 1, Roles 2 and Profiles 4 can be combined with |, and All (7) is all
        /// three.
        /// </summary>
        public enum DeleteTargets
        {
            Membership = 1,
            Roles = 2,
            Profiles = 4,
            All = 7
        }
    }
}

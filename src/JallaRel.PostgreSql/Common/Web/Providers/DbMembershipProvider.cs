/*
 * Implements the ASP.NET membership provider over two tables: aspnet_users for the user row and
 * aspnet_membership for password, question, approval and lock-out state. The tables are joined on
 * userid and filtered by lower-cased application name. Initialize must run first; it reads and
 * checks the configuration, then gets the DbDataAccess handler from the derived class. Most public
 * methods open a connection, call private helpers that read the stored password row, check
 * passwords or answers and count failures, then close it. Passwords are stored with a salt for
 * each member in the configured format, and each check uses the format stored with that member.
 */
namespace JallaRel.Common.Web.Providers
{
    using System;
    using System.Collections.Specialized;
    using System.Configuration.Provider;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web.Security;

    /// <summary>
    /// Membership provider over aspnet_users and aspnet_membership. The aspnet_users rows are
    /// created, found and deleted through the DbDataAccess handler; each method opens its
    /// own connection from the factory and compares application, user names and e-mails in lower
    /// case.
    /// </summary>
    public abstract class DbMembershipProvider : MembershipProvider
    {
        /// <summary>
        /// Lower bound on the length of passwords made by ResetPassword; the configured minimum
        /// wins when it is larger.
        /// </summary>
        private const int NewPasswordLength = 8;

        /// <summary>
        /// Columns read by ReadUser, in its order.
        /// </summary>
        private const string SqlSelectUser = "SELECT u.userid, u.username, m.email, m.passwordquestion, m.comment, m.isapproved, m.islockedout, m.createdate, m.lastlogindate, u.lastactivitydate, m.lastpasswordchangeddate, m.lastlockoutdate FROM aspnet_users u, aspnet_membership m WHERE u.userid = m.userid AND LOWER(u.applicationname) = :applicationname";

        /// <summary>
        /// Set by Initialize; used by every OpenConnection and by each handler.UpdateUser call.
        /// </summary>
        private string connectionString;

        private readonly string defaultName;
        private readonly string defaultDescription;

        /// <summary>
        /// Compared lower-cased in every query, so application names that differ only in case share
        /// members.
        /// </summary>
        private string applicationName;

        /// <summary>
        /// Creates every connection, command and parameter used here.
        /// </summary>
        private readonly DbProviderFactory provider;

        /// <summary>
        /// Set from CreateMembershipHandler during Initialize.
        /// </summary>
        private DbDataAccess handler;

        private bool enablePasswordReset;
        private bool enablePasswordRetrieval;
        private bool requiresQuestionAndAnswer;
        private bool requiresUniqueEmail;
        private int maxInvalidPasswordAttempts;
        private int passwordAttemptWindow;
        private int minRequiredPasswordLength;
        private int minRequiredNonAlphanumericCharacters;
        private string passwordStrengthRegularExpression;
        /// <summary>
        /// Applies to passwords stored from now on; checks use the format stored with each member.
        /// </summary>
        private MembershipPasswordFormat passwordFormat;

        /// <summary>
        /// The default name and description replace missing ones in Initialize.
        /// </summary>
        protected DbMembershipProvider(string defaultName, string defaultDescription, DbProviderFactory provider)
        {
            this.defaultName = defaultName;
            this.defaultDescription = defaultDescription;
            this.provider = provider;
        }

        /// <summary>
        /// Called once, at the end of Initialize.
        /// </summary>
        internal abstract DbDataAccess CreateMembershipHandler();

        public override string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        public override bool EnablePasswordReset { get { return enablePasswordReset; } }
        public override bool EnablePasswordRetrieval { get { return enablePasswordRetrieval; } }
        public override bool RequiresQuestionAndAnswer { get { return requiresQuestionAndAnswer; } }
        public override bool RequiresUniqueEmail { get { return requiresUniqueEmail; } }
        public override int MaxInvalidPasswordAttempts { get { return maxInvalidPasswordAttempts; } }
        public override int PasswordAttemptWindow { get { return passwordAttemptWindow; } }
        public override int MinRequiredPasswordLength { get { return minRequiredPasswordLength; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return minRequiredNonAlphanumericCharacters; } }
        public override string PasswordStrengthRegularExpression { get { return passwordStrengthRegularExpression; } }
        public override MembershipPasswordFormat PasswordFormat { get { return passwordFormat; } }

        //
        // System.Web.Security.MembershipProvider methods.
        //

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
                throw new ArgumentNullException("config");

            // An empty name falls back to the default given by the derived class.
            if (String.IsNullOrEmpty(name))
                name = this.defaultName;

            if (String.IsNullOrEmpty(config["description"]))
            {
                // Removing first makes Add store one value rather than append it to the empty one.
                config.Remove("description");
                config.Add("description", this.defaultDescription);
            }

            // Initialize the abstract base class.
            base.Initialize(name, config);

            applicationName = ConfigHelper.ReadApplicationName(config);
            this.connectionString = ConfigHelper.GetConnectionString(config);

            // ReadBoolean and ReadPositiveInt leave their keys in place, so each is removed here
            // before leftover keys are rejected.
            enablePasswordReset = ConfigHelper.ReadBoolean(config, "enablePasswordReset", true);
            enablePasswordRetrieval = ConfigHelper.ReadBoolean(config, "enablePasswordRetrieval", false);
            requiresQuestionAndAnswer = ConfigHelper.ReadBoolean(config, "requiresQuestionAndAnswer", true);
            requiresUniqueEmail = ConfigHelper.ReadBoolean(config, "requiresUniqueEmail", true);
            maxInvalidPasswordAttempts = ConfigHelper.ReadPositiveInt(config, "maxInvalidPasswordAttempts", 5, false, 0);
            passwordAttemptWindow = ConfigHelper.ReadPositiveInt(config, "passwordAttemptWindow", 10, false, 0);
            minRequiredPasswordLength = ConfigHelper.ReadPositiveInt(config, "minRequiredPasswordLength", 7, true, 128);
            minRequiredNonAlphanumericCharacters = ConfigHelper.ReadPositiveInt(config, "minRequiredNonalphanumericCharacters", 1, true, 128);
            // Empty means IsValidPassword applies no pattern check.
            passwordStrengthRegularExpression = config["passwordStrengthRegularExpression"] ?? String.Empty;

            string format = config["passwordFormat"] ?? "Hashed";
            // Parsing is case-sensitive, and IsDefined rejects numeric text that TryParse would
            // accept as an undefined value.
            if (!Enum.TryParse(format, false, out passwordFormat) || !Enum.IsDefined(typeof(MembershipPasswordFormat), passwordFormat))
                throw new ProviderException("Password format not supported: " + format);
            // A hash can't be turned back into the password, so Hashed and retrieval exclude each
            // other.
            if (passwordFormat == MembershipPasswordFormat.Hashed && enablePasswordRetrieval)
                throw new ProviderException("Hashed passwords cannot be retrieved.");

            // Removing the keys read here leaves only unknown ones for the rejection below.
            foreach (string key in new[] { "enablePasswordReset", "enablePasswordRetrieval", "requiresQuestionAndAnswer", "requiresUniqueEmail", "maxInvalidPasswordAttempts", "passwordAttemptWindow", "minRequiredPasswordLength", "minRequiredNonalphanumericCharacters", "passwordStrengthRegularExpression", "passwordFormat" })
                config.Remove(key);

            // Throw an exception if unrecognized attributes remain
            ConfigHelper.RejectUnrecognizedAttributes(config);

            // Runs last, so a configuration error leaves no handler; every method that uses the
            // handler needs Initialize to have finished.
            this.handler = CreateMembershipHandler();
        }

        /// <summary>
        /// The first failing check decides the status, in this order: password rules, answer, key
        /// type, e-mail, then user name. The rows are then written in one read-committed
        /// transaction, and the user is read back through GetUser on a fresh connection.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            ValidatePasswordEventArgs args = new ValidatePasswordEventArgs(username, password, true);
            OnValidatingPassword(args);
            // The ValidatingPassword event can veto the password before the provider's own length,
            // character and pattern rules are checked.
            if (args.Cancel || !IsValidPassword(password))
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }
            if (RequiresQuestionAndAnswer && String.IsNullOrEmpty(passwordAnswer))
            {
                status = MembershipCreateStatus.InvalidAnswer;
                return null;
            }
            // Only a Guid key or none is accepted; with none, the handler gets null.
            if (providerUserKey != null && !(providerUserKey is Guid))
            {
                status = MembershipCreateStatus.InvalidProviderUserKey;
                return null;
            }
            // Runs on its own connection, outside the transaction below.
            if (RequiresUniqueEmail && GetUserNameByEmail(email) != null)
            {
                status = MembershipCreateStatus.DuplicateEmail;
                return null;
            }
            if (String.IsNullOrEmpty(username))
            {
                status = MembershipCreateStatus.InvalidUserName;
                return null;
            }

            DbConnection conn = OpenConnection();
            try
            {
                DbTransaction tran = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                try
                {
                    // A user row without membership (an anonymous profile, say) is taken over;
                    // one that already has a membership row is a duplicate.
                    if (FindMemberId(conn, username) != null)
                    {
                        tran.Rollback();
                        status = MembershipCreateStatus.DuplicateUserName;
                        return null;
                    }

                    // The handler supplies the userid and sets status; any status other than
                    // Success rolls back and returns null with that status.
                    object userId = handler.CreateUser(conn, false, username, providerUserKey, false, out status);
                    if (status != MembershipCreateStatus.Success)
                    {
                        tran.Rollback();
                        return null;
                    }

                    // The salt is stored with the row and also encodes the answer, so CheckAnswer
                    // can encode a given answer the same way.
                    string salt = GenerateSalt();
                    DateTime now = DateTime.Now;
                    // Creation, last login and password change all get the same time; lock-out and
                    // failure-window columns get NeverDate, and failure counts start at 0.
                    CreateCommand(conn,
                        "INSERT INTO aspnet_membership (userid, email, password, passwordformat, passwordsalt, passwordquestion, passwordanswer, isapproved, islockedout, createdate, lastlogindate, lastpasswordchangeddate, lastlockoutdate, failedpasswordattemptcount, failedpasswordattemptwindowstart, failedpasswordanswerattemptcount, failedpasswordanswerattemptwindowstart, comment) " +
                        "VALUES (:userid, :email, :password, :passwordformat, :passwordsalt, :passwordquestion, :passwordanswer, :isapproved, FALSE, :now, :now, :now, :never, 0, :never, 0, :never, NULL)",
                        "userid", DbType.Guid, userId,
                        "email", DbType.String, email,
                        "password", DbType.String, EncodePassword(password, PasswordFormat, salt),
                        "passwordformat", DbType.Int32, (int)PasswordFormat,
                        "passwordsalt", DbType.String, salt,
                        "passwordquestion", DbType.String, passwordQuestion,
                        "passwordanswer", DbType.String, passwordAnswer == null ? null : EncodePassword(passwordAnswer.ToLower(), PasswordFormat, salt),
                        "isapproved", DbType.Boolean, isApproved,
                        "now", DbType.DateTime, now,
                        "never", DbType.DateTime, NeverDate).ExecuteNonQuery();
                    // Commits only after both rows are written, so a failed insert leaves no user
                    // row behind.
                    tran.Commit();
                }
                catch
                {
                    // Any exception rolls back and is rethrown unchanged.
                    tran.Rollback();
                    throw;
                }
            }
            finally
            {
                // Closed on every path, including the early returns inside the transaction.
                conn.Close();
            }

            // Read after the connection is closed; userIsOnline false leaves the activity date
            // alone.
            return GetUser(username, false);
        }

        public override bool ValidateUser(string username, string password)
        {
            // An empty name or null password returns false without touching the database.
            if (String.IsNullOrEmpty(username) || password == null)
                return false;

            DbConnection conn = OpenConnection();
            try
            {
                // A wrong password counts as a failure here and may lock the member out.
                if (!CheckPassword(conn, username, password, true))
                    return false;

                DateTime now = DateTime.Now;
                CreateCommand(conn, "UPDATE aspnet_membership SET lastlogindate = :now WHERE userid = :userid",
                    "now", DbType.DateTime, now,
                    "userid", DbType.Guid, FindMemberId(conn, username)).ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
            // The activity date goes through the handler on its own connection, after this one is
            // closed.
            handler.UpdateUser(this.connectionString, username, "lastactivitydate", DbType.DateTime, DateTime.Now);
            return true;
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            DbConnection conn = OpenConnection();
            try
            {
                // The old password is checked before the new one is validated. A wrong old
                // password returns false and counts towards lock-out; a rejected new password
                // throws instead.
                if (!CheckPassword(conn, username, oldPassword, true))
                    return false;

                ValidatePasswordEventArgs args = new ValidatePasswordEventArgs(username, newPassword, false);
                OnValidatingPassword(args);
                if (args.Cancel)
                    throw args.FailureInformation ?? new MembershipPasswordException("Change password canceled due to new password validation failure.");
                if (!IsValidPassword(newPassword))
                    throw new ArgumentException("The new password does not meet the password rules.", "newPassword");

                // Stored in the provider's current format with a new salt.
                SetPassword(conn, username, newPassword);
                return true;
            }
            finally
            {
                conn.Close();
            }
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            DbConnection conn = OpenConnection();
            try
            {
                if (!CheckPassword(conn, username, password, true))
                    return false;

                // Read after the password check, so the row exists. The answer is lower-cased and
                // encoded with the member's stored format and salt, matching how CheckAnswer
                // compares it.
                string[] stored = ReadPassword(conn, username);
                CreateCommand(conn, "UPDATE aspnet_membership SET passwordquestion = :question, passwordanswer = :answer WHERE userid = :userid",
                    "question", DbType.String, newPasswordQuestion,
                    "answer", DbType.String, newPasswordAnswer == null ? null : EncodePassword(newPasswordAnswer.ToLower(), (MembershipPasswordFormat)int.Parse(stored[1]), stored[2]),
                    "userid", DbType.Guid, FindMemberId(conn, username)).ExecuteNonQuery();
                return true;
            }
            finally
            {
                conn.Close();
            }
        }

        public override string GetPassword(string username, string answer)
        {
            // Both checks come before any database access.
            if (!EnablePasswordRetrieval)
                throw new ProviderException("Password retrieval is not enabled.");
            if (PasswordFormat == MembershipPasswordFormat.Hashed)
                throw new ProviderException("Cannot retrieve hashed passwords.");

            DbConnection conn = OpenConnection();
            try
            {
                // CheckAnswer throws for an unknown or locked-out member or a wrong answer, so
                // decoding happens only after it passes.
                string[] stored = CheckAnswer(conn, username, answer);
                // Decoded with the member's stored format: Clear text comes back as stored,
                // anything else is decrypted.
                return DecodePassword(stored[0], (MembershipPasswordFormat)int.Parse(stored[1]));
            }
            finally
            {
                conn.Close();
            }
        }

        public override string ResetPassword(string username, string answer)
        {
            if (!EnablePasswordReset)
                throw new NotSupportedException("Password reset is not enabled.");

            // The length is the larger of 8 and the configured minimum: a minimum of 7 gives 8
            // characters, 12 gives 12.
            string newPassword = Membership.GeneratePassword(Math.Max(NewPasswordLength, MinRequiredPasswordLength), MinRequiredNonAlphanumericCharacters);
            ValidatePasswordEventArgs args = new ValidatePasswordEventArgs(username, newPassword, false);
            OnValidatingPassword(args);
            if (args.Cancel)
                throw args.FailureInformation ?? new MembershipPasswordException("Reset password canceled due to password validation failure.");

            DbConnection conn = OpenConnection();
            try
            {
                // Throws on failure, so the password is set only after the answer is accepted;
                // without RequiresQuestionAndAnswer the answer is ignored.
                CheckAnswer(conn, username, answer);
                SetPassword(conn, username, newPassword);
                // The new password is returned as plain text; only the encoded form is stored.
                return newPassword;
            }
            finally
            {
                conn.Close();
            }
        }

        public override bool UnlockUser(string userName)
        {
            DbConnection conn = OpenConnection();
            try
            {
                // Returns false when no member of this application has that name.
                object userId = FindMemberId(conn, userName);
                if (userId == null)
                    return false;

                // Clears both failure counters along with the flag and sets lastlockoutdate to the
                // unlock time.
                CreateCommand(conn, "UPDATE aspnet_membership SET islockedout = FALSE, failedpasswordattemptcount = 0, failedpasswordanswerattemptcount = 0, lastlockoutdate = :now WHERE userid = :userid",
                    "now", DbType.DateTime, DateTime.Now,
                    "userid", DbType.Guid, userId).ExecuteNonQuery();
                return true;
            }
            finally
            {
                conn.Close();
            }
        }

        public override void UpdateUser(MembershipUser user)
        {
            DbConnection conn = OpenConnection();
            try
            {
                // Another member owning the e-mail is an error; the same member, with names
                // compared ignoring case, keeps its own address.
                if (RequiresUniqueEmail)
                {
                    string owner = GetUserNameByEmail(user.Email);
                    if (owner != null && String.Compare(owner, user.UserName, StringComparison.OrdinalIgnoreCase) != 0)
                        throw new ProviderException("The e-mail address is already in use.");
                }

                // TouchUser supplies the userid keying the update, which writes only e-mail,
                // comment, approval and last-login date.
                Guid userId = handler.TouchUser(conn, user);
                CreateCommand(conn, "UPDATE aspnet_membership SET email = :email, comment = :comment, isapproved = :isapproved, lastlogindate = :lastlogindate WHERE userid = :userid",
                    "email", DbType.String, user.Email,
                    "comment", DbType.String, user.Comment,
                    "isapproved", DbType.Boolean, user.IsApproved,
                    "lastlogindate", DbType.DateTime, user.LastLoginDate,
                    "userid", DbType.Guid, userId).ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            DbConnection conn = OpenConnection();
            try
            {
                // deleteAllRelatedData picks DeleteTargets.All, otherwise only Membership; the
                // handler's result is returned.
                return handler.DeleteUser(conn, username, deleteAllRelatedData ? DbDataAccess.DeleteTargets.All : DbDataAccess.DeleteTargets.Membership);
            }
            finally
            {
                conn.Close();
            }
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            // Asks for page 0 of size 1, so at most one user is read; null when none matches.
            MembershipUserCollection users = FindUsers("LOWER(u.username) = :username", 0, 1, "username", DbType.String, username.ToLower());
            foreach (MembershipUser user in users)
            {
                // Only when userIsOnline is set is the activity date updated, through the handler.
                if (userIsOnline)
                    handler.UpdateUser(this.connectionString, user.UserName, "lastactivitydate", DbType.DateTime, DateTime.Now);
                return user;
            }
            return null;
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            // Any non-Guid key, null included, throws ArgumentException.
            if (!(providerUserKey is Guid))
                throw new ArgumentException("The provider user key must be a Guid.", "providerUserKey");

            MembershipUserCollection users = FindUsers("u.userid = :userid", 0, 1, "userid", DbType.Guid, providerUserKey);
            foreach (MembershipUser user in users)
            {
                if (userIsOnline)
                    handler.UpdateUser(this.connectionString, user.UserName, "lastactivitydate", DbType.DateTime, DateTime.Now);
                return user;
            }
            return null;
        }

        public override string GetUserNameByEmail(string email)
        {
            // A null e-mail matches the members stored without one.
            MembershipUserCollection users = email == null
                ? FindUsers("m.email IS NULL", 0, 1)
                : FindUsers("LOWER(m.email) = :email", 0, 1, "email", DbType.String, email.ToLower());
            // Returns the first match; when several members share the e-mail, the first by user
            // name wins.
            foreach (MembershipUser user in users)
                return user.UserName;
            return null;
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            // The pattern goes into LIKE as given, so the caller adds any % or _ wildcards; the
            // count and the page run as separate queries on separate connections.
            totalRecords = CountUsers("LOWER(m.email) LIKE :email", "email", DbType.String, emailToMatch.ToLower());
            return FindUsers("LOWER(m.email) LIKE :email", pageIndex, pageSize, "email", DbType.String, emailToMatch.ToLower());
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            totalRecords = CountUsers("LOWER(u.username) LIKE :username", "username", DbType.String, usernameToMatch.ToLower());
            return FindUsers("LOWER(u.username) LIKE :username", pageIndex, pageSize, "username", DbType.String, usernameToMatch.ToLower());
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            // TRUE as the filter selects every member of the application.
            totalRecords = CountUsers("TRUE");
            return FindUsers("TRUE", pageIndex, pageSize);
        }

        public override int GetNumberOfUsersOnline()
        {
            DbConnection conn = OpenConnection();
            try
            {
                // Counts members whose activity date lies within the last UserIsOnlineTimeWindow
                // minutes; with a window of 15, activity in the last 15 minutes counts.
                return Convert.ToInt32(CreateCommand(conn, "SELECT COUNT(*) FROM aspnet_users u, aspnet_membership m WHERE u.userid = m.userid AND LOWER(u.applicationname) = :applicationname AND u.lastactivitydate > :since",
                    "applicationname", DbType.String, ApplicationName.ToLower(),
                    "since", DbType.DateTime, DateTime.Now.AddMinutes(-Membership.UserIsOnlineTimeWindow)).ExecuteScalar());
            }
            finally
            {
                conn.Close();
            }
        }

        //
        // Overridable field and parameter handling.
        //

        protected virtual object ReadField(IDataReader reader, int i, DbType dbType)
        {
            // Overridable so a derived provider can convert what its driver returns; the only
            // calls here read userid with DbType.Guid.
            return reader.GetValue(i);
        }

        protected virtual void ApplyParameterInfo(DbParameter parameter, DbType dbType, object value)
        {
            // Overridable so a derived provider can map types differently; this base sets the
            // DbType and value as given.
            parameter.DbType = dbType;
            parameter.Value = value;
        }

        //
        // private helper methods.
        //

        private static readonly DateTime NeverDate = new DateTime(1754, 1, 1);

        /// <summary>
        /// Each caller closes the connection it gets, and every caller here does so in a finally
        /// block.
        /// </summary>
        private DbConnection OpenConnection()
        {
            DbConnection conn = this.provider.CreateConnection();
            conn.ConnectionString = this.connectionString;
            conn.Open();
            return conn;
        }

        /// <summary>
        /// parameters come in triples of name, DbType and value, as in
        /// DbDataAccess.UpdateUser.
        /// </summary>
        private DbCommand CreateCommand(DbConnection conn, string sql, params object[] parameters)
        {
            DbCommand cmd = this.provider.CreateCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql;
            // Example: ("userid", DbType.Guid, id) makes one Guid parameter named userid; names
            // carry no colon, which appears only in the SQL.
            for (int i = 0; i < parameters.Length; i += 3)
            {
                DbParameter param = this.provider.CreateParameter();
                param.ParameterName = (string)parameters[i];
                ApplyParameterInfo(param, (DbType)parameters[i + 1], parameters[i + 2]);
                cmd.Parameters.Add(param);
            }
            return cmd;
        }

        /// <summary>
        /// The userid of the member of that name, or null.
        /// </summary>
        private object FindMemberId(DbConnection conn, string username)
        {
            // Built on SqlSelectUser, so only users of this application with a membership row are
            // found; column 0 is the userid.
            using (IDataReader reader = CreateCommand(conn, SqlSelectUser + " AND LOWER(u.username) = :username",
                "applicationname", DbType.String, ApplicationName.ToLower(), "username", DbType.String, username.ToLower()).ExecuteReader())
            {
                // The reader is disposed on return, before the caller runs another command on the
                // same connection.
                return reader.Read() ? ReadField(reader, 0, DbType.Guid) : null;
            }
        }

        /// <summary>
        /// The number of members matching the filter; parameters are the filter's triples.
        /// </summary>
        private int CountUsers(string filter, params object[] parameters)
        {
            DbConnection conn = OpenConnection();
            try
            {
                // The application filter and its parameter come first, then the caller's filter
                // and triples are appended.
                return Convert.ToInt32(CreateCommand(conn, "SELECT COUNT(*) FROM aspnet_users u, aspnet_membership m WHERE u.userid = m.userid AND LOWER(u.applicationname) = :applicationname AND " + filter,
                    new object[] { "applicationname", DbType.String, ApplicationName.ToLower() }.Concat(parameters).ToArray()).ExecuteScalar());
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// One page of members matching the filter, ordered by user name; parameters are the
        /// filter's triples.
        /// </summary>
        private MembershipUserCollection FindUsers(string filter, int pageIndex, int pageSize, params object[] parameters)
        {
            MembershipUserCollection users = new MembershipUserCollection();
            DbConnection conn = OpenConnection();
            try
            {
                // LIMIT and OFFSET select one page: pageIndex 2 with pageSize 10 skips 20 rows and
                // returns rows 21 to 30, ordered by user name.
                DbCommand cmd = CreateCommand(conn, SqlSelectUser + " AND " + filter + " ORDER BY u.username LIMIT :limit OFFSET :offset",
                    new object[] { "applicationname", DbType.String, ApplicationName.ToLower(), "limit", DbType.Int32, pageSize, "offset", DbType.Int32, pageIndex * pageSize }.Concat(parameters).ToArray());

                // Every row is read before the connection closes in finally.
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        users.Add(ReadUser(reader));
                }
            }
            finally
            {
                conn.Close();
            }
            return users;
        }

        private MembershipUser ReadUser(IDataReader reader)
        {
            // Indexes follow SqlSelectUser's column order; e-mail, question and comment may be
            // null, while the flags and dates must not be.
            return new MembershipUser(this.Name, reader.GetString(1), ReadField(reader, 0, DbType.Guid),
                ReadString(reader, 2), ReadString(reader, 3), ReadString(reader, 4),
                reader.GetBoolean(5), reader.GetBoolean(6), reader.GetDateTime(7), reader.GetDateTime(8),
                reader.GetDateTime(9), reader.GetDateTime(10), reader.GetDateTime(11));
        }

        private static string ReadString(IDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? null : reader.GetString(i);
        }

        /// <summary>
        /// Password, format, salt, answer, approved and locked-out flags of a member, as text; null
        /// when there is no such member.
        /// </summary>
        private string[] ReadPassword(DbConnection conn, string username)
        {
            using (IDataReader reader = CreateCommand(conn, "SELECT m.password, m.passwordformat, m.passwordsalt, m.passwordanswer, m.isapproved, m.islockedout FROM aspnet_users u, aspnet_membership m WHERE u.userid = m.userid AND LOWER(u.applicationname) = :applicationname AND LOWER(u.username) = :username",
                "applicationname", DbType.String, ApplicationName.ToLower(),
                "username", DbType.String, username.ToLower()).ExecuteReader())
            {
                if (!reader.Read())
                    return null;
                // Indexes: 0 password, 1 format as integer text, 2 salt, 3 answer or null, 4
                // approved, 5 locked out; callers parse 1, 4 and 5 back.
                return new[] { reader.GetString(0), reader.GetInt32(1).ToString(), reader.GetString(2), ReadString(reader, 3), reader.GetBoolean(4).ToString(), reader.GetBoolean(5).ToString() };
            }
        }

        /// <summary>
        /// True when the member exists, is approved, is not locked out and the password matches; a
        /// wrong password counts towards the lock-out when countFailure is set.
        /// </summary>
        private bool CheckPassword(DbConnection conn, string username, string password, bool countFailure)
        {
            string[] stored = ReadPassword(conn, username);
            // These members fail before any comparison and count no failure.
            if (stored == null || !bool.Parse(stored[4]) || bool.Parse(stored[5]))
                return false;

            // The given password is encoded with the member's own format and salt and compared as
            // text, so members stored in a format other than the current one still pass.
            if (EncodePassword(password, (MembershipPasswordFormat)int.Parse(stored[1]), stored[2]) == stored[0])
            {
                // A success resets the password failure count and leaves the window start as it
                // is.
                CreateCommand(conn, "UPDATE aspnet_membership SET failedpasswordattemptcount = 0 WHERE userid = :userid",
                    "userid", DbType.Guid, FindMemberId(conn, username)).ExecuteNonQuery();
                return true;
            }
            if (countFailure)
                UpdateFailureCount(conn, username, "password");
            return false;
        }

        /// <summary>
        /// Checks the password answer where one is required and returns the stored password row.
        /// </summary>
        private string[] CheckAnswer(DbConnection conn, string username, string answer)
        {
            string[] stored = ReadPassword(conn, username);
            if (stored == null)
                throw new ProviderException("The supplied user name is not found.");
            // Locked-out members are refused before the answer is checked; unapproved ones are
            // not.
            if (bool.Parse(stored[5]))
                throw new MembershipPasswordException("The supplied user is locked out.");

            // Without RequiresQuestionAndAnswer any answer passes; with it, a null or wrong answer
            // counts as an answer failure and throws.
            if (RequiresQuestionAndAnswer && (answer == null || EncodePassword(answer.ToLower(), (MembershipPasswordFormat)int.Parse(stored[1]), stored[2]) != stored[3]))
            {
                UpdateFailureCount(conn, username, "passwordanswer");
                throw new MembershipPasswordException("Incorrect password answer.");
            }
            return stored;
        }

        /// <summary>
        /// Counts a failed password or answer ("password" or "passwordanswer") within
        /// PasswordAttemptWindow minutes; reaching MaxInvalidPasswordAttempts locks the member out.
        /// </summary>
        private void UpdateFailureCount(DbConnection conn, string username, string kind)
        {
            object userId = FindMemberId(conn, username);
            // kind names the column pair: "password" gives failedpasswordattemptcount and
            // failedpasswordattemptwindowstart.
            string countColumn = "failed" + kind + "attemptcount";
            string startColumn = "failed" + kind + "attemptwindowstart";
            int count = 0;
            DateTime start = NeverDate;
            using (IDataReader reader = CreateCommand(conn, "SELECT " + countColumn + ", " + startColumn + " FROM aspnet_membership WHERE userid = :userid",
                "userid", DbType.Guid, userId).ExecuteReader())
            {
                if (reader.Read())
                {
                    count = reader.GetInt32(0);
                    start = reader.GetDateTime(1);
                }
            }

            DateTime now = DateTime.Now;
            // A count of 0 or a window older than PasswordAttemptWindow minutes starts a new
            // window now. Example with window 10 and maximum 5: failures at minutes 0, 3, 6 and 9
            // make 4; a fifth at 9.5 locks the member, while one at 12 restarts the count at 1.
            if (count == 0 || now > start.AddMinutes(PasswordAttemptWindow))
            {
                count = 0;
                start = now;
            }
            count++;

            CreateCommand(conn, "UPDATE aspnet_membership SET " + countColumn + " = :count, " + startColumn + " = :start WHERE userid = :userid",
                "count", DbType.Int32, count,
                "start", DbType.DateTime, start,
                "userid", DbType.Guid, userId).ExecuteNonQuery();

            // Reaching the maximum sets the flag and lastlockoutdate; UnlockUser clears them.
            if (count >= MaxInvalidPasswordAttempts)
                CreateCommand(conn, "UPDATE aspnet_membership SET islockedout = TRUE, lastlockoutdate = :now WHERE userid = :userid",
                    "now", DbType.DateTime, now,
                    "userid", DbType.Guid, userId).ExecuteNonQuery();
        }

        /// <summary>
        /// Stores a new password in the provider's current format with a fresh salt.
        /// </summary>
        private void SetPassword(DbConnection conn, string username, string newPassword)
        {
            string salt = GenerateSalt();
            // Format and salt are stored with the password, so later checks decode it whatever
            // format the provider uses by then.
            CreateCommand(conn, "UPDATE aspnet_membership SET password = :password, passwordformat = :passwordformat, passwordsalt = :passwordsalt, lastpasswordchangeddate = :now WHERE userid = :userid",
                "password", DbType.String, EncodePassword(newPassword, PasswordFormat, salt),
                "passwordformat", DbType.Int32, (int)PasswordFormat,
                "passwordsalt", DbType.String, salt,
                "now", DbType.DateTime, DateTime.Now,
                "userid", DbType.Guid, FindMemberId(conn, username)).ExecuteNonQuery();
        }

        /// <summary>
        /// Example with minimums of 7 and 1: "abcdefg!" passes with length 8 and one symbol;
        /// "abcdefgh" fails for lack of a non-alphanumeric character.
        /// </summary>
        private bool IsValidPassword(string password)
        {
            if (password == null || password.Length < MinRequiredPasswordLength)
                return false;

            int nonAlphanumeric = 0;
            foreach (char c in password)
            {
                if (!char.IsLetterOrDigit(c))
                    nonAlphanumeric++;
            }
            if (nonAlphanumeric < MinRequiredNonAlphanumericCharacters)
                return false;

            // An empty pattern skips the pattern check.
            return PasswordStrengthRegularExpression.Length == 0 || Regex.IsMatch(password, PasswordStrengthRegularExpression);
        }

        private static string GenerateSalt()
        {
            // 16 random bytes, stored as 24 characters of Base64.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            return Convert.ToBase64String(salt);
        }

        private string EncodePassword(string password, MembershipPasswordFormat format, string salt)
        {
            switch (format)
            {
                case MembershipPasswordFormat.Clear:
                    return password;
                case MembershipPasswordFormat.Hashed:
                    // Salt bytes come first, then the UTF-16 bytes of the password; all are hashed
                    // with SHA-1 and stored as Base64. A 16-byte salt and "pw" give 20 bytes of
                    // input.
                    byte[] saltBytes = Convert.FromBase64String(salt);
                    byte[] passwordBytes = Encoding.Unicode.GetBytes(password);
                    byte[] all = new byte[saltBytes.Length + passwordBytes.Length];
                    Buffer.BlockCopy(saltBytes, 0, all, 0, saltBytes.Length);
                    Buffer.BlockCopy(passwordBytes, 0, all, saltBytes.Length, passwordBytes.Length);
                    using (SHA1 sha = SHA1.Create())
                        return Convert.ToBase64String(sha.ComputeHash(all));
                default:
                    // Any other format, Encrypted, goes through the base class's EncryptPassword.
                    return Convert.ToBase64String(EncryptPassword(Encoding.Unicode.GetBytes(password)));
            }
        }

        private string DecodePassword(string encoded, MembershipPasswordFormat format)
        {
            if (format == MembershipPasswordFormat.Clear)
                return encoded;
            // Reverses the encrypted case of EncodePassword with the base class's DecryptPassword.
            return Encoding.Unicode.GetString(DecryptPassword(Convert.FromBase64String(encoded)));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using System.Configuration.Provider;
using System.Collections.Specialized;
using System.Web.Configuration;
using System.Data.Common;
using System.Web.SessionState;
using System.Web.Hosting;
using System.Web;
using System.IO;
using System.Data;
using System.Diagnostics;

namespace JallaRel.Common.Web.Providers
{
	/// <summary>
	/// Abstract session-state store that keeps each session as one row of aspnet_sessions, matched
	/// by session id and lower-cased application name. Subclasses supply the provider factory and
	/// may change the parameter placeholder and the parameter name format.
	/// </summary>
	public abstract class DbSessionStateStore : SessionStateStoreProviderBase
	{
		private SessionStateSection sessionStateConfig;   // Web.config configuration
		private string connectionString;
		private readonly string eventLog = "Application";   // Event Viewer
		private readonly string exceptionMessage = "An exception occurred. Please contact your administrator.";
		private readonly string defaultName;
		private readonly string defaultDescription;
		private string appName;
		private readonly DbProviderFactory providerFactory;
		private bool writeExceptionsToEventLog = false;

		/// <summary>
		/// All SQL in this class marks parameters with ':'. CreateCommand swaps in the value
		/// returned here, so an override changes the placeholder in every statement at once.
		/// </summary>
		protected virtual string GetParameterPlaceHolder()
		{
			return ":";
		}

		/// <summary>
		/// Applied to every parameter name before it is added to a command. Override it where the
		/// provider expects a prefix on the name itself.
		/// </summary>
		protected virtual string FormatParameterName(string name)
		{
			return name;
		}

		#region Constructors and Destructors

		protected DbSessionStateStore(string defaultName, string defaultDescription, DbProviderFactory provider)
		{
			this.defaultName = defaultName;
			this.defaultDescription = defaultDescription;
			this.providerFactory = provider;
		}

		#endregion

		#region Properties

		public bool WriteExceptionsToEventLog
		{
			get { return writeExceptionsToEventLog; }
			set { writeExceptionsToEventLog = value; }
		}

		public string ApplicationName
		{
			get { return this.appName; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Reads the application name, connection string and writeExceptionsToEventLog from config.
		/// writeExceptionsToEventLog is removed once it has been read, so the final check for
		/// unrecognized attributes does not see it.
		/// </summary>
		public override void Initialize(string name, NameValueCollection config)
		{
			if (config == null)
				throw new ArgumentNullException("config");

			if (name == null || name.Length == 0)
				name = this.defaultName;

			// An empty description is replaced rather than kept, so the base provider always
			// receives a non-empty one.
			if (string.IsNullOrEmpty(config["description"]))
			{
				config.Remove("description");
				config.Add("description", this.defaultDescription);
			}

			// Initialize the abstract base class.
			base.Initialize(name, config);

			// Initialize the ApplicationName property. 
			appName = ConfigHelper.ReadApplicationName(config);

			// Get <sessionState> configuration element.
			Configuration cfg =
			  WebConfigurationManager.OpenWebConfiguration(
				HostingEnvironment.ApplicationVirtualPath);
			// The sessionState timeout read here drives expiry in ReleaseItemExclusive and
			// ResetItemTimeout. It is also the timeout given to an item built from an
			// uninitialized row.
			sessionStateConfig = (SessionStateSection)cfg.GetSection("system.web/sessionState");

			this.connectionString = ConfigHelper.GetConnectionString(config);

			writeExceptionsToEventLog = false;

			if (config["writeExceptionsToEventLog"] != null)
			{
				// Only "true", in any letter case, turns logging on. Any other value leaves it
				// off.
				if (config["writeExceptionsToEventLog"].ToUpper() == "TRUE")
					writeExceptionsToEventLog = true;

				config.Remove("writeExceptionsToEventLog");
			}

			ConfigHelper.RejectUnrecognizedAttributes(config);
		}

		public override void Dispose()
		{
		}

		// Returns false because we don't need SetItemExpireCallback.
		public override bool SetItemExpireCallback(SessionStateItemExpireCallback expireCallback)
		{
			// Returning false tells the session module that this store raises no expiry callbacks.
			return false;
		}

		// --------- auquired for writing ------------
		// If application uses EnableSessionState="ReadOnly",
		//   this  method will never be executed.
		public override void SetAndReleaseItemExclusive(HttpContext context,
		  string id,
		  SessionStateStoreData item,
		  object lockId,
		  bool newItem)
		{
			// Items are stored as a Base64 string. The parameter is typed Binary, but its value is
			// that string and its size is the string length.
			string serializedItems = Serialize((SessionStateItemCollection)item.Items);

			DbConnection conn = this.providerFactory.CreateConnection();
			conn.ConnectionString = this.connectionString;

			IDbCommand cmd;
			IDbCommand deleteExpiredCmd = null;

			// For a new item, an expired row with the same id is deleted before the insert runs. A
			// row that has not yet expired is left in place.
			if (newItem)
			{
				// Delete old expired record for session id
				deleteExpiredCmd =
					CreateCommand(
@"DELETE FROM aspnet_sessions WHERE sessionid = :sessionid 
  AND LOWER(applicationname) = :applicationname  
  AND expires < :expires", conn);
				deleteExpiredCmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
				// Every lookup compares LOWER(applicationname) with the lower-cased name. Rows
				// match whatever case the name was inserted with.
				deleteExpiredCmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName.ToLower()));
				deleteExpiredCmd.Parameters.Add(CreateParameter("expires", DbType.DateTime, DateTime.Now));

				// Insert new session record
				cmd = CreateCommand(
				  @"INSERT INTO aspnet_sessions 
  (sessionid, 
  applicationname, 
  created, 
  expires, 
  lockdate, 
  lockid, 
  timeout, 
  locked, 
  sessionitems, 
  flags) 
  VALUES(:sessionid, 
  :applicationname, 
  :created, 
  :expires, 
  :lockdate, 
  :lockid, 
  :timeout, 
  :locked, 
  :sessionitems, 
  :flags)", conn);

				cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
				cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName));
				cmd.Parameters.Add(CreateParameter("created", DbType.DateTime, DateTime.Now));
				// Expiry is the current time plus the item's timeout in minutes. For example, a
				// timeout of 20 gives an expiry 20 minutes after the write.
				cmd.Parameters.Add(CreateParameter("expires", DbType.DateTime, DateTime.Now.AddMinutes((Double)item.Timeout)));
				cmd.Parameters.Add(CreateParameter("lockdate", DbType.DateTime, DateTime.Now));
				// New rows start unlocked with lockid 0. Each read in GetSessionStoreItem raises
				// lockid by one.
				cmd.Parameters.Add(CreateParameter("lockid", DbType.Int32, 0));
				cmd.Parameters.Add(CreateParameter("timeout", DbType.Int32, item.Timeout));
				cmd.Parameters.Add(CreateParameter("locked", DbType.Boolean, false));
				cmd.Parameters.Add(CreateParameter("sessionitems", DbType.Binary, serializedItems.Length, serializedItems));
				cmd.Parameters.Add(CreateParameter("flags", DbType.Int32, 0));
			}
			else
			{
				// Only the row whose lockid equals the one handed out at read time is updated, and
				// it is unlocked in the same statement. A write carrying an older lock id changes
				// nothing.
				cmd = CreateCommand(
				  @"UPDATE aspnet_sessions SET
  expires = :expires,
  sessionitems = :sessionitems,
  locked = :locked
  WHERE sessionid = :sessionid 
  AND LOWER(applicationname) = :applicationname 
  AND lockid = :lockid", conn);

				cmd.Parameters.Add(CreateParameter("expires", DbType.DateTime, DateTime.Now.AddMinutes((Double)item.Timeout)));
				cmd.Parameters.Add(CreateParameter("sessionitems", DbType.Binary, serializedItems.Length, serializedItems));
				cmd.Parameters.Add(CreateParameter("locked", DbType.Boolean, false));
				cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
				cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName.ToLower()));
				cmd.Parameters.Add(CreateParameter("lockid", DbType.Int32, lockId));
			}

			// Both statements share one open connection and run in order, delete then insert,
			// without a transaction.
			try
			{
				conn.Open();
				if (deleteExpiredCmd != null)
				{
					deleteExpiredCmd.ExecuteNonQuery();
				}

				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				// With logging on, details go to the event log and the caller sees only a generic
				// ProviderException. Otherwise the caught exception is thrown again.
				if (writeExceptionsToEventLog)
				{
					WriteToEventLog(e, "SetAndReleaseItemExclusive");
					throw new ProviderException(exceptionMessage);
				}
				else
					throw e;
			}
			finally
			{
				conn.Close();
			}
		}

		// GetSessionStoreItem is called by both the GetItem and  
		//   GetItemExclusive methods. GetSessionStoreItem retrieves the 
		//   session data from the data source. If the lockRecord parameter
		//   is true (in the case of GetItemExclusive), then GetSessionStoreItem
		//   locks the record and sets a new LockID and LockDate.
		public override SessionStateStoreData GetItem(HttpContext context, string id, out bool locked, out TimeSpan lockAge, out object lockId, out SessionStateActions actionFlags)
		{
			// GetItem reads the row without trying to take the lock.
			return GetSessionStoreItem(false, context, id, out locked, out lockAge, out lockId, out actionFlags);
		}

		// --------- auquired for writing ------------
		// If application uses EnableSessionState="ReadOnly",
		//   this  method will never be executed.
		public override SessionStateStoreData GetItemExclusive(HttpContext context, string id, out bool locked, out TimeSpan lockAge, out object lockId, out SessionStateActions actionFlags)
		{
			return GetSessionStoreItem(true, context, id, out locked, out lockAge, out lockId, out actionFlags);
		}

		// GetSessionStoreItem is called by both the GetItem and
		// GetItemExclusive methods. GetSessionStoreItem retrieves the
		// session data from the data source. If the lockRecord parameter
		// is true (in the case of GetItemExclusive), then GetSessionStoreItem
		// locks the record and sets a new LockID and LockDate.
		private SessionStateStoreData GetSessionStoreItem(bool lockRecord, HttpContext context, string id, out bool locked, out TimeSpan lockAge, out object lockId, out SessionStateActions actionFlags)
		{
			// These defaults are returned when no usable row exists: a null item, unlocked, zero
			// lock age, a null lockId and no action flags.
			SessionStateStoreData item = null;
			lockAge = TimeSpan.Zero;
			lockId = null;
			locked = false;
			actionFlags = 0;

			DbConnection conn = this.providerFactory.CreateConnection();
			conn.ConnectionString = this.connectionString;
			IDbCommand cmd = null;
			IDataReader reader = null;
			DateTime expires;
			string serializedItems = "";
			bool foundRecord = false;
			bool deleteData = false;
			int timeout = 0;

			try
			{
				conn.Open();

				// lockRecord is true when called from GetItemExclusive and
				// false when called from GetItem. 
				// Obtain a lock if possible. Ignore the record if it is expired.
				if (lockRecord)
				{
					// The lock is taken only on a row that is unlocked and not yet expired. Zero
					// rows affected means the row is missing, already locked or expired, and it is
					// reported as locked for now. Later steps clear that flag for a missing or
					// expired row. On the GetItem path no lock is attempted, and locked stays
					// false.
					cmd = CreateCommand(
						@"UPDATE aspnet_sessions SET
  locked = :locked1,
  lockdate = :lockdate 
  WHERE sessionid = :sessionid 
  AND LOWER(applicationname) = :applicationname 
  AND locked = :locked2 
  AND expires > :expires", conn);

					cmd.Parameters.Add(CreateParameter("locked1", DbType.Boolean, true));
					cmd.Parameters.Add(CreateParameter("lockdate", DbType.DateTime, DateTime.Now));
					cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
					cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName.ToLower()));
					cmd.Parameters.Add(CreateParameter("locked2", DbType.Boolean, false));
					cmd.Parameters.Add(CreateParameter("expires", DbType.DateTime, DateTime.Now));

					if (cmd.ExecuteNonQuery() == 0)
						locked = true; // Record not found, locked, or expired
					else
						locked = false; // Record found;
				}

				// Retrieve current session item information.
				cmd = CreateCommand(
				  @"SELECT expires, sessionitems, lockid, lockdate, flags, timeout  
  FROM aspnet_sessions  
  WHERE sessionid = :sessionid AND LOWER(applicationname) = :applicationname", conn);

				cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
				cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, ApplicationName.ToLower()));

				// At most one row per session id and application is expected. If none is read,
				// foundRecord stays false and a null item is returned.
				reader = cmd.ExecuteReader(CommandBehavior.SingleRow);

				// Until EOF...
				while (reader.Read())
				{
					// Get the expires value from database
					expires = reader.GetDateTime(0);
					// It is expired, delete old data
					if (expires < DateTime.Now)
					{
						locked = false;
						deleteData = true;
					}
					else
						foundRecord = true;

					// sessionitems is read as text, holding the Base64 string written by
					// Serialize.
					serializedItems = reader.GetString(1);
					lockId = reader.GetInt32(2);
					// Lock age is the time since lockdate. For example, a row stamped 90 seconds
					// ago gives 1.5 minutes.
					lockAge = DateTime.Now.Subtract(reader.GetDateTime(3));
					// flags holds SessionStateActions values. The 1 written by
					// CreateUninitializedItem reads back as InitializeItem.
					actionFlags = (SessionStateActions)reader.GetInt32(4);
					timeout = reader.GetInt32(5);
				}

				// The reader is closed before any further command runs on the same connection.
				reader.Close();

				// Delete expired session if necessary
				if (deleteData)
				{
					cmd = CreateCommand(
					  @"DELETE FROM aspnet_sessions WHERE sessionid = :sessionid AND LOWER(applicationname) = :applicationname", conn);

					cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
					cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName.ToLower()));

					cmd.ExecuteNonQuery();
				}

				// A missing row is never reported as locked, so the caller treats the session as
				// absent instead of waiting on a lock.
				if (!foundRecord)
					locked = false;

				// The record was found. Check if the record is locked.
				if (foundRecord && !locked)  // lockRecord true when called from GetItemExclusive
				{
					// There is no existing session item.,but the flag of  
					//  GetItemExclusive uninitializedItem is true,  
					//  create a new session item.
					//  otherwise data is the serialized field.
					// Each read that took the lock raises lockid by one and resets flags to 0, so
					// InitializeItem is reported only once. Later writes, releases and removes
					// must pass this new lockId to match the row. For example, a row holding
					// lockid 4 is returned with lockId 5. GetItem takes no lock and leaves the row
					// as it is, so a lock that another request holds keeps its lockid.
					if (lockRecord)
					{
						lockId = (int)lockId + 1;

						cmd = CreateCommand(
						  @"UPDATE aspnet_sessions SET lockid = :lockid, flags = 0 
  WHERE sessionid = :sessionid AND LOWER(applicationname) = :applicationname", conn);

						cmd.Parameters.Add(CreateParameter("lockid", DbType.Int32, lockId));
						cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
						cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName.ToLower()));

						cmd.ExecuteNonQuery();
					}

					// An uninitialized row yields fresh empty data with the configured
					// sessionState timeout. Any other row is decoded with the timeout stored in
					// that row.
					if (actionFlags == SessionStateActions.InitializeItem)
						item = CreateNewStoreData(context, (int)sessionStateConfig.Timeout.TotalMinutes);
					else
						item = Deserialize(context, serializedItems, timeout);
				}
			}
			catch (Exception e)
			{
				if (writeExceptionsToEventLog)
				{
					WriteToEventLog(e, "GetSessionStoreItem");
					throw new ProviderException(exceptionMessage);
				}
				else
					throw e;
			}
			finally
			{
				// The reader can still be open here if an exception was thrown while reading.
				if (reader != null)
					reader.Close();

				conn.Close();
			}
			return item;
		}

		// Serialize is called by the SetAndReleaseItemExclusive method to 
		// convert the SessionStateItemCollection into a Base64 string to  
		// be stored in the data source.
		private string Serialize(SessionStateItemCollection items)
		{
			// Null items produce an empty byte array and so an empty string. Deserialize turns
			// that back into an empty collection.
			MemoryStream ms = new System.IO.MemoryStream();
			BinaryWriter writer = new System.IO.BinaryWriter(ms);

			if (items != null) 
				items.Serialize(writer);

			// Closing the writer flushes it. MemoryStream.ToArray still returns the bytes after
			// the stream is closed.
			writer.Close();

			return Convert.ToBase64String(ms.ToArray());
		}

		// DeSerialize is called by the GetSessionStoreItem method to 
		// convert the session data retrieved from the data source to a
		// SessionStateStoreData object.
		private SessionStateStoreData Deserialize(HttpContext context, string serializedItems, int timeout)
		{
			MemoryStream ms = new System.IO.MemoryStream(Convert.FromBase64String(serializedItems));

			SessionStateItemCollection sessionItems = new SessionStateItemCollection();

			// Empty data, such as the empty string written by CreateUninitializedItem, gives an
			// empty collection without attempting a read.
			if (ms.Length > 0)
			{
				BinaryReader reader = new System.IO.BinaryReader(ms);
				sessionItems = SessionStateItemCollection.Deserialize(reader);
			}

			return new SessionStateStoreData(sessionItems, SessionStateUtility.GetSessionStaticObjects(context), timeout);
		}

		// --------- auquired for writing ------------
		// ReleaseItemExclusive is called by the Session_OnEndRequest event of the 
		// SessionStateModule class to release the lock on an item in the data 
		// source if the application is using exclusive access for read-write 
		// sessions. This method updates only the Expires property in the data source.
		public override void ReleaseItemExclusive(HttpContext context, string id, object lockId)
		{
			// Unlocks the row and pushes expiry forward by the configured sessionState timeout
			// rather than the item's own timeout. Only the row holding lockId is touched.
			DbConnection conn = this.providerFactory.CreateConnection();
			conn.ConnectionString = this.connectionString;
			IDbCommand cmd = CreateCommand(
			  @"UPDATE aspnet_sessions SET locked = :locked, expires = :expires  
  WHERE sessionid = :sessionid AND LOWER(applicationname) = :applicationname AND lockid = :lockid", conn);

			cmd.Parameters.Add(CreateParameter("locked", DbType.Boolean, false));
			cmd.Parameters.Add(CreateParameter("expires", DbType.DateTime, DateTime.Now.AddMinutes(sessionStateConfig.Timeout.TotalMinutes)));
			cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
			cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName.ToLower()));
			cmd.Parameters.Add(CreateParameter("lockid", DbType.Int32, lockId));

			try
			{
				conn.Open();
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				if (writeExceptionsToEventLog)
				{
					WriteToEventLog(e, "ReleaseItemExclusive");
					throw new ProviderException(exceptionMessage);
				}
				else
					throw e;
			}
			finally
			{
				conn.Close();
			}
		}

		// RemoveItem is called by both the SessionOnEnd event of the 
		// SessionStateModule class and the Abandon method of the 
		// SessionState class to remove a specific item from the data source.
		public override void RemoveItem(HttpContext context, string id, object lockId,
		  SessionStateStoreData item)
		{
			// The delete happens only when lockId matches. A remove carrying an older lock id
			// leaves the row in place.
			DbConnection conn = this.providerFactory.CreateConnection();
			conn.ConnectionString = this.connectionString;
			IDbCommand cmd = CreateCommand(
			  @"DELETE FROM aspnet_sessions WHERE sessionid = :sessionid 
AND LOWER(applicationname) = :applicationname 
AND lockid = :lockid", conn);

			cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
			cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName.ToLower()));
			cmd.Parameters.Add(CreateParameter("lockid", DbType.Int32, lockId));

			try
			{
				conn.Open();
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				if (writeExceptionsToEventLog)
				{
					WriteToEventLog(e, "RemoveItem");
					throw new ProviderException(exceptionMessage);
				}
				else
					throw e;
			}
			finally
			{
				conn.Close();
			}
		}

		// --------- auquired for writing ------------
		// If application uses EnableSessionState="ReadOnly",
		//   this  method will never be executed.
		// CreateUninitializedItem is called by the CreateUninitializedItem method of 
		// the SessionStateModule class to create a new entry in the data source 
		// for the current request.
		public override void CreateUninitializedItem(HttpContext context, string id, int timeout)
		{
			// Uninitialized rows carry empty items and flags 1, which a later read reports as
			// InitializeItem.
			string emptySerializedItems = "";

			DbConnection conn = this.providerFactory.CreateConnection();
			conn.ConnectionString = this.connectionString;
			IDbCommand cmd = CreateCommand(
			  @"INSERT INTO aspnet_sessions 
  (sessionid, 
  applicationname, 
  created, 
  expires, 
  lockdate, 
  lockid, 
  timeout, 
  locked, 
  sessionitems, 
  flags) 
  VALUES(:sessionid, 
  :applicationname, 
  :created, 
  :expires, 
  :lockdate, 
  :lockid, 
  :timeout, 
  :locked, 
  :sessionitems, 
  :flags)", conn);

			cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
			cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, ApplicationName));
			cmd.Parameters.Add(CreateParameter("created", DbType.DateTime, DateTime.Now));
			cmd.Parameters.Add(CreateParameter("expires", DbType.DateTime, DateTime.Now.AddMinutes((Double)timeout)));
			cmd.Parameters.Add(CreateParameter("lockdate", DbType.DateTime, DateTime.Now));
			cmd.Parameters.Add(CreateParameter("lockid", DbType.Int32, 0));
			cmd.Parameters.Add(CreateParameter("timeout", DbType.Int32, timeout));
			cmd.Parameters.Add(CreateParameter("locked", DbType.Boolean, false));
			cmd.Parameters.Add(CreateParameter("sessionitems", DbType.Binary, 0, emptySerializedItems));
			cmd.Parameters.Add(CreateParameter("flags", DbType.Int32, 1)); // Uninitialized = 1

			try
			{
				conn.Open();
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				if (writeExceptionsToEventLog)
				{
					WriteToEventLog(e, "CreateUninitializedItem");
					throw new ProviderException(exceptionMessage);
				}
				else
					throw e;
			}
			finally
			{
				conn.Close();
			}
		}

		// CreateNewStoreData is called by the GetItemExclusive method of 
		// the SessionStateModule class for a new request and by the 
		// DoDispose method for an uninitialized session item.
		public override SessionStateStoreData CreateNewStoreData(HttpContext context, int timeout)
		{
			// The new item gets an empty collection, the application's static session objects and
			// the given timeout.
			return
			  new SessionStateStoreData(new SessionStateItemCollection(),
				SessionStateUtility.GetSessionStaticObjects(context),
				timeout); //HttpContext, Session Items, Session Static Objects, session timeout

		}

		// ResetItemTimeout is called first by the GetItem method of the SessionStateModule class. 
		//   When GetItem does not find an item in the data
		//   source for the current session ID, the GetItemExclusive
		//   method is invoked and an uninitialized session item
		//   is created for the current request. After the handler for
		//   the request processes, the Session_OnEnd event is fired and
		//   the ResetItemTimeout method is invoked. The Expires
		//   property is updated for the item in the data source for
		//   the currently logged in user.
		public override void ResetItemTimeout(HttpContext context, string id)
		{
			// Extends expiry by the configured timeout whatever the row's lock state or lockid.
			DbConnection conn = this.providerFactory.CreateConnection();
			conn.ConnectionString = this.connectionString;
			IDbCommand cmd = CreateCommand(
			  @"UPDATE aspnet_sessions SET expires = :expires 
  WHERE sessionid = :sessionid AND LOWER(applicationname) = :applicationname", conn);

			cmd.Parameters.Add(CreateParameter("expires", DbType.DateTime, DateTime.Now.AddMinutes(sessionStateConfig.Timeout.TotalMinutes)));
			cmd.Parameters.Add(CreateParameter("sessionid", DbType.String, 80, id));
			cmd.Parameters.Add(CreateParameter("applicationname", DbType.String, 255, this.ApplicationName.ToLower()));

			try
			{
				conn.Open();
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				if (writeExceptionsToEventLog)
				{
					WriteToEventLog(e, "ResetItemTimeout");
					throw new ProviderException(exceptionMessage);
				}
				else
					throw e;
			}
			finally
			{
				conn.Close();
			}
		}

		// InitializeRequest is called by the PostAcquireRequestState and 
		// PostReleaseRequestState events of the SessionStateModule class.
		//  We do not set anyting in the data source in this method.
		//  Nothing special should be done here, but a stub is needed.
		public override void InitializeRequest(HttpContext context)
		{
			return;
		}

		// EndRequest is called by the EndRequest event of the 
		// SessionStateModule class. No cleanup of a data source is required. 
		// Nothing special should be done here, but a stub is needed.
		public override void EndRequest(HttpContext context)
		{
			return;
		}

		#endregion

		// Write errors to the Event Viewer error log if permitted 
		// WriteToEventLog is called by other methods to record exception data 
		// for debugging purposes.
		private void WriteToEventLog(Exception e, string action)
		{
			// Entries go to the Application log, with the provider's default name as the source.
			EventLog log = new EventLog();
			log.Source = this.defaultName;
			log.Log = eventLog;

			string message = "An exception occurred communicating with the data source.\n\n";
			message += "Action: " + action + "\n\n";
			message += "Exception: " + e.ToString();

			log.WriteEntry(message);
		}

		#region Data-access related

		private DbCommand CreateCommand(string sql, DbConnection conn)
		{
			DbCommand res = providerFactory.CreateCommand();
			res.Connection = conn;
			// Every ':' in the SQL text is replaced, not only those that start parameter names.
			res.CommandText = sql.Replace(":", GetParameterPlaceHolder());
			return res;
		}

		private DbParameter CreateParameter(string name, DbType dbType, object value)
		{
			DbParameter res = providerFactory.CreateParameter();
			res.ParameterName = this.FormatParameterName(name);
			ApplyParameterInfo(res, dbType, value);
			return res;
		}

		/// <summary>
		/// Size caps the value length: 80 for session ids and 255 for application names.
		/// </summary>
		private DbParameter CreateParameter(string name, DbType dbType, int size, object value)
		{
			DbParameter res = providerFactory.CreateParameter();
			res.ParameterName = this.FormatParameterName(name);
			res.Size = size;
			ApplyParameterInfo(res, dbType, value);
			return res;
		}

		/// <summary>
		/// Overridable so a subclass can set a provider-specific type in place of DbType.
		/// </summary>
		protected virtual void ApplyParameterInfo(DbParameter parameter, DbType dbType, object value)
		{
			parameter.DbType = dbType;
			parameter.Value = value;
		}

		#endregion
	}
}

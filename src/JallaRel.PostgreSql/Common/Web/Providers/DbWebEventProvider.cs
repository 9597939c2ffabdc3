/*
 * Writes ASP.NET health-monitoring events as rows of aspnet_webevent_events, either one at a time
 * as they are raised or in batches flushed by the buffered base class. Initialize reads the
 * connection string and two integer settings, lets the base class read its own, then rejects
 * anything left over. Each write builds one insert with fifteen parameters, fills them by position
 * for each event, and executes it once per event on a new connection. After a failed write,
 * further writes are dropped for a back-off period, and Shutdown waits for writes still running.
 * Subclasses supply the connection, parameter adjustments and the details limit.
 */
using System;
using System.Web.Management;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Data.Common;
using System.Data;
using System.Threading;
using System.Globalization;

namespace JallaRel.Common.Web.Providers
{
    public abstract class DbWebEventProvider : BufferedWebEventProvider {
        private const string InvalidAttributeMessage = "The attribute '{0}' is invalid in the configuration of the '{1}' provider. The attribute must be set to a non-negative integer.";
        private const int Infinite = -1;

        /// <summary>
        /// -1 means no timeout was configured. The command then keeps the provider's default, the
        /// failure back-off is 30 seconds, and Shutdown waits up to 60.
        /// </summary>
        private int _commandTimeout = -1;
        /// <summary>
        /// Infinite (-1) turns off truncation of the Details value. Any other value is the maximum
        /// number of characters kept.
        /// </summary>
        private int _maxEventDetailsLength = Infinite;
        /// <summary>
        /// A UTC time before which ProcessEventFlush drops events without writing them. MinValue
        /// means no back-off is in force.
        /// </summary>
        private DateTime _logFailWaitUntil = DateTime.MinValue;
        private string _connectionString;
        /// <summary>
        /// Counts writes currently in progress. It is raised and lowered in ProcessEventFlush with
        /// Interlocked and polled by Shutdown.
        /// </summary>
        private int _postsInProgress;

        protected abstract DbConnection CreateConnection();
        /// <summary>
        /// Called after all fifteen parameters are added and before any value is set. An override
        /// can change types or sizes here, for example for Details, which gets no type in this
        /// class.
        /// </summary>
        protected abstract void InitializeParams(DbCommand command);
        /// <summary>
        /// ParameterSqlPrefix goes before each name in the SQL text, and ParameterNamePrefix before
        /// each name in the parameter collection. The default pair suits ":"-style parameters.
        /// </summary>
        protected virtual string ParameterSqlPrefix { get { return ":"; } }
        protected virtual string ParameterNamePrefix { get { return ""; } }
        /// <summary>
        /// The upper bound for maxEventDetailsLength. The check below lets the Infinite value -1
        /// through, since it is below any non-negative bound.
        /// </summary>
        protected abstract int MaxDetailsLength { get; }

        public override void Initialize(string name, NameValueCollection config) {
            if (config == null)
                throw new ArgumentNullException("config");

            _connectionString = ConfigHelper.GetConnectionString(config);

            // "Infinite" is accepted here, while commandTimeout below must be a plain non-negative
            // number.
            GetInteger(config, "maxEventDetailsLength", name, true, ref _maxEventDetailsLength);

            // {0} gets the provider name, {1} the configured length and {2} the maximum.
            if (_maxEventDetailsLength > MaxDetailsLength) {
                throw new ProviderException(
                    string.Format(
                        CultureInfo.InvariantCulture, 
                        "The value '{1}' specified for the maxEventDetailsLength attribute of the '{0}' provider is invalid. It should be between 0 and {2}.", 
                        name,
                        _maxEventDetailsLength, 
                        MaxDetailsLength)
                    );
            }

            GetInteger(config, "commandTimeout", name, false, ref _commandTimeout);
         
            // Runs after this class has removed its own keys. It comes before the rejection check
            // so that keys the base class removes are not reported as unknown.
            base.Initialize(name, config);
            ConfigHelper.RejectUnrecognizedAttributes(config);
        }


        public override void ProcessEvent(WebBaseEvent eventRaised) {
            // With buffering, the base class holds the event and later calls the flush override.
            // Without it, the event is written right away with no discard notice.
            if (UseBuffering) {
                base.ProcessEvent(eventRaised);
            } else {
                ProcessEventFlush(new WebBaseEventCollection(new[] { eventRaised }), 0, DateTime.MinValue);
            }
        }

        public override void ProcessEventFlush(WebEventBufferFlushInfo flushInfo) {
            ProcessEventFlush(flushInfo.Events, flushInfo.EventsDiscardedSinceLastNotification,
                flushInfo.LastNotificationUtc);
        }

        public override void Shutdown() {

            try
            {
                // Flush writes out buffered events before the base class shuts down. base.Shutdown
                // runs even if the flush throws, and in that case the wait below is skipped.
                Flush();

            }
            finally
            {
                base.Shutdown();
            }

            if (_postsInProgress > 0) {
                // Example: a commandTimeout of 15 allows up to 30 one-second sleeps, while -1 or 0
                // gives 60. The loop stops early once no write is running.
                int waitSeconds = _commandTimeout * 2;
                int SLEEP_INTERVAL = 1000; // 1 second

                if (waitSeconds <= 0) {
                    waitSeconds = 60;
                }

                while (_postsInProgress > 0 && waitSeconds > 0) {
                    waitSeconds--;
                    Thread.Sleep(SLEEP_INTERVAL);
                }
            }
        }

        private void ProcessEventFlush(WebBaseEventCollection events, int eventsDiscarded, DateTime lastNotification) {
            // While the back-off time lies ahead, the whole batch, including any discard notice,
            // is dropped without an error.
            if (_logFailWaitUntil > DateTime.UtcNow) {
                // keep trying to log events within a 30 seconds window inclusive. This is due to a possibility that
                // database server may be running on the same server as the SQL Web Event Provider, in which case
                // it will take the database server some time to bring its process up after automatically shutting down.
                return;
            }

            try {
                DbConnection cnn;
                DbCommand cmd;
                DbParameter param;

                cnn = CreateConnection();
                cnn.ConnectionString = _connectionString;

                // One command and its parameters are reused for every event in the batch; only the
                // values change between executions.
                cmd = cnn.CreateCommand();
                cmd.Connection = cnn;
                // ParameterSqlPrefix goes before each name, and the column list and the value list
                // follow the same order.
                cmd.CommandText = string.Format(CultureInfo.InvariantCulture, "INSERT INTO aspnet_webevent_events\r\n(\r\n  EventId,\r\n  EventTimeUtc,\r\n  EventTime,\r\n  EventType,\r\n  EventSequence,\r\n  EventOccurrence,\r\n  EventCode,\r\n  EventDetailCode,\r\n  Message,\r\n  ApplicationPath,\r\n  ApplicationVirtualPath,\r\n  MachineName,\r\n  RequestUrl,\r\n  ExceptionType,\r\n  Details\r\n)\r\nVALUES\r\n(\r\n  {0}EventId,\r\n  {0}EventTimeUtc,\r\n  {0}EventTime,\r\n  {0}EventType,\r\n  {0}EventSequence,\r\n  {0}EventOccurrence,\r\n  {0}EventCode,\r\n  {0}EventDetailCode,\r\n  {0}Message,\r\n  {0}ApplicationPath,\r\n  {0}ApplicationVirtualPath,\r\n  {0}MachineName,\r\n  {0}RequestUrl,\r\n  {0}ExceptionType,\r\n  {0}Details\r\n)", ParameterSqlPrefix);
                
                // The default -1 leaves the provider's own timeout in place.
                if (_commandTimeout > -1) 
                    cmd.CommandTimeout = _commandTimeout;

                // The parameters must be added in exactly this order, because ProcessEvent sets
                // their values by index rather than by name.
                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "EventId";
                param.DbType = DbType.StringFixedLength;
                param.Size = 32;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "EventTimeUtc";
                param.DbType = DbType.DateTime;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "EventTime";
                param.DbType = DbType.DateTime;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "EventType";
                param.DbType = DbType.String;
                param.Size = 256;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "EventSequence";
                param.DbType = DbType.Decimal;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "EventOccurrence";
                param.DbType = DbType.Decimal;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "EventCode";
                param.DbType = DbType.Int32;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "EventDetailCode";
                param.DbType = DbType.Int32;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "Message";
                param.DbType = DbType.String;
                param.Size = 1024;
                cmd.Parameters.Add(param);


                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "ApplicationPath";
                param.DbType = DbType.String;
                param.Size = 256;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "ApplicationVirtualPath";
                param.DbType = DbType.String;
                param.Size = 256;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "MachineName";
                param.DbType = DbType.String;
                param.Size = 256;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "RequestUrl";
                param.DbType = DbType.String;
                param.Size = 1024;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "ExceptionType";
                param.DbType = DbType.String;
                param.Size = 256;
                cmd.Parameters.Add(param);

                param = cmd.CreateParameter();
                param.ParameterName = ParameterNamePrefix + "Details";
                cmd.Parameters.Add(param);

                this.InitializeParams(cmd);

                // The counter is raised before Open, and finally always lowers it again.
                Interlocked.Increment(ref _postsInProgress);
                try {
                    cnn.Open();

                    // When the buffer dropped events, one extra row with fixed codes and a
                    // generated message records how many were dropped and when the last
                    // notification was made. It is written before the batch itself.
                    if (eventsDiscarded != 0) {
                        ProcessEvent(cmd, String.Format(CultureInfo.InvariantCulture,
                            "{0} events were discarded since last notification was made at {1} because the event buffer capacity was exceeded.",
                                eventsDiscarded, lastNotification.ToString("r", CultureInfo.InvariantCulture)), 6001, 50301, null);
                        cmd.ExecuteNonQuery();
                    }

                    // Each event overwrites the parameter values and runs the insert. A failure
                    // stops the loop, so later events in the batch are not written.
                    foreach (WebBaseEvent evnt in events) {
                        ProcessEvent(cmd, null, 0, 0, evnt);
                        cmd.ExecuteNonQuery();
                    }
                } finally {
                    cnn.Close();
                    Interlocked.Decrement(ref _postsInProgress);
                }
            } catch {
                // Any failure starts a back-off of commandTimeout seconds, or 30 when it is unset,
                // and the exception is then rethrown to the caller. A timeout of 0 gives no
                // back-off.
                int waitSeconds = 30;
                if (_commandTimeout > -1) {
                    waitSeconds = _commandTimeout;
                }
                _logFailWaitUntil = DateTime.UtcNow.AddSeconds(waitSeconds);
                throw;
            }
        }

        /// <summary>
        /// A missing key leaves value unchanged. "Infinite" in exact case is accepted only when
        /// allowInfinite is set; otherwise the text must parse as a non-negative Int32 in the
        /// invariant culture. Parse failures and negative values become ProviderException, while
        /// other exceptions pass through. The key is removed whenever no exception is thrown, so
        /// the unknown-attribute check ignores it.
        /// </summary>
        private static void GetInteger(NameValueCollection config, string attribName, string providerName, bool allowInfinite, ref int value) {
            string s = config.Get(attribName);
            if (s != null) {
                if (allowInfinite && s == "Infinite") {
                    value = Infinite;
                } else {
                    int val;
                    try
                    {
                        val = Convert.ToInt32(s, CultureInfo.InvariantCulture);
                    }
                    catch (Exception e)
                    {
                        if (e is ArgumentException || e is FormatException || e is OverflowException)
                            throw new ProviderException(string.Format(CultureInfo.InvariantCulture,
                              InvalidAttributeMessage, attribName, providerName));
                        throw;
                    }
                    if (val < 0)
                        throw new ProviderException(string.Format(CultureInfo.InvariantCulture,
                          InvalidAttributeMessage, attribName, providerName));
                    value = val;
                }
            }
            config.Remove(attribName);
        }


        /// <summary>
        /// Fills the parameters by position. When evnt is null, the message, codes and details come
        /// from the override arguments, a new Guid is used as EventId, and EventTime is the local
        /// time now.
        /// </summary>
        private void ProcessEvent(DbCommand cmd, string messageOverride, int eventCodeOverride, int eventDetailCodeOverride, WebBaseEvent evnt) {
            Exception errorException = null;
            WebRequestInformation requestInfo = null;
            // appInfo comes from the static application information, so the three application
            // columns hold the same values for every row.
            WebApplicationInformation appInfo = WebBaseEvent.ApplicationInformation;

            /*
-- @EventId char(32)
-- @EventTimeUtc datetime
-- @EventTime datetime
-- @EventType nvarchar(256)
-- @EventSequence decimal(19,0)
-- @EventOccurrence decimal(19,0)
-- @EventCode int
-- @EventDetailCode int
-- @Message nvarchar(1024)
-- @ApplicationPath nvarchar(256)
-- @ApplicationVirtualPath nvarchar(256)
-- @MachineName nvarchar(256)
-- @RequestUrl nvarchar(1024)
-- @ExceptionType nvarchar(256)
-- @Details ntext
             */

            var count = 0;
            // Positions 0 to 14 follow the order in which ProcessEventFlush added the parameters.
            // EventId is written as 32 hex digits without hyphens, using the Guid "N" format.
            cmd.Parameters[count++].Value = (evnt != null ? evnt.EventID.ToString("N", CultureInfo.InvariantCulture) : Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture));
            cmd.Parameters[count++].Value = (evnt != null ? evnt.EventTimeUtc : DateTime.UtcNow);
            cmd.Parameters[count++].Value = (evnt != null ? evnt.EventTime : DateTime.Now);
            cmd.Parameters[count++].Value = (evnt != null ? evnt.GetType().ToString() : typeof(WebBaseEvent).ToString());
            // The sequence and occurrence counters are converted to decimal for the decimal
            // columns; the discard notice row uses 0.
            cmd.Parameters[count++].Value = (evnt != null ? Convert.ToDecimal(evnt.EventSequence) : 0m);
            cmd.Parameters[count++].Value = (evnt != null ? Convert.ToDecimal(evnt.EventOccurrence) : 0m);
            cmd.Parameters[count++].Value = (evnt != null ? evnt.EventCode : eventCodeOverride);
            cmd.Parameters[count++].Value = (evnt != null ? evnt.EventDetailCode : eventDetailCodeOverride);
            cmd.Parameters[count++].Value = (evnt != null ? evnt.Message : messageOverride);
            cmd.Parameters[count++].Value = appInfo.ApplicationPath;
            cmd.Parameters[count++].Value = appInfo.ApplicationVirtualPath;
            cmd.Parameters[count++].Value = appInfo.MachineName;

            // Only these four event types carry request information. For any other event, and for
            // the notice row, RequestUrl is DBNull.
            if (evnt is WebRequestEvent) {
                requestInfo = ((WebRequestEvent)evnt).RequestInformation;
            } else if (evnt is WebRequestErrorEvent) {
                requestInfo = ((WebRequestErrorEvent)evnt).RequestInformation;
            } else if (evnt is WebErrorEvent) {
                requestInfo = ((WebErrorEvent)evnt).RequestInformation;
            } else if (evnt is WebAuditEvent) {
                requestInfo = ((WebAuditEvent)evnt).RequestInformation;
            }

            cmd.Parameters[count++].Value = (requestInfo != null ? requestInfo.RequestUrl : Convert.DBNull);

            if (evnt is WebBaseErrorEvent) {
                errorException = ((WebBaseErrorEvent)evnt).ErrorException;
            }

            // ExceptionType is filled only for error events that have an exception set.
            cmd.Parameters[count++].Value = (errorException != null ? errorException.GetType().ToString() : Convert.DBNull);

            String details = (evnt != null ? evnt.ToString() : messageOverride);
            // Example: with maxEventDetailsLength 100, a 250-character detail text keeps its first
            // 100 characters. With Infinite, or a shorter text, the text is stored whole, and a
            // null detail stays null.
            if (details != null && _maxEventDetailsLength != Infinite && details.Length > _maxEventDetailsLength) {
                details = details.Substring(0, _maxEventDetailsLength);
            }
            cmd.Parameters[count++].Value = details;
        }
    }
}

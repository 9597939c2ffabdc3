// Stand-in for the ASP.NET health monitoring types that Mono's System.Web does not have
// (BufferedWebEventProvider, WebBaseEventCollection, WebEventBufferFlushInfo, the request and error
// events, and WebBaseEvent with EventOccurrence and a Raise that hands events to the providers of
// <healthMonitoring>). Compiled off Windows only (see JallaRel.PostgreSql.csproj); declared in the
// providers' namespace so DbWebEventProvider finds these before the System.Web names it imports.
// On Windows the providers use System.Web.Management itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Compilation;
using System.Web.Configuration;

namespace JallaRel.Common.Web.Providers
{
    /// <summary>
    /// A web event provider that either writes each event at once or keeps events until Flush.
    /// </summary>
    public abstract class BufferedWebEventProvider : ProviderBase
    {
        private readonly List<WebBaseEvent> buffer = new List<WebBaseEvent>();
        private bool useBuffering = true;

        public bool UseBuffering
        {
            get { return useBuffering; }
        }

        /// <summary>
        /// Takes "buffer" (default true) and "bufferMode" out of config before the base reads it.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            string s = config["buffer"];
            if (s != null && !bool.TryParse(s, out useBuffering))
                throw new ProviderException("The attribute 'buffer' must be true or false.");
            config.Remove("buffer");
            config.Remove("bufferMode");
            base.Initialize(name, config);
        }

        /// <summary>
        /// Each event is added to the buffer even when UseBuffering is false, so nothing is written
        /// until Flush is called; ASP.NET's provider instead hands an unbuffered event straight to
        /// ProcessEventFlush.
        /// </summary>
        public virtual void ProcessEvent(WebBaseEvent eventRaised)
        {
            lock (buffer)
                buffer.Add(eventRaised);
        }

        public abstract void ProcessEventFlush(WebEventBufferFlushInfo flushInfo);

        /// <summary>
        /// Events leave the buffer only when Flush is called here; ASP.NET also flushes on a timer
        /// set by the provider's bufferMode.
        /// </summary>
        public virtual void Flush()
        {
            WebBaseEvent[] events;
            lock (buffer)
            {
                events = buffer.ToArray();
                buffer.Clear();
            }
            // The flush info always reports zero discarded events and DateTime.MinValue as the
            // last notification time; ASP.NET fills these from its buffer's counts and times.
            if (events.Length > 0)
                ProcessEventFlush(new WebEventBufferFlushInfo(new WebBaseEventCollection(events), 0, DateTime.MinValue));
        }

        public virtual void Shutdown()
        {
        }
    }

    public sealed class WebEventBufferFlushInfo
    {
        internal WebEventBufferFlushInfo(WebBaseEventCollection events, int eventsDiscardedSinceLastNotification, DateTime lastNotificationUtc)
        {
            Events = events;
            EventsDiscardedSinceLastNotification = eventsDiscardedSinceLastNotification;
            LastNotificationUtc = lastNotificationUtc;
        }

        public WebBaseEventCollection Events { get; private set; }
        public int EventsDiscardedSinceLastNotification { get; private set; }
        public DateTime LastNotificationUtc { get; private set; }
    }

    public sealed class WebBaseEventCollection : ReadOnlyCollectionBase
    {
        public WebBaseEventCollection(ICollection events)
        {
            InnerList.AddRange(events);
        }
    }

    public sealed class WebApplicationInformation
    {
        public string ApplicationPath { get { return HttpRuntime.AppDomainAppPath; } }
        public string ApplicationVirtualPath { get { return HttpRuntime.AppDomainAppVirtualPath; } }
        public string MachineName { get { return Environment.MachineName; } }
    }

    public sealed class WebRequestInformation
    {
        internal WebRequestInformation()
        {
            HttpContext context = HttpContext.Current;
            RequestUrl = context != null ? context.Request.Url.ToString() : null;
        }

        public string RequestUrl { get; private set; }
    }

    /// <summary>
    /// A health monitoring event. Raise hands it to each provider of a healthMonitoring rule whose
    /// event mapping covers the event's type and code.
    /// </summary>
    public class WebBaseEvent
    {
        private static long sequence;
        private static readonly Dictionary<string, long> occurrences = new Dictionary<string, long>();
        private static readonly Dictionary<string, BufferedWebEventProvider> providers = new Dictionary<string, BufferedWebEventProvider>();
        private static readonly WebApplicationInformation applicationInformation = new WebApplicationInformation();

        protected WebBaseEvent(string message, object eventSource, int eventCode)
            : this(message, eventSource, eventCode, 0)
        {
        }

        protected WebBaseEvent(string message, object eventSource, int eventCode, int eventDetailCode)
        {
            Message = message;
            EventSource = eventSource;
            EventCode = eventCode;
            EventDetailCode = eventDetailCode;
            EventID = Guid.NewGuid();
            EventTimeUtc = DateTime.UtcNow;
            EventSequence = Interlocked.Increment(ref sequence);
            string key = GetType().FullName + "/" + eventCode.ToString(CultureInfo.InvariantCulture);
            lock (occurrences)
            {
                long n;
                occurrences.TryGetValue(key, out n);
                occurrences[key] = EventOccurrence = n + 1;
            }
        }

        public static WebApplicationInformation ApplicationInformation { get { return applicationInformation; } }

        public Guid EventID { get; private set; }
        public DateTime EventTimeUtc { get; private set; }
        public DateTime EventTime { get { return EventTimeUtc.ToLocalTime(); } }
        public long EventSequence { get; private set; }
        public long EventOccurrence { get; private set; }
        public int EventCode { get; private set; }
        public int EventDetailCode { get; private set; }
        public string Message { get; private set; }
        public object EventSource { get; private set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "Event code: {0}\r\nEvent message: {1}\r\nEvent time: {2}\r\nEvent time (UTC): {3}\r\nEvent ID: {4:N}\r\nEvent sequence: {5}\r\nEvent occurrence: {6}\r\nEvent detail code: {7}\r\n\r\nApplication information:\r\n    Application virtual path: {8}\r\n    Application path: {9}\r\n    Machine name: {10}",
                EventCode, Message, EventTime, EventTimeUtc, EventID, EventSequence, EventOccurrence, EventDetailCode,
                ApplicationInformation.ApplicationVirtualPath, ApplicationInformation.ApplicationPath, ApplicationInformation.MachineName);
        }

        public virtual void Raise()
        {
            HealthMonitoringSection section = (HealthMonitoringSection)WebConfigurationManager.GetSection("system.web/healthMonitoring");
            if (section == null || !section.Enabled)
                return;

            // Every matching rule fires on every Raise here, because the rule's minInstances,
            // maxLimit and minInterval settings are not read; ASP.NET applies them before handing
            // the event to a provider.
            foreach (RuleSettings rule in section.Rules)
            {
                EventMappingSettings mapping = section.EventMappings[rule.EventName];
                // BuildManager finds the mapped type in bin and App_Code, as health monitoring does
                Type mapped = mapping == null ? null : BuildManager.GetType(mapping.Type, false);
                if (mapped == null || !mapped.IsInstanceOfType(this) || EventCode < mapping.StartEventCode || EventCode > mapping.EndEventCode)
                    continue;

                BufferedWebEventProvider provider;
                lock (providers)
                {
                    if (!providers.TryGetValue(rule.Provider, out provider))
                    {
                        provider = (BufferedWebEventProvider)ProvidersHelper.InstantiateProvider(section.Providers[rule.Provider], typeof(BufferedWebEventProvider));
                        providers.Add(rule.Provider, provider);
                    }
                }
                provider.ProcessEvent(this);
            }
        }
    }

    public class WebRequestEvent : WebBaseEvent
    {
        private readonly WebRequestInformation requestInformation = new WebRequestInformation();

        protected WebRequestEvent(string message, object eventSource, int eventCode)
            : base(message, eventSource, eventCode)
        {
        }

        public WebRequestInformation RequestInformation { get { return requestInformation; } }
    }

    public class WebAuditEvent : WebBaseEvent
    {
        private readonly WebRequestInformation requestInformation = new WebRequestInformation();

        protected WebAuditEvent(string message, object eventSource, int eventCode)
            : base(message, eventSource, eventCode)
        {
        }

        public WebRequestInformation RequestInformation { get { return requestInformation; } }
    }

    public class WebBaseErrorEvent : WebBaseEvent
    {
        protected WebBaseErrorEvent(string message, object eventSource, int eventCode, Exception e)
            : base(message, eventSource, eventCode)
        {
            ErrorException = e;
        }

        public Exception ErrorException { get; private set; }
    }

    public class WebErrorEvent : WebBaseErrorEvent
    {
        private readonly WebRequestInformation requestInformation = new WebRequestInformation();

        protected WebErrorEvent(string message, object eventSource, int eventCode, Exception exception)
            : base(message, eventSource, eventCode, exception)
        {
        }

        public WebRequestInformation RequestInformation { get { return requestInformation; } }
    }

    public class WebRequestErrorEvent : WebBaseErrorEvent
    {
        private readonly WebRequestInformation requestInformation = new WebRequestInformation();

        protected WebRequestErrorEvent(string message, object eventSource, int eventCode, Exception exception)
            : base(message, eventSource, eventCode, exception)
        {
        }

        public WebRequestInformation RequestInformation { get { return requestInformation; } }
    }
}

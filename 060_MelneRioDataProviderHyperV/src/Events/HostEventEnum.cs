/*
 * Enumerates Windows event log records from a set of Hyper-V hosts one page at a time, turning
 * each record's XML into an event tied to its host or cluster. Each host has a load state in
 * m_LoadStatus. Whenever the current page runs out, MoveNext starts up to five loader threads, one
 * per unfinished host, waits for them, and gathers their events into a new page. On a host's first
 * pass its thread sets up the host's event loader with channel queries and starts it; on later
 * passes the thread only reads the next batch. A host counts as loaded when its loader has nothing
 * more or when loading fails, and enumeration ends when a reload over fully loaded hosts yields no
 * events.
 */
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataProvider.HyperV.Utility;
using Xml = System.Xml;
using Xpath = System.Xml.XPath;
using System.Runtime.InteropServices;


namespace MelneRio.DataProvider.HyperV.Events
{
    /// <summary>
    /// GetHostErrors returns the per-host error entries kept by HostErrorKeeper.
    /// </summary>
    internal class HostEventEnum : DataLoader.HostErrorKeeper, Api.IEventEnum
    {
        #region Inner types

        /// <summary>
        /// Mutable pair used as each host's entry in m_LoadStatus. The loader threads receive this
        /// same object and update Second in place under m_EventLoadGuard, so the enumerating thread
        /// sees their changes.
        /// </summary>
        private class Pair<TFirst, TSecond>
        {
            public TFirst First;
            public TSecond Second;


            #region Constructor

            internal Pair(TFirst i_First, TSecond i_Second)
            {
                First = i_First;
                Second = i_Second;
            }

            #endregion
        }

        /// <summary>
        /// ENone means the loader still needs channels and a start, ELoaderStarted means later
        /// passes only read batches, and EDataLoaded means loadEvents skips the host.
        /// </summary>
        private enum ELoadState
        {
            ENone,
            ELoaderStarted,
            EDataLoaded
        }

        #endregion

        private Service m_Service;
        /// <summary>
        /// Guards the Second field of every pair and the additions to m_Events, since several
        /// loader threads touch both at once.
        /// </summary>
        private Object m_EventLoadGuard = new object();
        private List<Pair<NamedMoRef, ELoadState>> m_LoadStatus = new List<Pair<NamedMoRef, ELoadState>>();
        /// <summary>
        /// Set from the page size and passed to every host's loader through SetLoadLimit on each
        /// pass.
        /// </summary>
        private int m_LoadCount = -1;
        /// <summary>
        /// Starts at -1 so the first MoveNext lands on 0; getEvents resets it to 0 after each
        /// reload.
        /// </summary>
        private int m_CurrentIndex = -1;
        /// <summary>
        /// Hosts beyond the first five unfinished ones, in list order, wait for later pages.
        /// </summary>
        private const int m_MaxLoadThreadCount = 5;

        private DateTime m_StartTime;   // Use only UTC time stamps for Windows events
        private List<Api.IEvent> m_Events;
        /// <summary>
        /// Events from these providers are attributed to the host's cluster instead of the host.
        /// </summary>
        private HashSet<string> m_ClusterEventProviders = new HashSet<string>();
        /// <summary>
        /// When empty, time-based queries are built per channel; otherwise channels and queries are
        /// read from this query-list XML.
        /// </summary>
        private string m_IEQuery;


        #region Inintialization

        /// <summary>
        /// Each host is registered through addHostErrorInfo and added to m_LoadStatus in ENone, in
        /// the order given, which is the order loadEvents visits hosts.
        /// </summary>
        internal HostEventEnum(List<NamedMoRef> i_Hosts, Service i_Service, DateTime i_StartTime, int i_PageSize, string i_IncludeEventsQuery)
        {
            foreach (var host in i_Hosts)
            {
                addHostErrorInfo(host);
                m_LoadStatus.Add(new Pair<NamedMoRef, ELoadState>(host, ELoadState.ENone));
            }
            m_LoadCount = i_PageSize;
            m_StartTime = i_StartTime;
            m_Service = i_Service;
            m_IEQuery = i_IncludeEventsQuery;
            initClusterEventProviders();
        }

        #endregion


        #region Interface implementation

        /// <summary>
        /// Excludes are read from the event manager as each event is built, so nothing is stored
        /// here.
        /// </summary>
        public void SetExcludes()
        {
            // already set
        }

        public void SetExcludedEntities(Api.IMoRef[] i_Entities)
        {
        }

        /// <summary>
        /// With a page of 3 events, the fourth call moves the index to 3, which equals Count, so
        /// the next page is loaded.
        /// </summary>
        public bool MoveNext()
        {
            m_CurrentIndex++;

            if (m_Events == null || m_CurrentIndex == m_Events.Count)
                getEvents();

            // A page can come back empty while hosts are unfinished, for example when every record
            // in the batch was excluded, so loading repeats until events appear or every host is
            // loaded.
            while (!isAllDataLoaded() && m_Events.Count == 0)
                getEvents();

            // After a reload the index is 0, so false here means the last load produced no events.
            return m_CurrentIndex < m_Events.Count;
        }

        public Api.IEvent Current
        {
            // Valid only after MoveNext has returned true.
            get { return m_Events[m_CurrentIndex]; }
        }

        public string FinalCookie
        {
            get { throw new NotSupportedException(); }
        }

        public Api.IHostErrorInfo[] GetHostErrors()
        {
            return ErrorInfo;
        }

        #endregion


        #region Private helper routines

        /// <summary>
        /// Returns true only when every host has reached EDataLoaded; an empty host list counts as
        /// fully loaded.
        /// </summary>
        private bool isAllDataLoaded()
        {
            bool result = true;

            foreach (var p in m_LoadStatus)
            {
                if (p.Second != ELoadState.EDataLoaded)
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        private void getEvents()
        {
            loadEvents();
            // The reset makes Current read the first event of the new page.
            m_CurrentIndex = 0;
        }

        private void loadEvents()
        {
            // A fresh list drops the previous page before the threads start adding to it.
            m_Events = new List<Api.IEvent>();
            var threads = new List<Thread>();

            foreach (var item in m_LoadStatus)
            {
                if (item.Second != ELoadState.EDataLoaded)
                {
                    if (threads.Count >= m_MaxLoadThreadCount)
                        break;

                    // Each thread gets the host's pair object itself, so its state changes land in
                    // m_LoadStatus.
                    var thread = new Thread(loadEventsImpl);
                    thread.Start(item);
                    threads.Add(thread);
                }
            }

            // Waits for the started threads, limited by the event manager's load timeout in
            // seconds.
            DataLoader.Utility.WaitForThreads(threads, ((EventManager)m_Service.EventManager).LoadTimeoutSec);
        }

        /// <summary>
        /// Maps each channel path to an extra XPath condition. Only HvHost entities get channels;
        /// any other type gets an empty map and so no queries.
        /// </summary>
        private Dictionary<string, string> getQueries(Api.IMoRef i_Entity)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (i_Entity.Type == "HvHost")
            {
                addQuery(result, @"Microsoft-Windows-Hyper-V-VMMS-Admin");
                addQuery(result, @"Microsoft-Windows-Hyper-V-SynthStor-Admin");
                addQuery(result, @"Microsoft-Windows-Hyper-V-Worker-Admin");
                addQuery(result, @"Microsoft-Windows-Hyper-V-SynthNic-Admin");
                addQuery(result, @"Microsoft-Windows-Hyper-V-Network-Admin");
                addQuery(result, @"Microsoft-Windows-Hyper-V-Integration-Admin");
                addQuery(result, @"Microsoft-Windows-Hyper-V-Image-Management-Service-Admin");
                addQuery(result, @"Microsoft-Windows-Hyper-V-High-Availability-Admin");
                addQuery(result, @"Microsoft-Windows-Hyper-V-Config-Admin");
                addQuery(result, @"Microsoft-Windows-FailoverClustering-Manager/Admin");
                addQuery(result, @"Microsoft-Windows-FailoverClustering/Operational");
                // Narrows the System log to the failover clustering and User32 providers. The
                // leading " and " joins this condition onto the time condition in the query
                // template.
                addQuery(result, @"System",
                    @" and System[Provider[@Name='Microsoft-Windows-FailoverClustering' or @Name='User32']] ");
                addQuery(result, @"Security");
            }
            return result;
        }

        private void addQuery(Dictionary<string, string> i_Queries, string i_Channel)
        {
            addQuery(i_Queries, i_Channel, string.Empty);
        }

        /// <summary>
        /// Dictionary.Add throws if the same channel is added twice.
        /// </summary>
        private void addQuery(Dictionary<string, string> i_Queries, string i_Channel, string i_Query)
        {
            var wql = i_Query;
            var em = m_Service.EventManager;
            i_Queries.Add(i_Channel, wql);
        }

        /// <summary>
        /// Groups Windows-event excludes by provider. Each Type is split at its first space into an
        /// ID and a provider, so "41 Microsoft-Windows-FailoverClustering" adds "41" under that
        /// provider. Entries with another scheme, or with no space, are ignored.
        /// </summary>
        public static Dictionary<string, List<string>> BuildExcludes(Api.IEventExclude[] i_Excludes)
        {
            var result = new Dictionary<string, List<string>>();

            foreach (Api.IEventExclude exclude in i_Excludes)
            {
                if (exclude.EventScheme == 0 )   // win event
                {
                    int spaceIndex = exclude.Type.IndexOf(' ');
                    if (spaceIndex != -1)
                    {
                        string id = exclude.Type.Substring(0, spaceIndex);
                        string provider = exclude.Type.Substring(spaceIndex + 1);
                        List<string> ids = null;

                        if (!result.TryGetValue(provider, out ids))
                        {
                            ids = new List<string>();
                            result.Add(provider, ids);
                        }

                        ids.Add(id);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Thread body for one host and one pass. On the first pass it configures and starts the
        /// host's loader; on every pass it reads one batch and appends the batch's events to
        /// m_Events.
        /// </summary>
        private void loadEventsImpl(object i_ServerInfo)
        {
            Pair<NamedMoRef, ELoadState> info = null;
            WinEventLoader.IEventLoader loader = null;
            bool isLoaderTaken = false;
            
            try
            {
                info = (Pair<NamedMoRef, ELoadState>) i_ServerInfo;
                NamedMoRef server = info.First;

                DataLoader.Utility.SetThreadName("events_" + server.Name);

                Log.Instance.Info("Loading events for host: " + server.Name);

                ELoadState loadState = ELoadState.ENone;

                // The state is read under the guard because other threads also update these pairs.
                lock (m_EventLoadGuard)
                {
                    loadState = info.Second;
                }

                loader = m_Service.Connections.GetEventConnection(server.Name);
                // The host's loader is kept across enumerations, and a loader thread left running past
                // the wait timeout may still be using it, so only one thread at a time takes it.
                Monitor.TryEnter(loader, ref isLoaderTaken);
                if (!isLoaderTaken)
                    throw new TimeoutException("The event loader of host " + server.Name + " is still in use by an earlier load.");
                loader.SetLoadLimit(m_LoadCount);

                // initialize event loader
                if (loadState == ELoadState.ENone)
                {
                    // Clears channels left on this kept loader from earlier use before this
                    // enumeration's queries are added.
                    loader.ResetChannels();

                    double startTimeLag = (double)(DateTime.UtcNow - m_StartTime).TotalSeconds;

                    // start from last events by time
                    if (m_IEQuery.Length == 0)
                    {
                        var serverInfo = getQueries(info.First);
                        // Age of the start time in milliseconds, truncated to whole seconds first.
                        // A start 90.7 s ago gives 90 * 1000 = 90000, so only records at most that
                        // old match.
                        long timeBackMS = ((long) (DateTime.UtcNow - m_StartTime).TotalSeconds) * 1000;
                        // "&lt;" is the XML-escaped "<", which the query parser expects.
                        string queryTemplate = @"*[System[TimeCreated[timediff(@SystemTime)&lt;=" + timeBackMS + "]]" + @"{0}]";
                        foreach (KeyValuePair<string, string> s in serverInfo)
                        {
                            // Puts the channel's extra condition into {0}, or nothing, so the
                            // System channel gets its provider filter appended inside the outer
                            // brackets.
                            string query = string.Format(queryTemplate, string.IsNullOrEmpty(s.Value)?string.Empty:s.Value);
                            loader.AddChannelPathAndQuery(s.Key, query);
                        }
                    }
                    else
                    {
                        //start from records Id
                        Xml.XmlDocument search = new Xml.XmlDocument();
                        search.LoadXml(m_IEQuery);

                        // Each Select element's Path attribute names a channel and its inner XML
                        // is that channel's query. A Select with no Path attribute throws here and
                        // is handled by the general catch as a host failure.
                        Xml.XmlNodeList queryNodes = search.SelectNodes("//QueryList/Query");
                        for (int q = 0; q < queryNodes.Count; q++)
                        {
                            Xml.XmlNodeList selectNodes = queryNodes[q].SelectNodes("Select");
                            for (int s = 0; s < selectNodes.Count; s++)
                            {
                                Xml.XmlNode selectNode = selectNodes[s];
                                string path = selectNode.Attributes["Path"].Value;
                                string query = selectNode.InnerXml;
                                loader.AddChannelPathAndQuery(path, query);
                            }
                        }
                    }
                    // The state moves to ELoaderStarted only after the loader has started, so a
                    // failure before this point leaves the host to the catch blocks.
                    loader.StartLoader();

                    lock (m_EventLoadGuard)
                    {
                        info.Second = ELoadState.ELoaderStarted;
                    }
                }
                
                string[] messages = null;
                string[] xmlItems = null;
               
                // False means the host has no more events; the batch returned with that result is
                // still added below.
                if ( !loader.LoadNext(ref messages, ref xmlItems))
                {
                    lock (m_EventLoadGuard)
                    {
                        info.Second = ELoadState.EDataLoaded;
                    }
                    
                    Log.Instance.Info("Events for host " + server.Name + " have been loaded");
                }

                int loopTo = messages.Length;
                // messages and xmlItems are paired by index.
                for (int i = 0; i < loopTo; i++)
                    addEvent(messages[i], xmlItems[i], info.First);
            }
            catch (COMException ex)
            {
                // Logs the failure, marks the host loaded so it is not retried, drops its cached
                // event connection and records a connection error. Any failure while doing this is
                // swallowed so the thread still ends.
                try
                {
                    Log.Instance.Error(ex, "Error occurred while loading events for host " + info.First.Name + ".");
                    setHostLoaded(info);
                    m_Service.Connections.RemoveEventConnection(info.First.Name);
                    addHostErrorInfo(info.First, Status.ConnectionError, ex.Message);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // Other failures also mark the host loaded and record an error, but keep the
                // connection.
                Log.Instance.Error(ex, "Error occurred while loading events for host " + info.First.Name + ".");
                setHostLoaded(info);
                addHostErrorInfo(info.First, Status.ConnectionError, ex.Message);
                
            }
            finally
            {
                // Releases the loader only if this thread acquired it.
                if (isLoaderTaken)
                    Monitor.Exit(loader);
            }
        }


        private void setHostLoaded(Pair<NamedMoRef, ELoadState> i_Info)
        {
            if (i_Info != null)
            {
                lock (m_EventLoadGuard)
                {
                    i_Info.Second = ELoadState.EDataLoaded;
                }
            }
        }

        private bool isExcludedEvent(string i_EventSource, string i_EventId)
        {
            EventManager em = m_Service.EventManager as EventManager;
            List<string> end;
            // An event is excluded when its provider has an exclude list that contains its ID
            // text; List.Contains compares the ID exactly.
            return (em.EventExcludes.TryGetValue(i_EventSource, out end) && end.Contains(i_EventId));
        }

        /// <summary>
        /// Builds one event from a record's rendered message and XML, binds it, and appends it to
        /// the page. Any failure, such as a missing or repeated element, is logged and drops only
        /// this record.
        /// </summary>
        private void addEvent(string i_Message, string i_Xml, Api.IMoRef i_Host)
        {
            try
            {
                Api.IEvent evt = new Api.Event();
                evt.Message = i_Message;

                Xml.XmlDocument doc = new Xml.XmlDocument();
                doc.LoadXml(i_Xml);

                var nsMgr = new Xml.XmlNamespaceManager(doc.NameTable);
                // Registers the prefix used by the user-ID XPath below.
                nsMgr.AddNamespace(m_eventXMLNS, m_eventQueryNS);

                string source = getXmlNode(doc, "Provider").Attributes["Name"].Value;
                string id = getXmlNode(doc, "EventID").InnerText;

                // Exclusion is checked before the rest of the parsing, so excluded records are
                // dropped early.
                if (isExcludedEvent(source, id))
                    return;

                evt.Entity = new Api.MoRef();
                HvHost evtHost = i_Host as HvHost;
                // Events from cluster providers go to the host's cluster when the host has one;
                // all others go to the host.
                if (isClusterEvent(source) && evtHost.Cluster != null)
                {
                    evt.Entity.Type = evtHost.Cluster.Type;
                    evt.Entity.Value = evtHost.Cluster.Value;
                }
                else
                {
                    evt.Entity.Type = i_Host.Type;
                    evt.Entity.Value = i_Host.Value;
                }

                string ts = getXmlNode(doc, "TimeCreated").Attributes["SystemTime"].Value.ToString();
                // The timestamp is converted to UTC, to match the UTC start time the queries are
                // built from.
                evt.CreatedTime = DateTime.Parse(ts).ToUniversalTime();

                Xml.XmlNode userIDNode = doc.SelectSingleNode(m_eventQueryUserID, nsMgr);
                // The user SID is resolved to a name when present; otherwise the "n/a" marker is
                // used.
                evt.InitiatedBy = (userIDNode != null) ? SidResolver.GetName(userIDNode.Value) : m_eventUserIDNotAvailable;
                evt.InternalId = long.Parse(getXmlNode(doc, "EventRecordID").InnerText);
                // Type has the form "<id> <provider>", the same form BuildExcludes splits.
                evt.Type = id + " " + source;

                setEventCategory(evt, doc);
                setEventTags(evt, doc);

                (m_Service.EventManager as EventManager).EventBinding.BindEvent(evt);

                // Several loader threads add to the shared page at once, so the add is locked.
                lock (m_EventLoadGuard)
                {
                    m_Events.Add(evt);
                }
            }
            catch (Exception ex)
            {
				Log.Instance.Error(ex, "Failed to create event from xml.");
            }
        }

        private bool isClusterEvent(string i_ProviderName)
        { 
            return m_ClusterEventProviders.Contains(i_ProviderName);
        }

        private void setEventCategory(Api.IEvent i_Event, Xml.XmlDocument i_Xml)
        {
            // Level 1 or 2 becomes error, 3 becomes warning, and any other value, such as 0 or 4,
            // becomes info.
            string category = getXmlNode(i_Xml, "Level").InnerText;

            switch (category)
            {
                case "1":
                case "2":
                    i_Event.Category = "error";
                    break;

                case "3":
                    i_Event.Category = "warning";
                    break;

                default:
                    i_Event.Category = "info";
                    break;
            }
        }

        private void setEventTags(Api.IEvent i_Event, Xml.XmlDocument i_Xml)
        {
            // UserData is preferred; EventData is used only when the record has no UserData
            // element.
            Xml.XmlNodeList dataNodeCollection = i_Xml.GetElementsByTagName("UserData");
            if (dataNodeCollection == null || dataNodeCollection.Count == 0)
            {
                dataNodeCollection = i_Xml.GetElementsByTagName("EventData");
                if (dataNodeCollection == null)
                    return;
            }

            var names = new List<string>();
            var values = new List<string>();

            for (int i = 0; i < dataNodeCollection.Count; i++)
                addXmlNodeTagData(dataNodeCollection[i], names, values);

            i_Event.TagNames = names.ToArray();
            i_Event.TagValues = values.ToArray();
        }

        /// <summary>
        /// Walks the subtree depth-first and records one name/value pair per text node. The name is
        /// the parent's first attribute value, or the parent's element name when it has no
        /// attributes. For example, &lt;Data Name='VmId'&gt;abc&lt;/Data&gt; gives ("VmId", "abc")
        /// and &lt;Status&gt;2&lt;/Status&gt; gives ("Status", "2").
        /// </summary>
        private void addXmlNodeTagData(Xml.XmlNode i_Node, List<string> i_Names, List<string> i_Values)
        {
            Xml.XmlNode ch = i_Node.FirstChild;
            while (ch != null)
            {
                Xml.XmlNode parent = ch.ParentNode;
                if (ch.NodeType == Xml.XmlNodeType.Text && parent != null)
                {
                    string name = string.Empty;
                    if (parent.Attributes == null || parent.Attributes.Count == 0)
                    {
                        name = parent.Name;
                    }
                    else
                    {
                        name = parent.Attributes[0].Value;
                    }
                    
                    // Text under an element whose first attribute value is empty is skipped.
                    if (!string.IsNullOrEmpty(name))
                    {
                        i_Names.Add(name); // name of variable
                        string s = ch.InnerText;
                        i_Values.Add(s == null ? string.Empty : s); // the variable value
                    }
                }
                addXmlNodeTagData(ch, i_Names, i_Values);
                ch = ch.NextSibling;
            }
        }

        /// <summary>
        /// Requires exactly one element with this tag anywhere in the document. No match or several
        /// matches throw, and addEvent's catch then drops the record.
        /// </summary>
        private Xml.XmlNode getXmlNode(Xml.XmlDocument i_Xml, string i_Tag)
        {
            Xml.XmlNodeList nl = i_Xml.GetElementsByTagName(i_Tag);

            if (nl.Count == 1)
                return nl[0];

            throw new ArgumentException();
        }


        private void initClusterEventProviders()
        {
            m_ClusterEventProviders.Add("Microsoft-Windows-FailoverClustering-Manager");
            m_ClusterEventProviders.Add("Microsoft-Windows-FailoverClustering");
            m_ClusterEventProviders.Add("Microsoft-Windows-Hyper-V-High-Availability");
        }

        #endregion
        
        #region  Constants
        
        /// <summary>
        /// Prefix and namespace that the user-ID XPath resolves through nsMgr in addEvent.
        /// </summary>
        private static string m_eventXMLNS   = "e";
        private static string m_eventQueryNS = "http://schemas.microsoft.com/win/2004/08/events/event";
        private static string m_eventQueryUserID = "//e:Event/e:System/e:Security[@UserID]/@UserID";
		private static string m_eventUserIDNotAvailable = "n/a";

        #endregion
    }
}

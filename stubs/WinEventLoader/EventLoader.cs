// Stand-in for the native Windows event log loader: a session to a host's event log service, opened against the hosts of an event repository file (WINEVENT_STANDIN_REPOSITORY, else winevent-repository.json beside the program), whose channels' events are selected by the event log's XPath queries and read in pages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.XPath;

namespace WinEventLoader
{
    /// <summary>
    /// A session to one host's event log service.
    /// </summary>
    public interface IEventLoader : IDisposable
    {
        void Connect(string i_Server, string i_User, string i_Password);

        /// <summary>
        /// The most events one LoadNext hands back.
        /// </summary>
        void SetLoadLimit(int i_Limit);

        void ResetChannels();

        /// <summary>
        /// Adds a channel (event log) and the XPath query of the events to read from it.
        /// </summary>
        void AddChannelPathAndQuery(string i_Path, string i_Query);

        /// <summary>
        /// Runs the queries of the added channels.
        /// </summary>
        void StartLoader();

        /// <summary>
        /// Hands back the next page of the selected events, oldest first: their rendered messages and their XML.
        /// Returns false once this page is the last one.
        /// </summary>
        bool LoadNext(ref string[] o_Messages, ref string[] o_XmlItems);
    }

    /// <summary>
    /// The repository lists the hosts whose event logs are reachable, each with the account that may read them and
    /// its events: {"hosts":[{"name":"hv01.lab.test","user":"LAB\\admin","password":"...","events":[{"channel":
    /// "System","message":"...","xml":"&lt;Event xmlns=...&gt;...&lt;/Event&gt;"}]}]}.
    /// </summary>
    public class EventLoaderClass : IEventLoader
    {
        private const int RpcServerUnavailable = unchecked((int)0x800706BA);
        private const int AccessDenied = unchecked((int)0x80070005);
        private const int InvalidQuery = unchecked((int)0x80073A99); // ERROR_EVT_INVALID_QUERY

        private JsonArray m_Events;
        private readonly List<KeyValuePair<string, string>> m_Channels = new List<KeyValuePair<string, string>>();
        private Queue<JsonObject> m_Selected;
        private int m_Limit = -1;

        public string Server { get; private set; }

        public void Connect(string i_Server, string i_User, string i_Password)
        {
            JsonObject host = LoadHosts()?.OfType<JsonObject>()
                .FirstOrDefault(h => string.Equals((string)h["name"], i_Server, StringComparison.OrdinalIgnoreCase));
            if (host == null)
                throw new COMException("The RPC server is unavailable.", RpcServerUnavailable);
            if (!string.Equals((string)host["user"], i_User, StringComparison.OrdinalIgnoreCase) || (string)host["password"] != i_Password)
                throw new COMException("Access is denied.", AccessDenied);
            Server = i_Server;
            m_Events = host["events"] as JsonArray ?? new JsonArray();
        }

        private static JsonArray LoadHosts()
        {
            string path = Environment.GetEnvironmentVariable("WINEVENT_STANDIN_REPOSITORY")
                ?? Path.Combine(AppContext.BaseDirectory, "winevent-repository.json");
            return File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path))?["hosts"]?.AsArray() : null;
        }

        public void SetLoadLimit(int i_Limit) => m_Limit = i_Limit;

        public void ResetChannels()
        {
            m_Channels.Clear();
            m_Selected = null;
        }

        public void AddChannelPathAndQuery(string i_Path, string i_Query) =>
            m_Channels.Add(new KeyValuePair<string, string>(i_Path, i_Query));

        public void StartLoader()
        {
            if (Server == null)
                throw new COMException("The RPC server is unavailable.", RpcServerUnavailable);
            var now = DateTime.UtcNow;
            var selected = new List<(DateTime Time, JsonObject Event)>();
            foreach (var channel in m_Channels)
            {
                foreach (JsonObject evt in m_Events.OfType<JsonObject>().Where(e => string.Equals((string)e["channel"], channel.Key, StringComparison.OrdinalIgnoreCase)))
                {
                    var doc = XDocument.Parse((string)evt["xml"]);
                    foreach (var element in doc.Descendants())
                        element.Name = element.Name.LocalName;
                    var time = DateTime.Parse((string)doc.Descendants("TimeCreated").First().Attribute("SystemTime"), CultureInfo.InvariantCulture,
                        DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                    if (Matches(doc, channel.Value, (long)(now - time).TotalMilliseconds))
                        selected.Add((time, evt));
                }
            }
            m_Selected = new Queue<JsonObject>(selected.OrderBy(s => s.Time).Select(s => s.Event));
        }

        /// <summary>
        /// The event log's query language is XPath 1.0 over the event's XML (without its namespace) with the
        /// timediff(@SystemTime) function, the event's age in milliseconds; a query may come XML-escaped, as a
        /// structured query holds it.
        /// </summary>
        private static bool Matches(XDocument i_Event, string i_Query, long i_AgeMs)
        {
            string query = WebUtility.HtmlDecode(i_Query ?? "*").Trim();
            query = Regex.Replace(query, @"timediff\(\s*@SystemTime\s*\)", i_AgeMs.ToString(CultureInfo.InvariantCulture));
            try
            {
                return i_Event.XPathSelectElements("/" + query).Any();
            }
            catch (XPathException e)
            {
                throw new COMException("The specified query is invalid. " + e.Message, InvalidQuery);
            }
        }

        public bool LoadNext(ref string[] o_Messages, ref string[] o_XmlItems)
        {
            if (m_Selected == null)
                throw new COMException("The loader is not started.", unchecked((int)0x8000FFFF));
            var page = new List<JsonObject>();
            while (m_Selected.Count > 0 && (m_Limit <= 0 || page.Count < m_Limit))
                page.Add(m_Selected.Dequeue());
            o_Messages = page.Select(e => (string)e["message"] ?? string.Empty).ToArray();
            o_XmlItems = page.Select(e => (string)e["xml"]).ToArray();
            return m_Selected.Count > 0;
        }

        public void Dispose()
        {
            Server = null;
            m_Events = null;
            ResetChannels();
        }
    }
}

// Stand-in for vCenter: the vim25 SOAP endpoint (/sdk): service content, login and sessions, current time, the property collector, the performance manager and the event and task history collectors.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Microsoft.AspNetCore.Http;

namespace VCenterStandIn
{
    public sealed class SoapEndpoint
    {
        private const string SessionCookie = "vmware_soap_session";
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        internal sealed class SoapFault : Exception
        {
            public string FaultType { get; }

            public SoapFault(string faultType, string message) : base(message)
            {
                FaultType = faultType;
            }
        }

        private readonly Inventory _inventory;
        private readonly PropertyCollector _collector;
        private readonly Performance _performance;
        private readonly HistoryCollectors _history;
        private readonly HostServices _hostServices;
        private readonly ConcurrentDictionary<string, JsonObject> _sessions = new ConcurrentDictionary<string, JsonObject>();
        private readonly ConcurrentDictionary<string, Queue<FoundObject>> _pendingResults = new ConcurrentDictionary<string, Queue<FoundObject>>();

        public SoapEndpoint(Inventory inventory)
        {
            _inventory = inventory;
            _collector = new PropertyCollector(inventory);
            _performance = new Performance(inventory);
            _history = new HistoryCollectors(inventory);
            _hostServices = new HostServices(inventory);
        }

        public async Task HandleAsync(HttpContext context)
        {
            XDocument request = await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted);
            XElement call = request.Root.Element(XName.Get("Body", Soap)).Elements().First();
            string operation = call.Name.LocalName;
            var body = new StringBuilder();
            int status = 200;
            using (XmlWriter w = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soapenv", "Envelope", Soap);
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteAttributeString("xmlns", "xsi", null, XmlValueWriter.Xsi);
                w.WriteStartElement("soapenv", "Body", Soap);
                var response = new StringBuilder();
                try
                {
                    using (XmlWriter r = XmlWriter.Create(response, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
                    {
                        r.WriteStartElement(operation + "Response", XmlValueWriter.Vim);
                        r.WriteAttributeString("xmlns", "xsi", null, XmlValueWriter.Xsi);
                        Dispatch(context, operation, call, r);
                        r.WriteEndElement();
                    }
                    w.WriteRaw(response.ToString());
                }
                catch (SoapFault fault)
                {
                    status = 500;
                    w.WriteStartElement("soapenv", "Fault", Soap);
                    w.WriteElementString("faultcode", "ServerFaultCode");
                    w.WriteElementString("faultstring", fault.Message);
                    w.WriteStartElement("detail");
                    w.WriteStartElement(fault.FaultType + "Fault", XmlValueWriter.Vim);
                    w.WriteAttributeString("xsi", "type", XmlValueWriter.Xsi, fault.FaultType);
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            await context.Response.WriteAsync(body.ToString(), Encoding.UTF8);
        }

        private void Dispatch(HttpContext context, string operation, XElement call, XmlWriter r)
        {
            switch (operation)
            {
                case "RetrieveServiceContent":
                    WriteServiceContent(r);
                    return;
                case "CurrentTime":
                    r.WriteElementString("returnval", XmlValueWriter.Vim, XmlValueWriter.Time(DateTime.UtcNow));
                    return;
                case "Login":
                    Login(context, Arg(call, "userName"), Arg(call, "password"), Arg(call, "locale"), r);
                    return;
            }

            string sessionKey = Session(context);
            switch (operation)
            {
                case "Logout":
                    _sessions.TryRemove(sessionKey, out _);
                    return;
                case "RetrieveProperties":
                    WriteObjects(r, "returnval", _collector.Retrieve(call.Elements(V("specSet"))));
                    return;
                case "RetrievePropertiesEx":
                    WritePage(r, new Queue<FoundObject>(_collector.Retrieve(call.Elements(V("specSet")))), (int?)call.Element(V("options"))?.Element(V("maxObjects")));
                    return;
                case "ContinueRetrievePropertiesEx":
                    if (!_pendingResults.TryRemove(Arg(call, "token") ?? string.Empty, out Queue<FoundObject> pending))
                    {
                        throw new SoapFault("InvalidArgument", "A specified parameter was not correct: token");
                    }
                    WritePage(r, pending, null);
                    return;
                case "QueryPerfProviderSummary":
                    _performance.WriteProviderSummary(r, call.Element(V("entity")));
                    return;
                case "QueryAvailablePerfMetric":
                    _performance.WriteAvailableMetrics(r, call.Element(V("entity")));
                    return;
                case "QueryPerfCounter":
                    _performance.WriteCounters(r, call.Elements(V("counterId")).Select(e => (int)e));
                    return;
                case "QueryPerf":
                    _performance.WriteMetrics(r, call.Elements(V("querySpec")));
                    return;
                case "CreateCollectorForEvents":
                    _history.CreateForEvents(r, call.Element(V("filter")));
                    return;
                case "CreateCollectorForTasks":
                    _history.CreateForTasks(r, call.Element(V("filter")));
                    return;
                case "ReadNextEvents":
                case "ReadNextTasks":
                    _history.ReadNext(r, call);
                    return;
                case "RewindCollector":
                    _history.Rewind(call);
                    return;
                case "SetCollectorPageSize":
                    _history.SetPageSize(call);
                    return;
                case "DestroyCollector":
                    _history.Destroy(call);
                    return;
                case "QueryNetworkHint":
                    HostServices.WriteNetworkHints(r, call.Elements(V("device")).Select(d => d.Value));
                    return;
                case "SearchDatastoreSubFolders_Task":
                    _hostServices.SearchDatastoreSubFolders(r, call);
                    return;
            }
            // Every other operation gets MethodNotFound here, including ones vCenter has, such as
            // CancelRetrievePropertiesEx, so results kept under a token stay until they are
            // continued.
            throw new SoapFault("MethodNotFound", $"The method {operation} is not implemented by the vCenter stand-in.");
        }

        private void WriteServiceContent(XmlWriter r)
        {
            void Ref(string name, string type, string id)
            {
                r.WriteStartElement(name, XmlValueWriter.Vim);
                r.WriteAttributeString("type", type);
                r.WriteString(id);
                r.WriteEndElement();
            }

            // Managers that the inventory lists as objects of their type (in the service content's order).
            void Manager(string name, string type)
            {
                ManagedObject manager = _inventory.FindByType(type);
                if (manager != null)
                {
                    Ref(name, type, manager.Id);
                }
            }

            r.WriteStartElement("returnval", XmlValueWriter.Vim);
            Ref("rootFolder", "Folder", _inventory.RootFolder);
            Ref("propertyCollector", "PropertyCollector", Inventory.PropertyCollectorId);
            XmlValueWriter.Write(r, "about", new JsonObject(_inventory.About.Select(p => KeyValuePair.Create(p.Key, p.Value?.DeepClone()))), false);
            Ref("setting", "OptionManager", Inventory.SettingId);
            Ref("sessionManager", "SessionManager", Inventory.SessionManagerId);
            Manager("authorizationManager", "AuthorizationManager");
            Ref("perfManager", "PerformanceManager", Inventory.PerfManagerId);
            Manager("alarmManager", "AlarmManager");
            Manager("eventManager", "EventManager");
            Manager("taskManager", "TaskManager");
            Manager("dvSwitchManager", "DistributedVirtualSwitchManager");
            r.WriteEndElement();
        }

        private void Login(HttpContext context, string userName, string password, string locale, XmlWriter r)
        {
            JsonObject user = _inventory.FindUser(userName, password);
            if (user == null)
            {
                throw new SoapFault("InvalidLogin", "Cannot complete login due to an incorrect user name or password.");
            }
            string key = Guid.NewGuid().ToString();
            DateTime now = DateTime.UtcNow;
            _sessions[key] = user;
            context.Response.Headers.Append("Set-Cookie", $"{SessionCookie}=\"{key}\"; Path=/; HttpOnly; Secure;");
            r.WriteStartElement("returnval", XmlValueWriter.Vim);
            r.WriteElementString("key", XmlValueWriter.Vim, key);
            r.WriteElementString("userName", XmlValueWriter.Vim, (string)user["userName"]);
            r.WriteElementString("fullName", XmlValueWriter.Vim, (string)user["fullName"] ?? (string)user["userName"]);
            r.WriteElementString("loginTime", XmlValueWriter.Vim, XmlValueWriter.Time(now));
            r.WriteElementString("lastActiveTime", XmlValueWriter.Vim, XmlValueWriter.Time(now));
            r.WriteElementString("locale", XmlValueWriter.Vim, locale ?? "en");
            r.WriteElementString("messageLocale", XmlValueWriter.Vim, locale ?? "en");
            r.WriteEndElement();
        }

        /// <summary>
        /// The session of the request's cookie; NotAuthenticated without one.
        /// </summary>
        private string Session(HttpContext context)
        {
            string cookies = context.Request.Headers.Cookie.ToString();
            int start = cookies.IndexOf(SessionCookie + "=", StringComparison.Ordinal);
            if (start >= 0)
            {
                string value = cookies.Substring(start + SessionCookie.Length + 1).Split(';')[0].Trim().Trim('"');
                // A session here lasts until Logout; vCenter also ends a session after a period of
                // inactivity.
                if (_sessions.ContainsKey(value))
                {
                    return value;
                }
            }
            throw new SoapFault("NotAuthenticated", "The session is not authenticated.");
        }

        /// <summary>
        /// One page (maxObjects, or the inventory's page size); the rest is kept under a token.
        /// </summary>
        private void WritePage(XmlWriter r, Queue<FoundObject> objects, int? maxObjects)
        {
            int pageSize = Math.Min(maxObjects ?? _inventory.PageSize, _inventory.PageSize);
            var page = new List<FoundObject>();
            while (page.Count < pageSize && objects.Count > 0)
            {
                page.Add(objects.Dequeue());
            }
            r.WriteStartElement("returnval", XmlValueWriter.Vim);
            if (objects.Count > 0)
            {
                string token = Guid.NewGuid().ToString("N");
                _pendingResults[token] = objects;
                r.WriteElementString("token", XmlValueWriter.Vim, token);
            }
            WriteObjects(r, "objects", page);
            r.WriteEndElement();
        }

        private static void WriteObjects(XmlWriter r, string name, IEnumerable<FoundObject> objects)
        {
            foreach (FoundObject found in objects)
            {
                r.WriteStartElement(name, XmlValueWriter.Vim);
                r.WriteStartElement("obj", XmlValueWriter.Vim);
                r.WriteAttributeString("type", found.Object.Type);
                r.WriteString(found.Object.Id);
                r.WriteEndElement();
                IEnumerable<string> paths = found.Paths ?? (IEnumerable<string>)found.Object.Props.Select(p => p.Key);
                foreach (string path in paths)
                {
                    JsonNode value = PropertyCollector.Property(found.Object, path);
                    // A path with no value is left out. vCenter also leaves out unset properties,
                    // but it answers a path the type does not have with an InvalidProperty fault.
                    if (value == null)
                    {
                        continue;
                    }
                    r.WriteStartElement("propSet", XmlValueWriter.Vim);
                    r.WriteElementString("name", XmlValueWriter.Vim, path);
                    XmlValueWriter.Write(r, "val", value, true);
                    r.WriteEndElement();
                }
                r.WriteEndElement();
            }
        }

        private static string Arg(XElement call, string name) => (string)call.Element(V(name));

        private static XName V(string name) => XName.Get(name, XmlValueWriter.Vim);
    }
}

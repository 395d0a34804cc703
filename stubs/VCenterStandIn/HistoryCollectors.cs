// Stand-in for vCenter: the event manager's and task manager's history collectors (CreateCollectorForEvents/Tasks, ReadNextEvents/Tasks, RewindCollector, SetCollectorPageSize, DestroyCollector) over the inventory's events and tasks.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml;
using System.Xml.Linq;

namespace VCenterStandIn
{
    /// <summary>
    /// A collector holds the inventory's events (or tasks) that its filter's time window selects, oldest first, and reads
    /// them page by page from its position. Events are data objects of the inventory's "events" (createdTime is their
    /// time), tasks TaskInfo objects of its "tasks" (the filter's timeType names queueTime, startTime or completeTime).
    /// </summary>
    public sealed class HistoryCollectors
    {
        private sealed class Collector
        {
            public JsonObject[] Items;
            public int Position;
        }

        private readonly Inventory _inventory;
        private readonly ConcurrentDictionary<string, Collector> _collectors = new ConcurrentDictionary<string, Collector>();
        private int _lastId;

        public HistoryCollectors(Inventory inventory)
        {
            _inventory = inventory;
        }

        public void CreateForEvents(XmlWriter r, XElement filter) =>
            Create(r, "EventHistoryCollector", _inventory.Events, "createdTime", filter?.Element(V("time")));

        public void CreateForTasks(XmlWriter r, XElement filter)
        {
            XElement time = filter?.Element(V("time"));
            string field = (string)time?.Element(V("timeType")) switch { "startedTime" => "startTime", "completedTime" => "completeTime", _ => "queueTime" };
            Create(r, "TaskHistoryCollector", _inventory.Tasks, field, time);
        }

        private void Create(XmlWriter r, string type, JsonArray items, string timeField, XElement time)
        {
            DateTime? begin = (DateTime?)time?.Element(V("beginTime"));
            DateTime? end = (DateTime?)time?.Element(V("endTime"));
            var selected = items.OfType<JsonObject>()
                .Select(i => (Item: i, Time: i[timeField] == null ? (DateTime?)null : DateTime.Parse((string)i[timeField], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal)))
                .Where(i => i.Time != null && (begin == null || i.Time >= begin.Value.ToUniversalTime()) && (end == null || i.Time <= end.Value.ToUniversalTime()))
                .OrderBy(i => i.Time).Select(i => i.Item).ToArray();
            string id = "session[" + _inventory.About["instanceUuid"] + "]" + System.Threading.Interlocked.Increment(ref _lastId);
            _collectors[id] = new Collector { Items = selected };
            r.WriteStartElement("returnval", XmlValueWriter.Vim);
            r.WriteAttributeString("type", type);
            r.WriteString(id);
            r.WriteEndElement();
        }

        /// <summary>
        /// The next items from the collector's position, at most maxCount; none once all are read.
        /// </summary>
        public void ReadNext(XmlWriter r, XElement call)
        {
            Collector collector = Find(call);
            int count = Math.Max(0, (int?)call.Element(V("maxCount")) ?? 0);
            lock (collector)
            {
                foreach (JsonObject item in collector.Items.Skip(collector.Position).Take(count))
                {
                    XmlValueWriter.Write(r, "returnval", item, false);
                }
                collector.Position = Math.Min(collector.Items.Length, collector.Position + count);
            }
        }

        public void Rewind(XElement call)
        {
            Collector collector = Find(call);
            lock (collector)
                collector.Position = 0;
        }

        /// <summary>
        /// The page size only bounds the collector's latestPage, which the stand-in does not serve.
        /// </summary>
        public void SetPageSize(XElement call) => Find(call);

        public void Destroy(XElement call) => _collectors.TryRemove((string)call.Element(V("_this")) ?? string.Empty, out _);

        private Collector Find(XElement call) =>
            _collectors.TryGetValue((string)call.Element(V("_this")) ?? string.Empty, out Collector collector)
                ? collector
                : throw new SoapEndpoint.SoapFault("ManagedObjectNotFound", "The object has already been deleted or has not been completely created");

        private static XName V(string name) => XName.Get(name, XmlValueWriter.Vim);
    }
}

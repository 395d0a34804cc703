// Stand-in for vCenter: the performance manager (provider summary, available metrics, counters, and samples in the normal and CSV formats) over the inventory's counters and samples.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml;
using System.Xml.Linq;

namespace VCenterStandIn
{
    /// <summary>
    /// Each inventory sample series (entity, counter, instance, values) is real-time data: its last
    /// value is the latest whole refresh period before now, the others one refresh period apart
    /// before it.
    /// </summary>
    public sealed class Performance
    {
        private readonly Inventory _inventory;

        public Performance(Inventory inventory)
        {
            _inventory = inventory;
        }

        private IEnumerable<JsonObject> SeriesOf(string type, string id)
        {
            return _inventory.Samples.Cast<JsonObject>().Where(s => (string)s["entity"] == type + ":" + id);
        }

        /// <summary>
        /// Hosts and virtual machines have real-time data; every entity has historical data.
        /// </summary>
        public void WriteProviderSummary(XmlWriter r, XElement entity)
        {
            bool current = entity.Attribute("type")?.Value is "HostSystem" or "VirtualMachine";
            r.WriteStartElement("returnval", XmlValueWriter.Vim);
            WriteRef(r, "entity", entity.Attribute("type")?.Value, entity.Value);
            r.WriteElementString("currentSupported", XmlValueWriter.Vim, current ? "true" : "false");
            r.WriteElementString("summarySupported", XmlValueWriter.Vim, "true");
            r.WriteElementString("refreshRate", XmlValueWriter.Vim, (current ? _inventory.RefreshRate : -1).ToString(CultureInfo.InvariantCulture));
            r.WriteEndElement();
        }

        public void WriteAvailableMetrics(XmlWriter r, XElement entity)
        {
            foreach (JsonObject series in SeriesOf(entity.Attribute("type")?.Value, entity.Value))
            {
                r.WriteStartElement("returnval", XmlValueWriter.Vim);
                r.WriteElementString("counterId", XmlValueWriter.Vim, ((int)series["counter"]).ToString(CultureInfo.InvariantCulture));
                r.WriteElementString("instance", XmlValueWriter.Vim, (string)series["instance"] ?? string.Empty);
                r.WriteEndElement();
            }
        }

        public void WriteCounters(XmlWriter r, IEnumerable<int> counterIds)
        {
            var wanted = new HashSet<int>(counterIds);
            foreach (JsonObject counter in _inventory.Counters.Cast<JsonObject>().Where(c => wanted.Contains((int)c["key"])))
            {
                XmlValueWriter.Write(r, "returnval", Inventory.CounterInfo(counter), false);
            }
        }

        /// <summary>
        /// One result per query spec that has samples in its window (startTime exclusive, endTime
        /// inclusive, the last maxSample of them), in the spec's format.
        /// </summary>
        public void WriteMetrics(XmlWriter r, IEnumerable<XElement> querySpecs)
        {
            int interval = _inventory.RefreshRate;
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            DateTime latest = DateTimeOffset.FromUnixTimeSeconds(now - now % interval).UtcDateTime;
            foreach (XElement spec in querySpecs)
            {
                XElement entity = spec.Element(V("entity"));
                DateTime start = ((DateTime?)spec.Element(V("startTime")))?.ToUniversalTime() ?? DateTime.MinValue;
                DateTime end = ((DateTime?)spec.Element(V("endTime")))?.ToUniversalTime() ?? DateTime.MaxValue;
                int? maxSample = (int?)spec.Element(V("maxSample"));
                bool csv = (string)spec.Element(V("format")) == "csv";
                var metricIds = spec.Elements(V("metricId")).Select(m => ((int)m.Element(V("counterId")), (string)m.Element(V("instance")) ?? string.Empty)).ToList();

                var selected = SeriesOf(entity.Attribute("type")?.Value, entity.Value)
                    .Where(s => metricIds.Count == 0 || metricIds.Any(m => m.Item1 == (int)s["counter"] && (m.Item2 == "*" || m.Item2 == ((string)s["instance"] ?? string.Empty))))
                    .ToList();
                int length = selected.Count == 0 ? 0 : selected.Max(s => s["values"].AsArray().Count);
                var times = Enumerable.Range(0, length).Select(i => latest.AddSeconds(-(length - 1 - i) * interval)).ToList();
                var indexes = Enumerable.Range(0, length).Where(i => times[i] > start && times[i] <= end).ToList();
                if (maxSample is int max && max > 0)
                {
                    indexes = indexes.Skip(Math.Max(0, indexes.Count - max)).ToList();
                }
                if (indexes.Count == 0)
                {
                    continue;
                }

                r.WriteStartElement("returnval", XmlValueWriter.Vim);
                r.WriteAttributeString("xsi", "type", XmlValueWriter.Xsi, csv ? "PerfEntityMetricCSV" : "PerfEntityMetric");
                WriteRef(r, "entity", entity.Attribute("type")?.Value, entity.Value);
                if (csv)
                {
                    r.WriteElementString("sampleInfoCSV", XmlValueWriter.Vim, string.Join(",", indexes.Select(i => interval.ToString(CultureInfo.InvariantCulture) + "," + XmlValueWriter.Time(times[i]))));
                }
                else
                {
                    foreach (int i in indexes)
                    {
                        r.WriteStartElement("sampleInfo", XmlValueWriter.Vim);
                        r.WriteElementString("timestamp", XmlValueWriter.Vim, XmlValueWriter.Time(times[i]));
                        r.WriteElementString("interval", XmlValueWriter.Vim, interval.ToString(CultureInfo.InvariantCulture));
                        r.WriteEndElement();
                    }
                }
                foreach (JsonObject series in selected)
                {
                    JsonArray values = series["values"].AsArray();
                    // A series shorter than the longest one ends at the latest sample.
                    var own = indexes.Select(i => i - (length - values.Count)).Select(i => i >= 0 ? ((long)values[i]).ToString(CultureInfo.InvariantCulture) : "-1").ToList();
                    r.WriteStartElement("value", XmlValueWriter.Vim);
                    r.WriteAttributeString("xsi", "type", XmlValueWriter.Xsi, csv ? "PerfMetricSeriesCSV" : "PerfMetricIntSeries");
                    r.WriteStartElement("id", XmlValueWriter.Vim);
                    r.WriteElementString("counterId", XmlValueWriter.Vim, ((int)series["counter"]).ToString(CultureInfo.InvariantCulture));
                    r.WriteElementString("instance", XmlValueWriter.Vim, (string)series["instance"] ?? string.Empty);
                    r.WriteEndElement();
                    if (csv)
                    {
                        r.WriteElementString("value", XmlValueWriter.Vim, string.Join(",", own));
                    }
                    else
                    {
                        foreach (string value in own)
                        {
                            r.WriteElementString("value", XmlValueWriter.Vim, value);
                        }
                    }
                    r.WriteEndElement();
                }
                r.WriteEndElement();
            }
        }

        private static void WriteRef(XmlWriter r, string name, string type, string id)
        {
            r.WriteStartElement(name, XmlValueWriter.Vim);
            r.WriteAttributeString("type", type);
            r.WriteString(id);
            r.WriteEndElement();
        }

        private static XName V(string name) => XName.Get(name, XmlValueWriter.Vim);
    }
}

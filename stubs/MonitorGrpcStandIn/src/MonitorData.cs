// Stand-in for the monitoring service's gRPC server: its data file (JSON), whose sections are the service's
// answers in protobuf's JSON form (fields by their proto names): serviceInfo, hosts (HostInfoItem list), children (host id to its child
// hosts), dataCollection, taskDetails (host id to its task details), agents, masterAgent, remedies, credentials,
// serviceNowCredentialId, backupAdministrators (user names) and triggeredAlarms (TriggeredAlarm below, which the
// service's messages do not carry).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using MelneRio.Proto.Monitor;
using Newtonsoft.Json.Linq;

namespace MonitorGrpcStandIn
{
    public sealed class MonitorData
    {
        public ServiceInfoResponse ServiceInfo { get; private set; } = new ServiceInfoResponse();
        public List<HostInfoItem> Hosts { get; } = new List<HostInfoItem>();
        public Dictionary<long, List<HostInfoItem>> Children { get; } = new Dictionary<long, List<HostInfoItem>>();
        public List<DataCollectionHostInfo> DataCollection { get; } = new List<DataCollectionHostInfo>();
        public Dictionary<long, List<DataCollectionTaskDetailsItem>> TaskDetails { get; } = new Dictionary<long, List<DataCollectionTaskDetailsItem>>();
        public List<GetOneAgentSummaryAgentsGridResponse.Types.OneAgentSummaryData> Agents { get; } = new List<GetOneAgentSummaryAgentsGridResponse.Types.OneAgentSummaryData>();
        public GetOneAgentSummaryMasterAgentDataResponse MasterAgent { get; private set; } = new GetOneAgentSummaryMasterAgentDataResponse();
        public List<GetAvailableRemediesResponse.Types.Remedy> Remedies { get; } = new List<GetAvailableRemediesResponse.Types.Remedy>();
        public List<Credential> Credentials { get; } = new List<Credential>();
        public long ServiceNowCredentialId { get; private set; }
        public HashSet<string> BackupAdministrators { get; } = new HashSet<string>();
        public List<TriggeredAlarm> TriggeredAlarms { get; } = new List<TriggeredAlarm>();

        /// <summary>Reads the file given, else monitor-data.json beside the program (no data where there is none).</summary>
        public static MonitorData Load(string file)
        {
            file = file ?? Path.Combine(Path.GetDirectoryName(typeof(MonitorData).Assembly.Location) ?? ".", "monitor-data.json");
            return File.Exists(file) ? Parse(File.ReadAllText(file)) : new MonitorData();
        }

        public static MonitorData Parse(string json)
        {
            var root = JObject.Parse(json);
            var data = new MonitorData();
            T One<T>(JToken token) where T : IMessage, new() => JsonParser.Default.Parse<T>(token.ToString());
            List<T> Many<T>(JToken token) where T : IMessage, new() => token == null ? new List<T>() : token.Select(One<T>).ToList();
            if (root["serviceInfo"] != null)
                data.ServiceInfo = One<ServiceInfoResponse>(root["serviceInfo"]);
            data.Hosts.AddRange(Many<HostInfoItem>(root["hosts"]));
            foreach (var child in (root["children"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                data.Children[long.Parse(child.Name)] = Many<HostInfoItem>(child.Value);
            data.DataCollection.AddRange(Many<DataCollectionHostInfo>(root["dataCollection"]));
            foreach (var details in (root["taskDetails"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                data.TaskDetails[long.Parse(details.Name)] = Many<DataCollectionTaskDetailsItem>(details.Value);
            data.Agents.AddRange(Many<GetOneAgentSummaryAgentsGridResponse.Types.OneAgentSummaryData>(root["agents"]));
            if (root["masterAgent"] != null)
                data.MasterAgent = One<GetOneAgentSummaryMasterAgentDataResponse>(root["masterAgent"]);
            data.Remedies.AddRange(Many<GetAvailableRemediesResponse.Types.Remedy>(root["remedies"]));
            data.Credentials.AddRange(Many<Credential>(root["credentials"]));
            data.ServiceNowCredentialId = root["serviceNowCredentialId"]?.Value<long>() ?? 0;
            foreach (var name in root["backupAdministrators"] ?? new JArray())
                data.BackupAdministrators.Add(name.Value<string>());
            data.TriggeredAlarms.AddRange(root["triggeredAlarms"]?.ToObject<List<TriggeredAlarm>>() ?? new List<TriggeredAlarm>());
            return data;
        }

        /// <summary>A triggered alarm or child alarm: its status (the monitor's alarm status numbers) and its last resolution's comment and user.</summary>
        public sealed class TriggeredAlarm
        {
            public long Id { get; set; }
            public int Status { get; set; }
            public string Comment { get; set; }
            public string UserName { get; set; }
            public List<TriggeredAlarm> SubAlarms { get; set; } = new List<TriggeredAlarm>();
        }
    }
}

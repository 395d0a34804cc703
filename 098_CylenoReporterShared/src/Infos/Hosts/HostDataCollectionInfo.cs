/*
 * Describes one host in data collection: identity, type and OS, host, agent and signature versions
 * with their statuses, Logan schedule and state, the credential, and a set of flags telling which
 * actions may currently be taken on the host.
 */
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Infos.Credentials;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class HostDataCollectionInfo
    {
        /// <summary>
        /// Key is a string separate from the nullable HostId, so an entry stays addressable even
        /// when HostId is null.
        /// </summary>
        public string Key { get; set; }

        public long? HostId { get; set; }

        public string Name { get; set; }

        public int? Port { get; set; }

        public HostType Type { get; set; }

        public OsType OsType { get; set; }

        public bool IsGuestAgent { get; set; }

        public string HostVersion { get; set; }

        public DataCollectionHostStatus HostStatus { get; set; }

        /// <summary>
        /// Nullable bools here, including RemedyEnabled and LoganEnabled, carry a third state,
        /// null, besides true and false.
        /// </summary>
        public bool? AllowAnalyticsDataDisplay { get; set; }

        /// <summary>
        /// A non-nullable Guid, so an entry always holds some value here, Guid.Empty when never
        /// set.
        /// </summary>
        public System.Guid AgentId { get; set; }

        public string AgentVersion { get; set; }

        public string SignaturesVersion { get; set; }

        public DataCollectionHostAgentStatus AgentStatus { get; set; }

        public string AgentStateDetailedDescription { get; set; }

        public bool? RemedyEnabled { get; set; }

        public bool? LoganEnabled { get; set; }

        public int LoganScheduleOffset { get; set; }

        public string LoganScheduleTimeZone { get; set; }

        public string LoganStateDescription { get; set; }

        public bool LoganStateHistoryAvailable { get; set; }

        public CredentialInfo Credential { get; set; }

        /// <summary>
        /// Each ActionEnabled flag is a plain bool, so a client reads false both for a disabled
        /// action and for one that was never set.
        /// </summary>
        public bool InstallAgentActionEnabled { get; set; }

        public bool RepairAgentActionEnabled { get; set; }

        public bool ApproveAgentActionEnabled { get; set; }

        public bool RestartAgentActionEnabled { get; set; }

        public bool AgentSettingsActionEnabled { get; set; }

        public bool PauseCollectionActionEnabled { get; set; }

        public bool ResumeCollectionActionEnabled { get; set; }

        public bool StartLoganActionEnabled { get; set; }

        public bool StopLoganActionEnabled { get; set; }

        public bool ScheduleLoganActionEnabled { get; set; }
    }
}

/*
 * Defines the heartbeat message: an agent id, host and instance id plus a versioned change set of
 * status entries, each entry being one of the subtypes registered on AbstractStatusInfo. The
 * nested response carries a flags status back, and the ToString methods turn the change set into
 * column-aligned log lines.
 */
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Interface.Models
{
    [ProtoContract]
    public partial class AgentHeartbeatInfo
    {
        public const string AgentInfoDataId = "Agent";
        public const string ProductsInfoDataId = "Products";

        [ProtoContract]
        public class StatusesChangeSet
        {
            /// <summary>
            /// Null marks a full resend; ToString labels such a heartbeat " Resend status".
            /// </summary>
            [ProtoMember(1)]
            public int? PrevVersion { get; set; }
            [ProtoMember(2)]
            public int CurrentVersion { get; set; }
            [ProtoMember(3)]
            public List<AbstractStatusInfo> ChangedStatuses { get; set; } = new List<AbstractStatusInfo>();
        }

        [ProtoMember(1)]
        public AgentId AgentId { get; set; }

        [ProtoMember(2)]
        public string Host { get; set; } = null!;

        [ProtoMember(3)]
        public StatusesChangeSet Statuses { get; set; } = new ();

        [ProtoMember(4)]
        public AgentInstanceId InstanceId { get; set; }

        public override string ToString()
        {
            // Column targets handed to every status's ToLogString; pad2 works out to 45 + 24 = 69.
            const int pad1 = 45;
            const int pad2 = pad1 + 24;
            const int pad3 = 100;

            // Adds " NoChange" when the change list is empty and " Resend status" when PrevVersion
            // is null, then each changed status rendered by ToLogString with the same widths and
            // this heartbeat's AgentId, separated by CRLF plus a tab.
            var sb = new StringBuilder($"Agent[{AgentId}] InstanceId: \"{InstanceId}\"  Host:\"{Host}\"")
                .AppendIf(Statuses.ChangedStatuses.Count == 0, " NoChange")
                .AppendIf(Statuses.PrevVersion == null, " Resend status")
                .AppendJoinIfNotEmpty("\r\n\t", "\r\n\t",
                    Statuses.ChangedStatuses.Select(s => s.ToLogString(pad1, pad2, pad3, AgentId)));

            return sb.ToString();
        }

        /// <summary>
        /// ProtoInclude tags 100 to 103 tell protobuf-net which subtype is on the wire; each
        /// subtype needs its own tag, and changing one stops data written with the old tag from
        /// decoding as that subtype.
        /// </summary>
        [ProtoContract]
        [ProtoInclude(100, typeof(AgentStatusInfo))]
        [ProtoInclude(101, typeof(MonitoredProductsInfo))]
        [ProtoInclude(102, typeof(SatelliteStatusInfo))]
        [ProtoInclude(103, typeof(SatelliteRemoved))]
        public abstract class AbstractStatusInfo
        {
            public abstract string ToLogString(int pad1, int pad2, int pad3, AgentId? agentId);
        }

        [ProtoContract]
        public partial class SatelliteRemoved : AbstractStatusInfo, IEquatable<SatelliteRemoved>
        {
            [ProtoMember(1)]
            public SatelliteId SatelliteId { get; set; }

            /// <summary>
            /// Writes the agent label, pads with PadTo to pad1, then "Removed " and the satellite
            /// id's own log text, padded again to pad2.
            /// </summary>
            public override string ToLogString(int pad1, int pad2, int pad3, AgentId? agentId)
            {
                return new StringBuilder()
                    .Append($"Agent[{agentId}]")
                    .PadTo(pad1).Append("Removed ")
                    .Append(SatelliteId.ToLogString(agentId))
                    .PadTo(pad2)
                    .ToString();
            }
        }

        [ProtoContract]
        public class AgentHeartbeatResponse
        {
            [ProtoMember(1)]
            public HeartbeatResponseStatus Status { get; set; }

            /// <summary>
            /// None gives "Not ok"; the ResendRequired bit wins over Ok, so Ok|ResendRequired
            /// (value 3) reports a resend, and any other nonzero value, Ok alone included, reads
            /// "Ok".
            /// </summary>
            public override string ToString()
            {
                if (Status == HeartbeatResponseStatus.None)
                {
                    return "Not ok";
                }

                if (Status.HasFlag(HeartbeatResponseStatus.ResendRequired))
                {
                    return "Full status resend is required";
                }

                return "Ok";
            }
        }

        /// <summary>
        /// Values combine bitwise; None (0) means neither bit is set.
        /// </summary>
        [Flags]
        public enum HeartbeatResponseStatus
        {
            None = 0,
            Ok = 1,
            ResendRequired = 2
        }
    }
}

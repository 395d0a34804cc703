/*
 * Protobuf-net contract grouping an agent's id, status info, OS type, optional monitored-products
 * info, instance id and peer id; fields are identified on the wire by their ProtoMember numbers,
 * not by property names.
 */
using MelneRio.Agent.Interface.Models.Products;

namespace MelneRio.Agent.Interface.Models
{
    [ProtoContract]
    public class AgentConnectionRegistrationInfo
    {
        [ProtoMember(1)]
        public AgentId AgentId { get; set; }

        [ProtoMember(2)]
        public AgentStatusInfo AgentInfo { get; set; } = null!;

        [ProtoMember(5)]
        public OsTypeEnum OsType { get; set; }

        [ProtoMember(6)]
        public MonitoredProductsInfo? MonitoredProductsInfo { get; set; }

        [ProtoMember(7)]
        public AgentInstanceId InstanceId { get; set; }

        [ProtoMember(8)]
        public NetworkPierId PeerId { get; set; }

        /// <summary>
        /// Produces one log line: agent type, id in brackets and version, then labelled instance
        /// id, host, computer uid, OS type, products and peer id; AgentInfo is dereferenced, so it
        /// must be set first, while a null MonitoredProductsInfo just leaves its label empty.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder()
                .Append(AgentInfo.AgentType).Append(" Agent[").Append(AgentId).Append("] ")
                .Append(AgentInfo.Version).Append(' ')
                .Append(nameof(InstanceId)).Append(": ").Append(InstanceId).Append(' ')
                .Append("Host:\"").Append(AgentInfo.HostName).Append("\"").Append(' ')
                .Append(nameof(AgentInfo.ComputerUid)).Append(':').Append(AgentInfo.ComputerUid).Append(' ')
                .Append(nameof(OsType)).Append(": ").Append(OsType).Append(' ')
                .Append(nameof(MonitoredProductsInfo)).Append(": ").Append(MonitoredProductsInfo).Append(' ')
                .Append(nameof(PeerId)).Append(": ").Append(PeerId)
                .ToString();
        }
    }
}

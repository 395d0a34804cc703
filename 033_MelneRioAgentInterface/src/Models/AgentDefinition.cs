/*
 * Protobuf-net contract describing one agent by its ids, host name, optional credential, optional
 * OS type, primary flag and peer id, with a one-line text form for logs.
 */
namespace MelneRio.Agent.Interface.Models
{
    /// <summary>
    /// Metainfo of given agent.
    /// </summary>
    [ProtoContract]
    public class AgentDefinition
    {
        [ProtoMember(1)]
        public AgentId AgentId { get; set; }

        [ProtoMember(2)]
        public ComputerUid? ComputerUid { get; set; }

        [ProtoMember(3)]
        public string HostName { get; set; } = null!;

        [ProtoMember(4)]
        public Credential? Credential { get; set; } = null;

        [ProtoMember(5)]
        public OsTypeEnum? OsType { get; set; }

        [ProtoMember(6)]
        public AgentInstanceId InstanceId { get; set; }

        [ProtoMember(7)]
        public bool IsPrimary { get; set; }

        [ProtoMember(8)]
        public NetworkPierId PeerId { get; set; }

        public override string ToString()
        {
            // A null Credential or OsType renders as empty quotes instead of throwing, and only
            // the credential's UserName is ever written into the text.
            return $"Definition: AgentId[{AgentId}], " +
                $"InstanceId[{InstanceId}], " +
                $"Primary \"{IsPrimary}\", " +
                $"Host \"{HostName}\", " +
                $"UserName \"{Credential?.UserName}\", " +
                $"ComputerUid \"{ComputerUid}\", " +
                $"{nameof(OsType)} \"{OsType}\", " +
                $"{nameof(PeerId)} \"{PeerId}\"";
        }
    }
}

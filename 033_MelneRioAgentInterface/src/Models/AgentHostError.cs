/*
 * Protobuf-net contract pairing a host error type with a string payload that defaults to empty.
 */
namespace MelneRio.Agent.Interface.Models
{
    [ProtoContract]
    public class AgentHostError
    {
        [ProtoMember(1)]
        public HostErrorType AgentHostErrorType { get; set; }

        [ProtoMember(2)]
        public string Data { get; set; } = String.Empty;
    }
}

/*
 * Protobuf message carrying already-serialized activity parameters together with the serializer
 * type recorded for them.
 */
using ProtoBuf;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.AgentUpdaterService.Interface
{
    [ProtoContract]
    public class ActivityParametersDto
    {
        [ProtoMember(1)]
        public SerializerType Serializer { get; set; }

        [ProtoMember(2)]
        public byte[] SerializedParameters { get; set; }
    }
}

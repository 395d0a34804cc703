/*
 * Protobuf message carrying a single host string for a server registration.
 */
using ProtoBuf;

namespace MelneRio.Agent.Interface.Models;

[ProtoContract]
public class VbrRegistrationInfo
{
    [ProtoMember(1)]
    public string Host { get; set; }
}

/*
 * Carries three integer collector connection limits over protobuf-net. The wire tags 1 to 3, not
 * the property names, identify each value.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto.CollectorConfiguration;

using ProtoBuf;

[ProtoContract]
public class CollectorConnectionManagerConfigurationDto
{
    [ProtoMember(1)]
    public int CollectorConnectionQuotaRoot { get; set; }

    [ProtoMember(2)]
    public int CollectorConnectionQuotaHost { get; set; }

    [ProtoMember(3)]
    public int CollectorResponseLimit { get; set; }
}

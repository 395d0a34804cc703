/*
 * Carries collector timing settings as a protobuf-net message: two TimeSpan intervals and one
 * integer, each keyed by its ProtoMember tag.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto.CollectorConfiguration;

using System;

using ProtoBuf;

[ProtoContract]
public class CollectorSchedulerConfigurationDto
{
    [ProtoMember(1)]
    public TimeSpan CollectorSchedulerBeat { get; set; }

    [ProtoMember(2)]
    public int CollectorSchedulerVBRSecondLag { get; set; }

    [ProtoMember(3)]
    public TimeSpan CollectorRuntimeServicesBeat { get; set; }
}

/*
 * Holds collector source settings as a protobuf-net message: a boolean switch, an integer and a
 * TimeSpan interval, serialized under tags 1 through 3.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto.CollectorConfiguration;

using System;

using ProtoBuf;

[ProtoContract]
public class CollectorSourceControlConfigurationDto
{
    [ProtoMember(1)]
    public bool CollectorSourceVBRSingleCollectionControl { get; set; }

    [ProtoMember(2)]
    public int CollectorSchedulerVBRDelayLength { get; set; }

    [ProtoMember(3)]
    public TimeSpan CollectorWmiStrobeInterval { get; set; }
}

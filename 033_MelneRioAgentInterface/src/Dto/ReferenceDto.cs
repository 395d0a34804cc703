/*
 * Points to another record by its class Guid and KeyDto, serialized with protobuf-net.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto;

using System;

using ProtoBuf;

[ProtoContract]
public class ReferenceDto
{
    [ProtoMember(1)]
    public Guid Class { get; set; }

    [ProtoMember(2)]
    public KeyDto Key { get; set; }
}

/*
 * Identifies a record by a class Guid plus a list of FieldDto entries, serialized with
 * protobuf-net.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto;

using System;
using System.Collections.Generic;

using ProtoBuf;

[ProtoContract]
public class KeyDto
{
    [ProtoMember(1)]
    public Guid Class { get; set; }

    [ProtoMember(2)]
    public List<FieldDto> Fields { get; set; }
}

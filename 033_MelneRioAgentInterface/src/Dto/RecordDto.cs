/*
 * Pairs a KeyDto with its list of FieldDto values to form one protobuf-net record message.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto;

using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class RecordDto
{
    [ProtoMember(1)]
    public KeyDto Key { get; set; }

    [ProtoMember(2)]
    public List<FieldDto> Fields { get; set; }
}

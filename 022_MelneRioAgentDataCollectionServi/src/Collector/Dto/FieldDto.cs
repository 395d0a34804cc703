/*
 * Protobuf contracts for field method results: a wrapper with two optional slots (a method result
 * or a plain ObjectDto), a result that lists its arguments with a success flag, and one record per
 * argument.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;

using System.Collections.Generic;

using ProtoBuf;

using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector;

[ProtoContract]
public sealed class OneOfFieldMethodResultDto
{
    [ProtoMember(1)]
    public FieldMethodResultDto FieldMethodResult { get; set; }

    [ProtoMember(2)]
    public ObjectDto IntegralObject { get; set; }
}

[ProtoContract]
public sealed class FieldMethodResultDto
{
    [ProtoMember( 1 )]
    public List<FieldMethodArgumentDto> Arguments { get; set; }

    [ProtoMember( 2 )]
    public bool IsSucceeded { get; set; }
}

[ProtoContract]
public sealed class FieldMethodArgumentDto
{
    /// <summary>
    /// IsIn and IsOut are independent flags, so an argument may set both or neither.
    /// </summary>
    [ProtoMember( 1 )]
    public bool IsIn { get; set; }

    [ProtoMember( 2 )]
    public bool IsOut { get; set; }

    [ProtoMember( 3 )]
    public bool IsArray { get; set; }

    [ProtoMember( 4 )]
    public string Name { get; set; }

    /// <summary>
    /// Type and Meta use the same enums as MemberDto, so an argument is described the same way a
    /// member is.
    /// </summary>
    [ProtoMember( 5 )]
    public EMemberType Type { get; set; }

    [ProtoMember( 6 )]
    public EMeta Meta { get; set; }

    [ProtoMember( 7 )]
    public ObjectDto ValueInternal { get; set; }
}

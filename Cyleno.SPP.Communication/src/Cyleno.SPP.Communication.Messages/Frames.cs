using System;
using System.Collections.Generic;
using Cyleno.SPP.Communication.Diagnostics;
using ProtoBuf;

namespace Cyleno.SPP.Communication.Messages;

/// <summary>
/// One unit on the wire, sent as a 4-byte little-endian length and the protobuf message; exactly one member is set.
/// </summary>
[ProtoContract]
public sealed class Frame
{
    [ProtoMember(1)]
    public HelloMessage Hello { get; set; }

    [ProtoMember(2)]
    public WelcomeMessage Welcome { get; set; }

    [ProtoMember(3)]
    public CallMessage Call { get; set; }

    [ProtoMember(4)]
    public ResultMessage Result { get; set; }

    [ProtoMember(5)]
    public StreamMessage Stream { get; set; }

    [ProtoMember(6)]
    public CancelMessage Cancel { get; set; }
}

/// <summary>
/// First message of a connector: who it is.
/// </summary>
[ProtoContract]
public sealed class HelloMessage
{
    [ProtoMember(1)]
    public string PierName { get; set; }

    [ProtoMember(2)]
    public Dictionary<string, string> Tags { get; set; } = new Dictionary<string, string>();
}

/// <summary>
/// The host's answer to Hello: accepted with its pier name, or refused with the reason.
/// </summary>
[ProtoContract]
public sealed class WelcomeMessage
{
    [ProtoMember(1)]
    public bool Accepted { get; set; }

    [ProtoMember(2)]
    public string PierName { get; set; }

    [ProtoMember(3)]
    public string Error { get; set; }
}

/// <summary>
/// A call of a contract method on the pier TargetPier (the peer itself when empty). An empty Method only asks
/// whether the contract is published there. Args hold the serialized arguments in order, cancellation tokens
/// left out; a stream argument travels as its id, listed in StreamIds.
/// </summary>
[ProtoContract]
public sealed class CallMessage
{
    [ProtoMember(1)]
    public Guid CallId { get; set; }

    [ProtoMember(2)]
    public string TargetPier { get; set; }

    [ProtoMember(3)]
    public string Contract { get; set; }

    [ProtoMember(4)]
    public string Method { get; set; }

    [ProtoMember(5)]
    public List<byte[]> Args { get; set; } = new List<byte[]>();

    [ProtoMember(6)]
    public List<Guid> StreamIds { get; set; } = new List<Guid>();

    [ProtoMember(7)]
    public bool OneWay { get; set; }

    [ProtoMember(8)]
    public int Hops { get; set; }
}

/// <summary>
/// The answer to a call: the serialized return value, or the error.
/// </summary>
[ProtoContract]
public sealed class ResultMessage
{
    [ProtoMember(1)]
    public Guid CallId { get; set; }

    [ProtoMember(2)]
    public byte[] Value { get; set; }

    [ProtoMember(3)]
    public RemoteErrorInfo Error { get; set; }

    [ProtoMember(4)]
    public List<Guid> StreamIds { get; set; } = new List<Guid>();
}

/// <summary>
/// Data of a stream in one direction; End closes that direction, Error aborts it.
/// </summary>
[ProtoContract]
public sealed class StreamMessage
{
    [ProtoMember(1)]
    public Guid StreamId { get; set; }

    [ProtoMember(2)]
    public byte[] Data { get; set; }

    [ProtoMember(3)]
    public bool End { get; set; }

    [ProtoMember(4)]
    public RemoteErrorInfo Error { get; set; }
}

/// <summary>
/// The caller gave up waiting (cancelled or timed out): the callee's cancellation token is cancelled.
/// </summary>
[ProtoContract]
public sealed class CancelMessage
{
    [ProtoMember(1)]
    public Guid CallId { get; set; }
}

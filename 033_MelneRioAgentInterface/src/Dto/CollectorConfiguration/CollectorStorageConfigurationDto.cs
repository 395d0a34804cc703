/*
 * Carries ten collector storage settings as one protobuf-net message, mixing TimeSpan timeouts and
 * intervals, integer counts and pool sizes, and boolean switches. Tags run from 1 to 10 in
 * declaration order. A new setting needs a fresh tag, and existing tags must keep their numbers
 * and types, so that data serialized earlier still reads correctly.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto.CollectorConfiguration;

using System;

using ProtoBuf;

[ProtoContract]
public class CollectorStorageConfigurationDto
{
    [ProtoMember(1)]
    public TimeSpan CollectorStorageTimeout { get; set; }

    [ProtoMember(2)]
    public TimeSpan CollectorStorageConnectionTimeout { get; set; }

    [ProtoMember(3)]
    public int CollectorStorageConnectionRetryCount { get; set; }

    [ProtoMember(4)]
    public bool CollectorStorageLiveTuning { get; set; }

    [ProtoMember(5)]
    public int CollectorStorageConcurrency { get; set; }

    [ProtoMember(6)]
    public bool CollectorStorageLoggingExecutionProfiling { get; set; }

    [ProtoMember(7)]
    public TimeSpan CollectorStorageConnectionLoadBalanceTimeout { get; set; }

    [ProtoMember(8)]
    public TimeSpan CollectorStorageConnectionRetryInterval { get; set; }

    [ProtoMember(9)]
    public int CollectorStorageConnectionMaxPoolSize { get; set; }

    [ProtoMember(10)]
    public int CollectorStorageConnectionMinPoolSize { get; set; }
}

/*
 * Groups four protobuf-net sections of collector settings into one message. Each section travels
 * as a nested message under its fixed field number, so renumbering breaks already serialized data.
 */
#pragma warning disable CS1591

namespace MelneRio.Agent.Interface.Dto.CollectorConfiguration;


using ProtoBuf;

[ProtoContract]
public class CollectorConfigurationDto
{
    [ProtoMember(1)]
    public CollectorSchedulerConfigurationDto Scheduler { get; set; }

    [ProtoMember(2)]
    public CollectorStorageConfigurationDto Storage { get; set; }

    [ProtoMember(3)]
    public CollectorSourceControlConfigurationDto SourceControl { get; set; }

    [ProtoMember(4)]
    public CollectorConnectionManagerConfigurationDto ConnectionManager { get; set; }
}

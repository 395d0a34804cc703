/*
 * A notification payload for a collection migration, carrying the collection's Guid, a second Guid
 * in To, and the collection and task names.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

using ProtoBuf;

[ProtoContract]
public class MigrationEventDto : INotificationDataDto, IHaveCollectionInfo, IHaveTaskInfo
{
    [ProtoMember(1)]
    public Guid CollectionId { get; set; }

    [ProtoMember(2)]
    public Guid To { get; set; }

    [ProtoMember(3)]
    public string CollectionName { get; set; }

    [ProtoMember(4)]
    public Guid TaskId { get; set; }

    [ProtoMember(5)]
    public string TaskName { get; set; }
}

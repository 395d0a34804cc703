/*
 * A notification payload reporting a collection's ECollectionState together with a DescriptionDto,
 * plus the collection and task identity fields.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

using ProtoBuf;

using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector;

[ProtoContract]
public class CollectionStateEventDto : INotificationDataDto, IHaveCollectionInfo, IHaveTaskInfo
{
    [ProtoMember(1)]
    public Guid CollectionId { get; set; }

    [ProtoMember(2)]
    public ECollectionState State { get; set; }

    [ProtoMember(3)]
    public DescriptionDto Description { get; set; }

    /// <summary>
    /// Tags differ from CollectionEventDto (the collection name is tag 4 here and tag 2 there), so
    /// the two contracts are not wire-interchangeable.
    /// </summary>
    [ProtoMember(4)]
    public string CollectionName { get; set; }

    [ProtoMember(5)]
    public Guid TaskId { get; set; }

    [ProtoMember(6)]
    public string TaskName { get; set; }
}

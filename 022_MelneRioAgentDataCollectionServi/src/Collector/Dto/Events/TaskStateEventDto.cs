/*
 * A notification payload reporting a task's ETaskState with a DescriptionDto. Unlike the
 * collection events, it carries only the task's identity.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

using ProtoBuf;

using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector;

[ProtoContract]
public class TaskStateEventDto : INotificationDataDto, IHaveTaskInfo
{
    [ProtoMember(1)]
    public Guid TaskId { get; set; }

    [ProtoMember(2)]
    public ETaskState State { get; set; }

    [ProtoMember(3)]
    public DescriptionDto Description { get; set; }

    [ProtoMember(4)]
    public string TaskName { get; set; }
}

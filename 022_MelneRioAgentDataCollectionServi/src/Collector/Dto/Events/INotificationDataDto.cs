namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

using System.Text.Json.Serialization;

using ProtoBuf;

/// <summary>
/// The data of a notification message (NotificationMessageDto.Data). Each event type is named here, so the data
/// keeps its type on the wire (protobuf) and in the stored JSON that the data collection service reads back as
/// this interface.
/// </summary>
[ProtoContract]
[ProtoInclude(100, typeof(RecordEventDto))]
[ProtoInclude(101, typeof(CollectionEventDto))]
[ProtoInclude(102, typeof(CollectionStateEventDto))]
[ProtoInclude(103, typeof(MigrationEventDto))]
[ProtoInclude(104, typeof(TaskStateEventDto))]
[JsonDerivedType(typeof(RecordEventDto), nameof(RecordEventDto))]
[JsonDerivedType(typeof(CollectionEventDto), nameof(CollectionEventDto))]
[JsonDerivedType(typeof(CollectionStateEventDto), nameof(CollectionStateEventDto))]
[JsonDerivedType(typeof(MigrationEventDto), nameof(MigrationEventDto))]
[JsonDerivedType(typeof(TaskStateEventDto), nameof(TaskStateEventDto))]
public interface INotificationDataDto
{
}

/*
 * An envelope record for one notification: a message Guid, a type, an ordinal, a length and an
 * optional payload typed by an interface. Being a record, it compares by property values.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

using ProtoBuf;

[ProtoContract]
public record NotificationMessageDto
{
    [ProtoMember(1)]
    public Guid MessageId { get; set; }

    [ProtoMember(2)]
    public NotificationMessageType MessageType { get; set; }

    [ProtoMember(3)]
    public INotificationDataDto? Data { get; set; }

    [ProtoMember(4)]
    public long MessageOrdinalId { get; set; }

    [ProtoMember(5)]
    public int DataLength { get; set; }
}

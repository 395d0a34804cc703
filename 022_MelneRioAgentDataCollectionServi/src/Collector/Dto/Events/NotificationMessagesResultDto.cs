/*
 * A protobuf result carrying a list of notification messages plus a separate boolean flag.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

using ProtoBuf;

[ProtoContract]
public class NotificationMessagesResultDto
{
    [ProtoMember(1)]
    public List<NotificationMessageDto> Messages { get; set; }

    [ProtoMember(2)]
    public bool AnyMessageExists { get; set; }
}

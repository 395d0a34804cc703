/*
 * A notification payload carrying one RecordDto for a collection and a task, with a helper that
 * builds a text key from the record's class and key fields.
 */
namespace MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;

using System.Linq;

using ProtoBuf;

using MelneRio.Agent.Interface.Dto;

[ProtoContract]
[Serializable]
public class RecordEventDto : INotificationDataDto, IHaveCollectionInfo, IHaveTaskInfo
{
    [ProtoMember(1)]
    public Guid CollectionId { get; set; }
    
    [ProtoMember(2)]
    public RecordDto Record { get; set; }

    [ProtoMember(3)]
    public string CollectionName { get; set; }

    [ProtoMember(4)]
    public Guid TaskId { get; set; }

    [ProtoMember(5)]
    public string TaskName { get; set; }

    public string GetRecordKey()
    {
        // Joins the class and each key field's serialized value with dashes: class C with fields 1
        // and 2 gives "C-1-2". Null parts become empty, so a null record yields "-".
        return $"{Record?.Key?.Class}-{string.Join("-", Record?.Key?.Fields?.Select(x => x.Value.SerializedValue) ?? Array.Empty<string>())}";
    }
}

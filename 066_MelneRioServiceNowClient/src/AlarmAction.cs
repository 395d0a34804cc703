/*
 * A COM-visible data class carrying one alarm event: alarm and triggered sub-alarm ids, source,
 * entity, description and comment texts, the previous and new status codes, and the trigger time.
 */
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client;

[ComVisible(true)]
[Guid("02745DBB-83C5-4965-BC7C-62B8CC838836")]
[ClassInterface(ClassInterfaceType.None)]
public class AlarmAction : IAlarmAction
{
    public long TriggeredSubAlarmId { get; set; }
    public long AlarmId { get; set; }
    public string Source { get; set; } = null!;
    public string EntityName { get; set; } = null!;
    public string Description { get; set; } = null!;
    public string Comment { get; set; } = null!;
    public short PreviousStatus { get; set; }
    public short Status { get; set; }
    public DateTime TriggeredTime { get; set; }
}

/*
 * Describes one resolved incident for COM callers: a long sub-alarm id, the resolve time, who
 * resolved it and the notes.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client.ClientResponses;

[Guid("5C88BDF4-79B1-41D6-B26F-53900F908441")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComVisible(true)]
public interface IResolvedIncident
{
    long TriggeredSubAlarmId { get; [ComVisible(false)] set; }
    /// <summary>
    /// A DateTime crosses COM as an OLE date by default.
    /// </summary>
    DateTime ResolveTime { get; [ComVisible(false)] set; }
    string ResolvedBy { get; [ComVisible(false)] set; }
    string ResolveNotes { get; [ComVisible(false)] set; }
}

/*
 * COM-visible result naming the triggered sub-alarm and the incident created for it; COM clients
 * can only read the values.
 */
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client.ClientResponses;

[ComVisible(true)]
[Guid("49BF51CC-E98D-4FE7-83EB-168C46ADEC94")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ICreatedIncident
{
	long TriggeredSubAlarmId { get; [ComVisible(false)] set; }
	string? IncidentDisplayName { get; [ComVisible(false)] set; }
	string? IncidentId { get; [ComVisible(false)] set; }
}

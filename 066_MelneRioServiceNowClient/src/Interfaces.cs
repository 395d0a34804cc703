/*
 * COM contracts through which a host configures and drives the client: settings go in through
 * IClient.Init, and connection tests, integration tests, synchronization and alarm-action saves
 * return response objects. Members marked ComVisible(false) expose generic .NET types reachable
 * only from managed code, so COM callers fill that data through AddAlarm, AddAction,
 * AddAdditionalField and AddSeveritySettings. The interfaces are IUnknown-based with fixed GUIDs,
 * so reordering or inserting members changes the vtable layout that existing COM callers depend
 * on.
 */
using System.Runtime.InteropServices;
using MelneRio.Enums;
using Cyleno.ServiceNow.Client;
using MelneRio.ServiceNow.Client.ClientResponses;

namespace MelneRio.ServiceNow.Client;

[ComVisible(true)]
[Guid("2C37505A-0CD8-470D-825A-6E9C6600204C")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISettings
{
	bool Enabled { get; set; }
	string InstanceUrl { get; set; }
	string? Caller { get; set; }
	string? AssignmentGroup { get; set; }
	string? CloseCode { get; set; }
	bool IncludeKb { get; set; }
	bool IsFullMode { get; set; }
	bool IsVAOInstalled { get; set; }
	string Username { get; set; }
	string Password { get; set; }
	void AddAdditionalField(string name, string value);
	/// <summary>
	/// COM-side counterpart of the hidden SeveritySettings dictionary, taking the alarm status as a
	/// raw short instead of AlarmStatus.
	/// </summary>
	void AddSeveritySettings(short alarmStatus, int impact, int urgency);
	[ComVisible(false)]
	SeveritySettings GetSeveritySettings(AlarmStatus alarmStatus);
	[ComVisible(false)]
	List<TordeToIncidentFieldValue> AdditionalFields{get; set;}
	[ComVisible(false)]
	Dictionary<AlarmStatus, SeveritySettings> SeveritySettings { get; set; }
}

[ComVisible(true)]
[Guid("E549A331-2C18-4B8B-9937-83A920E23B96")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAlarmsManager
{
	void SetAlarms(IAlarmInfos alarms);
	void AddAlarm(IAlarmInfo alarm);
	void RemoveAlarm(long alarmId);

	IAlarmInfo GetAlarm(long alarmId);
}

[ComVisible(true)]
[Guid("24BA1715-C8E4-4B07-959A-3E15850904C5")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IClient
{
	void Init(ISettings settings);

	void Destroy();

	IAlarmsManager GetAlarmsManager();

	ITestConnectionResponse TestConnection();
	
	ITestIntegrationResponse TestIntegration();
	
	/// <summary>
	/// The wait handle crosses the COM boundary as a raw IntPtr, as it does for Synchronize.
	/// </summary>
	IVoidResponse SaveAlarmActions(IAlarmActions alarmActions, IntPtr cancelWaitHandle);
	
	ISynchronizeResponse Synchronize(IntPtr cancelWaitHandle);
	
	IVoidResponse CreateCaller();
	
	IVoidResponse CreateAssignmentGroup();

	void RemoveAlarmDbIncidents(long removedAlarmId);

	ILoadImpactAndUrgencyLabelsResponse LoadImpactAndUrgencyLabels();
}


#region Interface Alarm Information

[ComVisible(true)]
[Guid("8090A910-9756-4CB0-B6B6-96E1B08C9AE8")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAlarmInfo
{
	long Id { get; set; }
	string Name { get; set; }
	string Summary { get; set; }
	string Cause { get; set; }
	string Resolution { get; set; }
	string External { get; set; }
	string Custom { get; set; }
}

[ComVisible(true)]
[Guid("EF670574-1D61-4A02-B534-78FDAFA8C0A7")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAlarmInfos
{
	void AddAlarm(IAlarmInfo alarm);

	[ComVisible(false)]
	IDictionary<long, IAlarmInfo> Alarms { get; set; }
}

#endregion


#region Interface Alarm Action

[ComVisible(true)]
[Guid("7F301675-D5DE-4576-8B10-522F58E873DF")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAlarmAction
{
	long TriggeredSubAlarmId { get; set; }
	long AlarmId { get; set; }
	string Source { get; set; }
	string EntityName { get; set; }
	string Description { get; set; }

	/// <summary>
	/// Comment from SNow
	/// </summary>
	string Comment { get; set; }
	/// <summary>
	/// Statuses arrive as raw shorts here, while DbSNowIncident stores the AlarmStatus enum.
	/// </summary>
	short PreviousStatus { get; set; }
	short Status { get; set; }
	DateTime TriggeredTime { get; set; }
}

[ComVisible(true)]
[Guid("488A747C-0917-44C4-A37B-C112A0AABABA")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IAlarmActions
{
	void AddAction(IAlarmAction action);

	[ComVisible(false)]
	IList<IAlarmAction> Actions { get; set; }
}

#endregion

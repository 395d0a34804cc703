#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto {
  #region Enums
  /// <summary>
  /// Tells if SureBackup virtual machine (application group machine) is started, stopping, stopped, etc.
  /// see BestPractice.ISureBackupVmSession
  /// </summary>
  public enum BpSureBackupVmSessionState {
    /// <summary>
    /// We are unable to detect virtual machine state.
    /// Usually such state means that application group machine was not started by any SureBackup job.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionState_Unknown")] Unknown = 0,
    /// <summary>
    /// Virtual machine is yet to start.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionState_Pending")] Pending = 1,
    /// <summary>
    /// Virtual machine is currently starting.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionState_Starting")] Starting = 2,
    /// <summary>
    /// Virtual machine is started.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionState_Started")] Started = 3,
    /// <summary>
    /// Virtual machine is stopping.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionState_Stopping")] Stopping = 4,
    /// <summary>
    /// Virtual machine stopped.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionState_Stopped")] Stopped = 5,
  }

  /// <summary>
  /// Shows status of SureBackup virtual machine (application group machine)
  /// </summary>
  public enum BpSureBackupVmSessionStatus {
    /// <summary>
    /// This enum is trying to avoid few issues:
    /// 1. Not setting some value, usually zero is used, so we are unable to detect unknown values and do special processing.
    /// Usually unknown value means that we are obtaining value from future product version and should show it as default.
    /// 2. Historic issue with status after Cyleno Backup &amp; Replication 10 Update 1.
    /// Issue appeared when there was no problems in SureBackup apart of warnings in the past and there are warnings in the last session.
    /// In this case job shows warnings, but SureBackup session shows success (session with files is kept).
    /// Such bug is handled inside ActiveMonitor's query to Production DB, so C# code is allowed to avoid this issue.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionStatus_Unknown")] Unknown = 0,
    /// <summary>
    /// Zero is reserved for Unknown, so a status that was never set can be told apart from a real
    /// outcome. Any value added later must take a new number above 4.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionStatus_NotRunning")] NotRunning = 1,
    /// <summary>
    /// Success, Failed and Warning are outcomes, while NotRunning means no outcome is available. A
    /// value above 4 from a newer server should be shown as Unknown.
    /// </summary>
    [pbr::OriginalName("BpSureBackupVmSessionStatus_Success")] Success = 2,
    [pbr::OriginalName("BpSureBackupVmSessionStatus_Failed")] Failed = 3,
    [pbr::OriginalName("BpSureBackupVmSessionStatus_Warning")] Warning = 4,
  }

  /// <summary>
  /// see Cyleno.Backup.PublicInterface.CDBProvider.SessionStats.TransportMode
  /// </summary>
  public enum BpTransportMode {
    /// <summary>
    /// probably impossible value
    /// </summary>
    [pbr::OriginalName("BpTransportMode_Unknown")] Unknown = 0,
    /// <summary>
    /// These numbers are part of the wire format. Renumbering or reusing a value makes old and new
    /// peers disagree without any error.
    /// </summary>
    [pbr::OriginalName("BpTransportMode_Automatic")] Automatic = 1,
    [pbr::OriginalName("BpTransportMode_San")] San = 2,
    [pbr::OriginalName("BpTransportMode_HotAdd")] HotAdd = 3,
    [pbr::OriginalName("BpTransportMode_Network")] Network = 4,
    /// <summary>
    /// onhost, snapshotless
    /// </summary>
    [pbr::OriginalName("BpTransportMode_Onhost")] Onhost = 5,
    /// <summary>
    /// offhost, snapshotless
    /// </summary>
    [pbr::OriginalName("BpTransportMode_HardwareOffhost")] HardwareOffhost = 6,
    /// <summary>
    /// A transport mode added on the server side arrives here as an undefined int, so handle values
    /// outside this list as Unknown.
    /// </summary>
    [pbr::OriginalName("BpTransportMode_SmbOffhost")] SmbOffhost = 7,
  }

  /// <summary>
  /// see Cyleno.Backup.PublicInterface.CDBProvider.Session_ScheduleOptions.WeekOfMonth
  /// </summary>
  public enum BpWeekOfMonth {
    /// <summary>
    /// Protobuf requires zero value as a first enum member.
    /// </summary>
    [pbr::OriginalName("BpWeekOfMonth_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    /// <summary>
    /// This is negative, so on the wire it becomes a ten-byte varint sign-extended to 64 bits. Zero
    /// is what an unset field decodes to, so a schedule with no week set reads as
    /// UnusedProtobufFirstZero, not Unknown.
    /// </summary>
    [pbr::OriginalName("BpWeekOfMonth_Unknown")] Unknown = -1,
    /// <summary>
    /// First to Sixth match their ordinal, and Last is 7, so Last is not the same as Sixth. Code
    /// that computes a week number from these values must treat 7 separately.
    /// </summary>
    [pbr::OriginalName("BpWeekOfMonth_First")] First = 1,
    [pbr::OriginalName("BpWeekOfMonth_Second")] Second = 2,
    [pbr::OriginalName("BpWeekOfMonth_Third")] Third = 3,
    [pbr::OriginalName("BpWeekOfMonth_Fourth")] Fourth = 4,
    [pbr::OriginalName("BpWeekOfMonth_Fifth")] Fifth = 5,
    [pbr::OriginalName("BpWeekOfMonth_Sixth")] Sixth = 6,
    [pbr::OriginalName("BpWeekOfMonth_Last")] Last = 7,
  }

  /// <summary>
  /// There is no Unknown member. Zero is DoNotImport, so an absent or default field means nothing
  /// is imported.
  /// </summary>
  public enum BvExternalSourceType {
    [pbr::OriginalName("BvExternalSourceType_DoNotImport")] DoNotImport = 0,
    [pbr::OriginalName("BvExternalSourceType_FromVcenterAndSCVMM")] FromVcenterAndScvmm = 1,
    [pbr::OriginalName("BvExternalSourceType_FromCSV")] FromCsv = 2,
  }

  /// <summary>
  /// see Cyleno.MonitorServer.DataObjects.Sql.GroupTreeDataBranch.GroupType
  /// </summary>
  public enum BvGroupKind {
    /// <summary>
    /// Protobuf requires the first declared member to be zero, which is why Static is listed before
    /// Unknown.
    /// </summary>
    [pbr::OriginalName("BvGroupKind_Static")] Static = 0,
    /// <summary>
    /// Zero here is Static, so a field that was never set, or was left at its default, reads as a
    /// static group. Unknown must be sent explicitly, as -1.
    /// </summary>
    [pbr::OriginalName("BvGroupKind_Unknown")] Unknown = -1,
    [pbr::OriginalName("BvGroupKind_DynamicExpression")] DynamicExpression = 1,
    [pbr::OriginalName("BvGroupKind_DynamicProperty")] DynamicProperty = 2,
    [pbr::OriginalName("BvGroupKind_ByTags")] ByTags = 3,
  }

  /// <summary>
  /// The same ordering rule as in BvGroupKind applies here: the zero member is declared first, and
  /// Unknown = -1 comes after it.
  /// </summary>
  public enum BvInfrastructureType {
    /// <summary>
    /// CaldeRex takes zero, so an unset or default infrastructure field decodes as caldeRex rather
    /// than Unknown.
    /// </summary>
    [pbr::OriginalName("BvInfrastructureType_caldeRex")] CaldeRex = 0,
    [pbr::OriginalName("BvInfrastructureType_HyperV")] HyperV = 1,
    [pbr::OriginalName("BvInfrastructureType_Backup")] Backup = 2,
    /// <summary>
    /// -1 is Unknown, so it is never the proto3 default. A sender must set it explicitly, and it is
    /// encoded as a ten-byte varint.
    /// </summary>
    [pbr::OriginalName("BvInfrastructureType_Unknown")] Unknown = -1,
  }

  /// <summary>
  /// see Cyleno.MonitorServer.Contracts.BaseTypes.TreeDataBranch.ObjectType
  /// </summary>
  public enum BvObjectType {
    /// <summary>
    /// Zero is Unknown, so an unset object type never claims to be a real kind of object.
    /// </summary>
    [pbr::OriginalName("BvObjectType_Unknown")] Unknown = 0,
    [pbr::OriginalName("BvObjectType_Datastore")] Datastore = 1,
    [pbr::OriginalName("BvObjectType_Host")] Host = 2,
    [pbr::OriginalName("BvObjectType_VirtualMachine")] VirtualMachine = 3,
    /// <summary>
    /// These numbers are sparse and fixed by the wire contract. An unlisted number still parses, as
    /// a raw int cast to BvObjectType, so switches over this enum need a default branch.
    /// </summary>
    [pbr::OriginalName("BvObjectType_Network")] Network = 9,
    [pbr::OriginalName("BvObjectType_Cluster")] Cluster = 15,
    [pbr::OriginalName("BvObjectType_DistributedVirtualPortgroup")] DistributedVirtualPortgroup = 62,
    [pbr::OriginalName("BvObjectType_DatastoreCluster")] DatastoreCluster = 92,
    [pbr::OriginalName("BvObjectType_Computer")] Computer = 145,
    [pbr::OriginalName("BvObjectType_EnterpriseApplication")] EnterpriseApplication = 167,
  }

  /// <summary>
  /// Zero is Unknown, so a response that leaves this field unset does not match any of the UI
  /// states described below.
  /// </summary>
  public enum CheckHostStatus {
    /// <summary>
    /// Unknown is the default for unset fields. The UI states below apply only to values 1 to 4.
    /// </summary>
    [pbr::OriginalName("CheckHostStatus_Unknown")] Unknown = 0,
    /// <summary>
    /// When the host is nonexistent. Test connection will be displayed.
    /// </summary>
    [pbr::OriginalName("CheckHostStatus_NotFound")] NotFound = 1,
    /// <summary>
    /// When the host exists. Host Url be displayed.
    /// </summary>
    [pbr::OriginalName("CheckHostStatus_ExistConnected")] ExistConnected = 2,
    /// <summary>
    /// When the host exists but disconnected. Reconnect button and host url will be displayed.
    /// </summary>
    [pbr::OriginalName("CheckHostStatus_ExistDisconnected")] ExistDisconnected = 3,
    /// <summary>
    /// When the user is trying to delete an existing host. Force Detach button will be displayed.
    /// </summary>
    [pbr::OriginalName("CheckHostStatus_MarkedToDeletion")] MarkedToDeletion = 4,
  }

  /// <summary>
  /// Values are only tags for units. Converting between them, for example Kilobytes to Megabytes,
  /// is left to callers; nothing here scales a number.
  /// </summary>
  public enum CounterMeasure {
    /// <summary>
    /// Unknown is zero, so an unset measure carries no unit, and values should be shown without a
    /// suffix.
    /// </summary>
    [pbr::OriginalName("CounterMeasure_Unknown")] Unknown = 0,
    [pbr::OriginalName("CounterMeasure_Percent")] Percent = 1,
    /// <summary>
    /// Kbps, Mbps and Gbps are the C# names produced from KBps, MBps and GBps. The original casing,
    /// and so whether bits or bytes are meant, is kept only in OriginalName.
    /// </summary>
    [pbr::OriginalName("CounterMeasure_KBps")] Kbps = 2,
    [pbr::OriginalName("CounterMeasure_Kilobytes")] Kilobytes = 3,
    [pbr::OriginalName("CounterMeasure_Megabytes")] Megabytes = 4,
    [pbr::OriginalName("CounterMeasure_Seconds")] Seconds = 5,
    [pbr::OriginalName("CounterMeasure_Number")] Number = 6,
    [pbr::OriginalName("CounterMeasure_MHz")] Mhz = 7,
    [pbr::OriginalName("CounterMeasure_Milliseconds")] Milliseconds = 8,
    [pbr::OriginalName("CounterMeasure_Watts")] Watts = 9,
    [pbr::OriginalName("CounterMeasure_Bytes")] Bytes = 10,
    [pbr::OriginalName("CounterMeasure_Bps")] Bps = 11,
    [pbr::OriginalName("CounterMeasure_Gigabytes")] Gigabytes = 12,
    [pbr::OriginalName("CounterMeasure_GHz")] Ghz = 13,
    [pbr::OriginalName("CounterMeasure_MBps")] Mbps = 14,
    [pbr::OriginalName("CounterMeasure_GBps")] Gbps = 15,
    [pbr::OriginalName("CounterMeasure_Terabytes")] Terabytes = 16,
    [pbr::OriginalName("CounterMeasure_Nanoseconds")] Nanoseconds = 17,
    [pbr::OriginalName("CounterMeasure_Microseconds")] Microseconds = 18,
    [pbr::OriginalName("CounterMeasure_Minutes")] Minutes = 19,
    [pbr::OriginalName("CounterMeasure_Hours")] Hours = 20,
    [pbr::OriginalName("CounterMeasure_Days")] Days = 21,
  }

  /// <summary>
  /// Tells how any given credentials can be used by the monitor server.
  /// </summary>
  public enum CredentialsAssignType {
    /// <summary>
    /// Means that this credentials can NOT be used for connection to ANYTHING.
    /// Key material MIGHT be present, but is ignored.
    /// </summary>
    [pbr::OriginalName("CredentialsAssignType_Invalid")] Invalid = 0,
    /// <summary>
    /// Credentials can be used for authentication on Cyleno's resources.
    /// KeyMaterial at best should be a kind of `USERNAME@DOMAIN\hash`.
    /// </summary>
    [pbr::OriginalName("CredentialsAssignType_Ordinary")] Ordinary = 1,
    /// <summary>
    /// Credentials can be used for user authentication on Windows guest OS.
    /// KeyMaterial contains plaintext credentials in form of `[DOMAIN\]USERNAME:PASSWORD`.
    /// </summary>
    [pbr::OriginalName("CredentialsAssignType_GuestWindows")] GuestWindows = 2,
    /// <summary>
    /// Credentials can be used for user authentication on *nix guest OS.
    /// KeyMaterial contains plaintext credentials in form of `USERNAME:PASSWORD`
    /// </summary>
    [pbr::OriginalName("CredentialsAssignType_GuestLinux")] GuestLinux = 3,
    /// <summary>
    /// Credentials can be used for user authentication in ServiceNow.
    /// KeyMaterial contains plaintext credentials in form of `USERNAME:PASSWORD`
    /// </summary>
    [pbr::OriginalName("CredentialsAssignType_ServiceNow")] ServiceNow = 4,
  }

  /// <summary>
  /// Tells if key material in `CredentialsView` is encrypted versus `USERNAME@DOMAIN\hash` version (used INTERNALLY at times).
  /// </summary>
  public enum CredentialsType {
    /// <summary>
    /// Key material is 'something' used by monitor internally.
    /// </summary>
    [pbr::OriginalName("CredentialsType_Invalid")] Invalid = 0,
    /// <summary>
    /// Classical password credentials.
    /// </summary>
    [pbr::OriginalName("CredentialsType_Password")] Password = 1,
    /// <summary>
    /// SSH key.
    /// </summary>
    [pbr::OriginalName("CredentialsType_SshKey")] SshKey = 2,
  }

  /// <summary>
  /// Values are compared by number on the wire, while OriginalName carries the proto names used in
  /// JSON and reflection. Renaming a C# member changes neither.
  /// </summary>
  public enum DataCollectionHostAgentStatus {
    /// <summary>
    /// None is the proto3 default, so an unset agent status is indistinguishable from an explicit
    /// None.
    /// </summary>
    [pbr::OriginalName("DataCollectionHostAgentStatus_None")] None = 0,
    [pbr::OriginalName("DataCollectionHostAgentStatus_NotInstalled")] NotInstalled = 1,
    [pbr::OriginalName("DataCollectionHostAgentStatus_Inaccessible")] Inaccessible = 2,
    [pbr::OriginalName("DataCollectionHostAgentStatus_Connected")] Connected = 3,
    [pbr::OriginalName("DataCollectionHostAgentStatus_Installing")] Installing = 4,
    [pbr::OriginalName("DataCollectionHostAgentStatus_Removing")] Removing = 5,
    /// <summary>
    /// Numbers 6 and 8 are not listed. If one arrives, it is kept as an undefined
    /// BvDataCollectionHostAgentStatus value, not rejected, and Enum.IsDefined is false for it.
    /// </summary>
    [pbr::OriginalName("DataCollectionHostAgentStatus_InstallationFailed")] InstallationFailed = 7,
    [pbr::OriginalName("DataCollectionHostAgentStatus_Updating")] Updating = 9,
    [pbr::OriginalName("DataCollectionHostAgentStatus_UpdateFailed")] UpdateFailed = 10,
    [pbr::OriginalName("DataCollectionHostAgentStatus_OnHold")] OnHold = 11,
    [pbr::OriginalName("DataCollectionHostAgentStatus_Accepted")] Accepted = 12,
    [pbr::OriginalName("DataCollectionHostAgentStatus_PendingAcceptance")] PendingAcceptance = 13,
    [pbr::OriginalName("DataCollectionHostAgentStatus_Rejected")] Rejected = 14,
  }

  /// <summary>
  /// Zero is Unknown, so a host whose status is missing from the message is not reported as
  /// healthy.
  /// </summary>
  public enum DataCollectionHostStatus {
    [pbr::OriginalName("DataCollectionHostStatus_Unknown")] Unknown = 0,
    [pbr::OriginalName("DataCollectionHostStatus_Healthy")] Healthy = 1,
    [pbr::OriginalName("DataCollectionHostStatus_Unhealthy")] Unhealthy = 2,
    [pbr::OriginalName("DataCollectionHostStatus_Processing")] Processing = 3,
    [pbr::OriginalName("DataCollectionHostStatus_Deleting")] Deleting = 4,
  }

  /// <summary>
  /// see Cyleno.MelneRio.DAL.Sql.CollectionTaskDetail.Status.
  /// /Generated by Production DB.
  /// </summary>
  public enum DataCollectionTaskDetailStatus {
    /// <summary>
    /// Values run in increasing severity, Info below Warning below Error, but nothing here enforces
    /// that. Code that takes a maximum relies on the numbers staying in this order.
    /// </summary>
    [pbr::OriginalName("DataCollectionTaskDetailStatus_Unknown")] Unknown = 0,
    [pbr::OriginalName("DataCollectionTaskDetailStatus_Info")] Info = 1,
    [pbr::OriginalName("DataCollectionTaskDetailStatus_Warning")] Warning = 2,
    [pbr::OriginalName("DataCollectionTaskDetailStatus_Error")] Error = 3,
  }

  /// <summary>
  /// Although the type is named Flags, it has no [Flags] attribute, and only 0 and 1 are defined. A
  /// combined bit value would arrive as an undefined enum value.
  /// </summary>
  public enum EmailServerFlags {
    /// <summary>
    /// None is zero, so leaving the field unset turns off automatic acceptance of the certificate.
    /// </summary>
    [pbr::OriginalName("EmailServerFlags_None")] None = 0,
    [pbr::OriginalName("EmailServerFlags_AutoAcceptCertificateOnce")] AutoAcceptCertificateOnce = 1,
  }

  /// <summary>
  /// See MelneRio.Rep.Settings.SMTPAuthenticationKind, also called "SMTP Authentication"
  /// This is "Email Server type" dropdown list
  /// </summary>
  public enum EmailServerKind {
    /// <summary>
    /// None is the proto3 default, so an email setting that was never filled in reads as no server
    /// configured.
    /// </summary>
    [pbr::OriginalName("EmailServerKind_None")] None = 0,
    [pbr::OriginalName("EmailServerKind_Smtp")] Smtp = 1,
    [pbr::OriginalName("EmailServerKind_Google")] Google = 2,
    [pbr::OriginalName("EmailServerKind_Azure")] Azure = 3,
  }

  /// <summary>
  /// /Generated by Production DB.
  /// Has duplication with value of Cyleno.MonitorServer.Contracts.MaintenanceMode,
  /// which is unclear from Production DB query<br />
  /// Note that logic in C# is not using this to enum for now (there is direct SQL subquery that uses same hardcoded values),
  /// so real impact for it unclear.
  /// </summary>
  public enum EntityMaintenanceMode {
    /// <summary>
    /// NoMaintenance is zero, so an entity with no maintenance field is treated as not in
    /// maintenance. The numbers 0 to 3 must match the values the server uses for the same modes.
    /// </summary>
    [pbr::OriginalName("EntityMaintenanceMode_NoMaintenance")] NoMaintenance = 0,
    [pbr::OriginalName("EntityMaintenanceMode_EntityOnly")] EntityOnly = 1,
    [pbr::OriginalName("EntityMaintenanceMode_EntityWithChildren")] EntityWithChildren = 2,
    [pbr::OriginalName("EntityMaintenanceMode_BySchedule")] BySchedule = 3,
  }

  #endregion

}

#endregion Designer generated code

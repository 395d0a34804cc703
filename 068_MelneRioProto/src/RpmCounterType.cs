#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace MelneRio.Proto {

  #region Enums
  /// <summary>
  /// Enum specifying the type of the performance measure
  /// </summary>
  public enum RpmCounterType {
    /// <summary>
    /// Rpm_UNUSED_PROTOBUF_FIRST_ZERO counter
    /// </summary>
    [pbr::OriginalName("RpmCounterType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    /// <summary>
    /// Rpm_Unknown counter
    /// </summary>
    [pbr::OriginalName("RpmCounterType_Unknown")] Unknown = -1,
    /// <summary>
    /// Rpm_Pid counter
    /// </summary>
    [pbr::OriginalName("RpmCounterType_Pid")] Pid = 784,
    /// <summary>
    /// Rpm_UserTime counter
    /// </summary>
    [pbr::OriginalName("RpmCounterType_UserTime")] UserTime = 142,
    /// <summary>
    /// Rpm_ThreadCount counter
    /// </summary>
    [pbr::OriginalName("RpmCounterType_ThreadCount")] ThreadCount = 680,
    /// <summary>
    /// The numbers are the values sent on the wire and are neither contiguous nor sorted. A member
    /// cannot be derived from its position or from a neighbour. A changed number makes the other
    /// side read another member, or a bare integer with no name, so each number stays as written.
    /// </summary>
    [pbr::OriginalName("RpmCounterType_CpuTime")] CpuTime = 6,
    [pbr::OriginalName("RpmCounterType_BasePriority")] BasePriority = 682,
    [pbr::OriginalName("RpmCounterType_PrivilegedTime")] PrivilegedTime = 144,
    [pbr::OriginalName("RpmCounterType_VirtualBytesPeak")] VirtualBytesPeak = 172,
    [pbr::OriginalName("RpmCounterType_VirtualBytes")] VirtualBytes = 174,
    [pbr::OriginalName("RpmCounterType_PageFaultSec")] PageFaultSec = 28,
    [pbr::OriginalName("RpmCounterType_MemUsagePeak")] MemUsagePeak = 178,
    [pbr::OriginalName("RpmCounterType_MemUsage")] MemUsage = 180,
    [pbr::OriginalName("RpmCounterType_PageFileBytesPeak")] PageFileBytesPeak = 182,
    [pbr::OriginalName("RpmCounterType_PageFileBytes")] PageFileBytes = 184,
    [pbr::OriginalName("RpmCounterType_PrivateBytes")] PrivateBytes = 186,
    [pbr::OriginalName("RpmCounterType_ElapsedTime")] ElapsedTime = 684,
    [pbr::OriginalName("RpmCounterType_CreatingProcessId")] CreatingProcessId = 1410,
    [pbr::OriginalName("RpmCounterType_PoolPagedBytes")] PoolPagedBytes = 56,
    [pbr::OriginalName("RpmCounterType_PoolNonPagedBytes")] PoolNonPagedBytes = 58,
    [pbr::OriginalName("RpmCounterType_HandleCount")] HandleCount = 952,
    [pbr::OriginalName("RpmCounterType_IoReadOperationsSec")] IoReadOperationsSec = 1412,
    [pbr::OriginalName("RpmCounterType_IoWriteOperationsSec")] IoWriteOperationsSec = 1414,
    [pbr::OriginalName("RpmCounterType_IoDataOperationsSec")] IoDataOperationsSec = 1416,
    [pbr::OriginalName("RpmCounterType_IoOtherOperationsSec")] IoOtherOperationsSec = 1418,
    [pbr::OriginalName("RpmCounterType_IoReadBytesSec")] IoReadBytesSec = 1420,
    [pbr::OriginalName("RpmCounterType_IoWriteBytesSec")] IoWriteBytesSec = 1422,
    [pbr::OriginalName("RpmCounterType_IoDataBytesSec")] IoDataBytesSec = 1424,
    [pbr::OriginalName("RpmCounterType_IoOtherBytesSec")] IoOtherBytesSec = 1426,
    /// <summary>
    /// A new counter needs a number not used above. C# accepts two members with the same value
    /// without complaint, but protobuf rejects it unless aliasing is enabled, and ToString on the
    /// shared value could print either name.
    /// </summary>
    [pbr::OriginalName("RpmCounterType_WorkingSetPrivate")] WorkingSetPrivate = 1478,
  }

  /// <summary>
  /// Enum specifying the scalability mode of the deployment
  /// </summary>
  public enum ScalabilityMode {
    /// <summary>
    /// Typical is the zero value, so a message whose mode was never set reads back as Typical
    /// rather than Unknown. This field alone cannot tell "not sent" from "Typical".
    /// </summary>
    [pbr::OriginalName("ScalabilityMode_Typical")] Typical = 0,
    /// <summary>
    /// Unknown is -1, never the default, so it arrives only when the sender sets it. A negative
    /// int32 enum is encoded on the wire as a ten-byte varint.
    /// </summary>
    [pbr::OriginalName("ScalabilityMode_Unknown")] Unknown = -1,
    [pbr::OriginalName("ScalabilityMode_Advanced")] Advanced = 1,
    [pbr::OriginalName("ScalabilityMode_BackupOnly")] BackupOnly = 2,
  }

  /// <summary>
  /// Enumeration of the types of the monitored servers
  /// </summary>
  public enum ServerType {
    /// <summary>
    /// Here Unknown is the zero value, so an unset server type reads as Unknown. In
    /// ScalabilityMode, Unknown is -1 and the zero value is a real mode.
    /// </summary>
    [pbr::OriginalName("ServerType_Unknown")] Unknown = 0,
    [pbr::OriginalName("ServerType_Evteto")] Evteto = 1,
    [pbr::OriginalName("ServerType_Hyperv")] Hyperv = 2,
    [pbr::OriginalName("ServerType_Backup")] Backup = 3,
    /// <summary>
    /// Vcd (4) and Vbm (5) share their names with TreeViewMode.Vcd (5) and TreeViewMode.Vbm (6) but
    /// not their numbers. ServerType.Vcd cast to TreeViewMode gives Backup (4), so convert between
    /// the two enums by name.
    /// </summary>
    [pbr::OriginalName("ServerType_Vcd")] Vcd = 4,
    [pbr::OriginalName("ServerType_Vbm")] Vbm = 5,
  }

  /// <summary>
  /// Enum specifying the response state to the ServiceNow API request
  /// </summary>
  public enum ServiceNowResponseState {
    /// <summary>
    /// ServiceNow_Unknown response state
    /// </summary>
    [pbr::OriginalName("ServiceNowResponseState_Unknown")] Unknown = 0,
    /// <summary>
    /// ServiceNow_Success response state
    /// </summary>
    [pbr::OriginalName("ServiceNowResponseState_Success")] Success = 1,
    /// <summary>
    /// ServiceNow_Failed response state
    /// </summary>
    [pbr::OriginalName("ServiceNowResponseState_Failed")] Failed = 2,
    /// <summary>
    /// ServiceNow_NoConnection response state
    /// </summary>
    [pbr::OriginalName("ServiceNowResponseState_NoConnection")] NoConnection = 3,
    /// <summary>
    /// ServiceNow_CallerNotFound response state
    /// </summary>
    [pbr::OriginalName("ServiceNowResponseState_CallerNotFound")] CallerNotFound = 4,
    /// <summary>
    /// ServiceNow_AssignmentGroupNotFound response state
    /// </summary>
    [pbr::OriginalName("ServiceNowResponseState_AssignmentGroupNotFound")] AssignmentGroupNotFound = 5,
  }

  /// <summary>
  /// Enum specifying the authentication mode of the SNMP v3 credentials
  /// </summary>
  public enum SnmpAuthenticationMode {
    /// <summary>
    /// Disabled mode
    /// </summary>
    [pbr::OriginalName("SnmpAuthenticationMode_None")] None = 0,
    /// <summary>
    /// MD5 mode
    /// </summary>
    [pbr::OriginalName("SnmpAuthenticationMode_MD5")] Md5 = 1,
    /// <summary>
    /// SHA-1 mode
    /// </summary>
    [pbr::OriginalName("SnmpAuthenticationMode_SHA1")] Sha1 = 2,
    /// <summary>
    /// SHA-256 mode
    /// </summary>
    [pbr::OriginalName("SnmpAuthenticationMode_SHA256")] Sha256 = 3,
    /// <summary>
    /// SHA-384 mode
    /// </summary>
    [pbr::OriginalName("SnmpAuthenticationMode_SHA384")] Sha384 = 4,
    /// <summary>
    /// SHA-512 mode
    /// </summary>
    [pbr::OriginalName("SnmpAuthenticationMode_SHA512")] Sha512 = 5,
  }

  /// <summary>
  /// Enum specifying the privacy mode of the SNMP v3 credentials
  /// </summary>
  public enum SnmpPrivacyMode {
    /// <summary>
    /// Disabled mode
    /// </summary>
    [pbr::OriginalName("SnmpPrivacyMode_None")] None = 0,
    /// <summary>
    /// DES mode
    /// </summary>
    [pbr::OriginalName("SnmpPrivacyMode_DES")] Des = 1,
    /// <summary>
    /// AES 128 mode
    /// </summary>
    [pbr::OriginalName("SnmpPrivacyMode_AES128")] Aes128 = 2,
    /// <summary>
    /// AES 192 mode
    /// </summary>
    [pbr::OriginalName("SnmpPrivacyMode_AES192")] Aes192 = 3,
    /// <summary>
    /// AES 256 mode
    /// </summary>
    [pbr::OriginalName("SnmpPrivacyMode_AES256")] Aes256 = 4,
    /// <summary>
    /// Triple DES 192 mode
    /// </summary>
    [pbr::OriginalName("SnmpPrivacyMode_TripleDES")] TripleDes = 5,
  }

  /// <summary>
  /// Enumeration of the types of the monitoring subsystems
  /// </summary>
  public enum SubsystemType {
    ///<summary>
    /// Unknown subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_Unknown")] Unknown = 0,
    ///<summary>
    /// CPU subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_CPU")] Cpu = 1,
    ///<summary>
    /// Memory subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_Memory")] Memory = 2,
    ///<summary>
    /// Network subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_Network")] Network = 3,
    ///<summary>
    /// Disk subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_Disk")] Disk = 4,
    ///<summary>
    /// System subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_System")] System = 6,
    ///<summary>
    /// Overall subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_Overall")] Overall = 7,
    ///<summary>
    /// DiskIO subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_DiskIO")] DiskIo = 8,
    ///<summary>
    /// DiskSpace subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_DiskSpace")] DiskSpace = 9,
    ///<summary>
    /// DiskProblems subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_DiskProblems")] DiskProblems = 10,
    ///<summary>
    /// VirtualDisk subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_VirtualDisk")] VirtualDisk = 11,
    /// <summary>
    /// No member has the number 5 or 17. A value outside the listed ones still deserializes, kept
    /// as a bare integer with no name. A switch over this type therefore needs a default branch.
    /// </summary>
    [pbr::OriginalName("SubsystemType_StorageAdapter")] StorageAdapter = 12,
    [pbr::OriginalName("SubsystemType_StoragePath")] StoragePath = 13,
    ///<summary>
    /// Datastore subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_Datastore")] Datastore = 14,
    ///<summary>
    /// Power subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_Power")] Power = 15,
    ///<summary>
    /// Snapshot subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_Snapshot")] Snapshot = 16,
    ///<summary>
    /// VirtualSwitchHyperV subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_VirtualSwitchHyperV")] VirtualSwitchHyperV = 18,
    ///<summary>
    /// CsvCache subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_CsvCache")] CsvCache = 19,
    ///<summary>
    /// HaShareDisk subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_HaShareDisk")] HaShareDisk = 20,
    ///<summary>
    /// BpJob subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_BpJob")] BpJob = 21,
    ///<summary>
    /// GuestDisk subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_GuestDisk")] GuestDisk = 22,
    ///<summary>
    /// ProcessUsage subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_ProcessUsage")] ProcessUsage = 23,
    ///<summary>
    /// ServiceUsage subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_ServiceUsage")] ServiceUsage = 24,
    ///<summary>
    /// CdpCache subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_CdpCache")] CdpCache = 25,
    ///<summary>
    /// CdpSlaCompliance subsystem type
    ///</summary>
    [pbr::OriginalName("SubsystemType_CdpSlaCompliance")] CdpSlaCompliance = 26,
  }

  ///<summary>
  /// Syslog severity enumeration type
  ///</summary>
  public enum SyslogSeverity {
    ///<summary>
    /// Emergency severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Emergency")] Emergency = 0,
    ///<summary>
    /// Unknown severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Unknown")] Unknown = -1,
    ///<summary>
    /// Alert severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Alert")] Alert = 1,
    ///<summary>
    /// Critical severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Critical")] Critical = 2,
    ///<summary>
    /// Error severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Error")] Error = 3,
    ///<summary>
    /// Warning severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Warning")] Warning = 4,
    ///<summary>
    /// Notice severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Notice")] Notice = 5,
    ///<summary>
    /// Informational severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Informational")] Informational = 6,
    ///<summary>
    /// Debug severity
    ///</summary>
    [pbr::OriginalName("SyslogSeverity_Debug")] Debug = 7,
  }

  ///<summary>
  /// Syslog transport protocol enum
  ///</summary>
  public enum SyslogTransportProtocol {
    ///<summary>
    /// Udp protocol
    ///</summary>
    [pbr::OriginalName("SyslogTransportProtocol_Udp")] Udp = 0,
    ///<summary>
    /// Unknown protocol
    ///</summary>
    [pbr::OriginalName("SyslogTransportProtocol_Unknown")] Unknown = -1,
    ///<summary>
    /// Tcp protocol
    ///</summary>
    [pbr::OriginalName("SyslogTransportProtocol_Tcp")] Tcp = 1,
    ///<summary>
    /// Tls protocol
    ///</summary>
    [pbr::OriginalName("SyslogTransportProtocol_Tls")] Tls = 2,
    ///<summary>
    /// Local protocol
    ///</summary>
    [pbr::OriginalName("SyslogTransportProtocol_Local")] Local = 3,
  }

  /// <summary>
  /// Enum specifying the type of the tree view
  /// </summary>
  public enum TreeViewMode {
    /// <summary>
    /// Technology mode
    /// </summary>
    [pbr::OriginalName("TreeViewMode_Technology")] Technology = 0,
    /// <summary>
    /// Unknown mode
    /// </summary>
    [pbr::OriginalName("TreeViewMode_Unknown")] Unknown = -1,
    /// <summary>
    /// Business mode
    /// </summary>
    [pbr::OriginalName("TreeViewMode_Business")] Business = 1,
    /// <summary>
    /// Alarm management mode
    /// </summary>
    [pbr::OriginalName("TreeViewMode_AlarmManagment")] AlarmManagment = 2,
    /// <summary>
    /// Backup mode
    /// </summary>
    [pbr::OriginalName("TreeViewMode_Backup")] Backup = 4,
    /// <summary>
    /// Cloud Director mode
    /// </summary>
    [pbr::OriginalName("TreeViewMode_Vcd")] Vcd = 5,
    /// <summary>
    /// Backup for Microsoft 365 mode
    /// </summary>
    [pbr::OriginalName("TreeViewMode_Vbm")] Vbm = 6,
  }

  /// <summary>
  /// An unset field reads as UnusedProtobufFirstZero, which is a different value from Invalid (-1).
  /// Code checking for "no usable region" has to test both, and the same holds for every Vbm enum
  /// below with this pair.
  /// </summary>
  public enum VbmAmazonS3AwsRegionType {
    [pbr::OriginalName("VbmAmazonS3AwsRegionType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmAmazonS3AwsRegionType_Invalid")] Invalid = -1,
    /// <summary>
    /// Protobuf JSON reads and writes these members by their OriginalName strings, not by the C#
    /// names. Renaming the C# member leaves the wire format unchanged, but editing the attribute
    /// string does not.
    /// </summary>
    [pbr::OriginalName("VbmAmazonS3AwsRegionType_Global")] Global = 1,
    [pbr::OriginalName("VbmAmazonS3AwsRegionType_USGovernment")] Usgovernment = 2,
    [pbr::OriginalName("VbmAmazonS3AwsRegionType_China")] China = 3,
  }

  public enum VbmAzureStorageEndpointType {
    [pbr::OriginalName("VbmAzureStorageEndpointType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmAzureStorageEndpointType_Invalid")] Invalid = -1,
    [pbr::OriginalName("VbmAzureStorageEndpointType_Global")] Global = 1,
    [pbr::OriginalName("VbmAzureStorageEndpointType_Germany")] Germany = 2,
    [pbr::OriginalName("VbmAzureStorageEndpointType_China")] China = 3,
    [pbr::OriginalName("VbmAzureStorageEndpointType_Government")] Government = 4,
  }

  /// <summary>
  /// The days start after three grouped choices, running from Monday = 4 to Sunday = 10. They do
  /// not line up with VbmBackupRepositoryDayOfWeek or System.DayOfWeek.
  /// VbmBackupRepositoryDayOfWeek.Monday (1) cast to this type gives Everyday (1), and Sunday (0)
  /// gives UnusedProtobufFirstZero.
  /// </summary>
  public enum VbmBackupRepositoryDailyType {
    [pbr::OriginalName("VbmBackupRepositoryDailyType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Unknown")] Unknown = -1,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Everyday")] Everyday = 1,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Workdays")] Workdays = 2,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Weekends")] Weekends = 3,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Monday")] Monday = 4,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Tuesday")] Tuesday = 5,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Wednesday")] Wednesday = 6,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Thursday")] Thursday = 7,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Friday")] Friday = 8,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Saturday")] Saturday = 9,
    [pbr::OriginalName("VbmBackupRepositoryDailyType_Sunday")] Sunday = 10,
  }

  /// <summary>
  /// Sunday = 0 through Saturday = 6 follows System.DayOfWeek numbering, so a cast keeps the day
  /// for 0 to 6. Invalid (-1) has no System.DayOfWeek member. Sunday is also the zero value, so an
  /// unset field reads back as Sunday, not Invalid.
  /// </summary>
  public enum VbmBackupRepositoryDayOfWeek {
    [pbr::OriginalName("VbmBackupRepositoryDayOfWeek_Sunday")] Sunday = 0,
    [pbr::OriginalName("VbmBackupRepositoryDayOfWeek_Invalid")] Invalid = -1,
    [pbr::OriginalName("VbmBackupRepositoryDayOfWeek_Monday")] Monday = 1,
    [pbr::OriginalName("VbmBackupRepositoryDayOfWeek_Tuesday")] Tuesday = 2,
    [pbr::OriginalName("VbmBackupRepositoryDayOfWeek_Wednesday")] Wednesday = 3,
    [pbr::OriginalName("VbmBackupRepositoryDayOfWeek_Thursday")] Thursday = 4,
    [pbr::OriginalName("VbmBackupRepositoryDayOfWeek_Friday")] Friday = 5,
    [pbr::OriginalName("VbmBackupRepositoryDayOfWeek_Saturday")] Saturday = 6,
  }

  /// <summary>
  /// Last is 5 but stands for the final occurrence in the month, not a fifth one. Reading the
  /// number as an ordinal holds only for First to Fourth (1 to 4).
  /// </summary>
  public enum VbmBackupRepositoryMonthlyDayNumber {
    [pbr::OriginalName("VbmBackupRepositoryMonthlyDayNumber_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmBackupRepositoryMonthlyDayNumber_Invalid")] Invalid = -1,
    [pbr::OriginalName("VbmBackupRepositoryMonthlyDayNumber_First")] First = 1,
    [pbr::OriginalName("VbmBackupRepositoryMonthlyDayNumber_Second")] Second = 2,
    [pbr::OriginalName("VbmBackupRepositoryMonthlyDayNumber_Third")] Third = 3,
    [pbr::OriginalName("VbmBackupRepositoryMonthlyDayNumber_Fourth")] Fourth = 4,
    [pbr::OriginalName("VbmBackupRepositoryMonthlyDayNumber_Last")] Last = 5,
  }

  /// <summary>
  /// Daily = 1 and Monthly = 2 here is the reverse of VbmBackupRepositoryRetentionPeriodType, so
  /// the two types must not be cast into each other.
  /// </summary>
  public enum VbmBackupRepositoryRetentionFrequencyType {
    [pbr::OriginalName("VbmBackupRepositoryRetentionFrequencyType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmBackupRepositoryRetentionFrequencyType_Unknown")] Unknown = -1,
    [pbr::OriginalName("VbmBackupRepositoryRetentionFrequencyType_Daily")] Daily = 1,
    [pbr::OriginalName("VbmBackupRepositoryRetentionFrequencyType_Monthly")] Monthly = 2,
  }

  /// <summary>
  /// Daily and Monthly are numbered the other way round from
  /// VbmBackupRepositoryRetentionFrequencyType: here Monthly is 1 and Daily is 2. A cast between
  /// the two enums swaps them, so VbmBackupRepositoryRetentionFrequencyType.Daily (1) becomes
  /// Monthly here. Convert by name.
  /// </summary>
  public enum VbmBackupRepositoryRetentionPeriodType {
    [pbr::OriginalName("VbmBackupRepositoryRetentionPeriodType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmBackupRepositoryRetentionPeriodType_Unknown")] Unknown = -1,
    [pbr::OriginalName("VbmBackupRepositoryRetentionPeriodType_Monthly")] Monthly = 1,
    [pbr::OriginalName("VbmBackupRepositoryRetentionPeriodType_Daily")] Daily = 2,
    [pbr::OriginalName("VbmBackupRepositoryRetentionPeriodType_Yearly")] Yearly = 3,
  }

  public enum VbmBackupRepositoryRetentionType {
    [pbr::OriginalName("VbmBackupRepositoryRetentionType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmBackupRepositoryRetentionType_Unknown")] Unknown = -1,
    [pbr::OriginalName("VbmBackupRepositoryRetentionType_ItemLevel")] ItemLevel = 1,
    [pbr::OriginalName("VbmBackupRepositoryRetentionType_SnapshotBased")] SnapshotBased = 2,
  }

  /// <summary>
  /// These values are list positions, not year counts. Year1 to Years3 happen to equal 1 to 3, but
  /// Years5 is 4, Years7 is 5, Years10 is 6 and Years25 is 7. Keep (8) is not a number of years at
  /// all. Turning a member into a duration needs an explicit mapping, never the raw number.
  /// </summary>
  public enum VbmBackupRepositoryYearlyRetentionPeriod {
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Unknown")] Unknown = -1,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Year1")] Year1 = 1,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Years2")] Years2 = 2,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Years3")] Years3 = 3,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Years5")] Years5 = 4,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Years7")] Years7 = 5,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Years10")] Years10 = 6,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Years25")] Years25 = 7,
    [pbr::OriginalName("VbmBackupRepositoryYearlyRetentionPeriod_Keep")] Keep = 8,
  }

  public enum VbmCloudServiceAccountType {
    [pbr::OriginalName("VbmCloudServiceAccountType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmCloudServiceAccountType_Invalid")] Invalid = -1,
    [pbr::OriginalName("VbmCloudServiceAccountType_Azure")] Azure = 1,
    [pbr::OriginalName("VbmCloudServiceAccountType_AWS")] Aws = 2,
  }

  /// <summary>
  /// An unset schedule reads as UnusedProtobufFirstZero, not as Immediate or Unknown.
  /// </summary>
  public enum VbmCopyJobScheduleType {
    [pbr::OriginalName("VbmCopyJobScheduleType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmCopyJobScheduleType_Unknown")] Unknown = -1,
    [pbr::OriginalName("VbmCopyJobScheduleType_Immediate")] Immediate = 1,
    [pbr::OriginalName("VbmCopyJobScheduleType_Periodically")] Periodically = 2,
    [pbr::OriginalName("VbmCopyJobScheduleType_DailyAtTime")] DailyAtTime = 3,
  }

  public enum VbmGroupLocationType {
    [pbr::OriginalName("VbmGroupLocationType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmGroupLocationType_Unknown")] Unknown = -1,
    [pbr::OriginalName("VbmGroupLocationType_OnPremises")] OnPremises = 1,
    [pbr::OriginalName("VbmGroupLocationType_Cloud")] Cloud = 2,
    [pbr::OriginalName("VbmGroupLocationType_Hybrid")] Hybrid = 3,
  }

  public enum VbmGroupMemberType {
    [pbr::OriginalName("VbmGroupMemberType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    [pbr::OriginalName("VbmGroupMemberType_Unknown")] Unknown = -1,
    [pbr::OriginalName("VbmGroupMemberType_User")] User = 1,
    [pbr::OriginalName("VbmGroupMemberType_Group")] Group = 2,
  }

  #endregion

}

#endregion Designer generated code

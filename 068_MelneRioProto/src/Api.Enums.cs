#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace MelneRio.Proto {
  /// <summary>
  /// Values are distinct powers of two, so several flags fit in one field by OR-ing them:
  /// Persistent | ReportView is 2 | 16 = 18. Testing a flag means masking, as in (value &amp;
  /// Disabled) != 0. The bit for 1 is not assigned.
  /// </summary>
  public enum AccessTokenFlags {
    /// <summary>
    /// Zero is the proto3 default, so a flags field that was never set reads as None, with no bits
    /// set.
    /// </summary>
    [pbr::OriginalName("AccessTokenFlags_None")] None = 0,
    [pbr::OriginalName("AccessTokenFlags_Persistent")] Persistent = 2,
    [pbr::OriginalName("AccessTokenFlags_RefreshOnce")] RefreshOnce = 4,
    [pbr::OriginalName("AccessTokenFlags_AcceptWindowsAuthOnly")] AcceptWindowsAuthOnly = 8,
    [pbr::OriginalName("AccessTokenFlags_ReportView")] ReportView = 16,
    [pbr::OriginalName("AccessTokenFlags_AcceptServiceUser")] AcceptServiceUser = 32,
    [pbr::OriginalName("AccessTokenFlags_Disabled")] Disabled = 64,
    [pbr::OriginalName("AccessTokenFlags_InteractiveUserLogonWithCreds")] InteractiveUserLogonWithCreds = 128,
    [pbr::OriginalName("AccessTokenFlags_InteractiveUserLogonWithWinauth")] InteractiveUserLogonWithWinauth = 256,
    [pbr::OriginalName("AccessTokenFlags_InteractiveUserLogonWithCert")] InteractiveUserLogonWithCert = 512,
    [pbr::OriginalName("AccessTokenFlags_NoRefreshToken")] NoRefreshToken = 1024,
    [pbr::OriginalName("AccessTokenFlags_AcceptRawGuidRefreshToken")] AcceptRawGuidRefreshToken = 2048,
    [pbr::OriginalName("AccessTokenFlags_ReportsScheduling")] ReportsScheduling = 4096,
  }

  /// <summary>
  /// Roles are plain consecutive numbers, not bits. OR-ing two roles gives a different role rather
  /// than a combination: ReadonlyUser | Tenant is 3 | 4 = 7, which is Service.
  /// </summary>
  public enum AccessTokenRole {
    /// <summary>
    /// Unknown at zero is what an unset role field yields.
    /// </summary>
    [pbr::OriginalName("AccessTokenRole_Unknown")] Unknown = 0,
    [pbr::OriginalName("AccessTokenRole_Admin")] Admin = 1,
    [pbr::OriginalName("AccessTokenRole_PowerUser")] PowerUser = 2,
    [pbr::OriginalName("AccessTokenRole_ReadonlyUser")] ReadonlyUser = 3,
    [pbr::OriginalName("AccessTokenRole_Tenant")] Tenant = 4,
    [pbr::OriginalName("AccessTokenRole_DashboardViewer")] DashboardViewer = 5,
    [pbr::OriginalName("AccessTokenRole_ReportViewer")] ReportViewer = 6,
    [pbr::OriginalName("AccessTokenRole_Service")] Service = 7,
    [pbr::OriginalName("AccessTokenRole_VbrApplication")] VbrApplication = 8,
    [pbr::OriginalName("AccessTokenRole_VdroApplication")] VdroApplication = 9,
    [pbr::OriginalName("AccessTokenRole_ChatBotAdvanced")] ChatBotAdvanced = 10,
    [pbr::OriginalName("AccessTokenRole_ChatBotBase")] ChatBotBase = 11,
  }

  /// <summary>
  /// Agent lifecycle states (1 to 11) and product states (12 to 14) share one numbering here.
  /// ProductRunning is 14, but Running in AgentMonitoredProductStatus is 3, so casting 14 to that
  /// enum gives an undefined value rather than Running.
  /// </summary>
  public enum AgentMonitoredEntityStatus {
    [pbr::OriginalName("AgentMonitoredEntityStatus_Unknown")] Unknown = 0,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentNotInstalled")] AgentNotInstalled = 1,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentInstalling")] AgentInstalling = 2,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentInstallationFailed")] AgentInstallationFailed = 3,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentUpdating")] AgentUpdating = 4,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentUpdateFailed")] AgentUpdateFailed = 5,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentAuthorizationFailed")] AgentAuthorizationFailed = 6,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentInaccessible")] AgentInaccessible = 7,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentRestarting")] AgentRestarting = 8,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentRemoving")] AgentRemoving = 9,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentDataCollectorInaccessible")] AgentDataCollectorInaccessible = 10,
    [pbr::OriginalName("AgentMonitoredEntityStatus_AgentDataCollectorFailed")] AgentDataCollectorFailed = 11,
    [pbr::OriginalName("AgentMonitoredEntityStatus_ProductNotInstalled")] ProductNotInstalled = 12,
    [pbr::OriginalName("AgentMonitoredEntityStatus_ProductNotRunning")] ProductNotRunning = 13,
    [pbr::OriginalName("AgentMonitoredEntityStatus_ProductRunning")] ProductRunning = 14,
  }

  public enum AgentMonitoredProductStatus {
    [pbr::OriginalName("AgentMonitoredProductStatus_Unknown")] Unknown = 0,
    [pbr::OriginalName("AgentMonitoredProductStatus_NotInstalled")] NotInstalled = 1,
    [pbr::OriginalName("AgentMonitoredProductStatus_NotRunning")] NotRunning = 2,
    [pbr::OriginalName("AgentMonitoredProductStatus_Running")] Running = 3,
  }

  /// <summary>
  /// Unknown is the zero default; the states 1 to 7 are fixed by their numbers on the wire.
  /// </summary>
  public enum AgentSatelliteStatus {
    [pbr::OriginalName("AgentSatelliteStatus_Unknown")] Unknown = 0,
    [pbr::OriginalName("AgentSatelliteStatus_Idle")] Idle = 1,
    [pbr::OriginalName("AgentSatelliteStatus_Initializing")] Initializing = 2,
    [pbr::OriginalName("AgentSatelliteStatus_Active")] Active = 3,
    [pbr::OriginalName("AgentSatelliteStatus_Inaccessible")] Inaccessible = 4,
    [pbr::OriginalName("AgentSatelliteStatus_Stopping")] Stopping = 5,
    [pbr::OriginalName("AgentSatelliteStatus_Failed")] Failed = 6,
    [pbr::OriginalName("AgentSatelliteStatus_Upgrading")] Upgrading = 7,
  }

  /// <summary>
  /// Several names match AgentMonitoredEntityStatus, but the numbers do not: Installing is 4 here
  /// while AgentInstalling is 2 there, so the two enums cannot be converted by cast.
  /// </summary>
  public enum AgentStatus {
    [pbr::OriginalName("AgentStatus_None")] None = 0,
    [pbr::OriginalName("AgentStatus_NotInstalled")] NotInstalled = 1,
    [pbr::OriginalName("AgentStatus_Inaccessible")] Inaccessible = 2,
    [pbr::OriginalName("AgentStatus_Connected")] Connected = 3,
    [pbr::OriginalName("AgentStatus_Installing")] Installing = 4,
    [pbr::OriginalName("AgentStatus_Removing")] Removing = 5,
    [pbr::OriginalName("AgentStatus_AuthorizationFailed")] AuthorizationFailed = 6,
    [pbr::OriginalName("AgentStatus_InstallationFailed")] InstallationFailed = 7,
    [pbr::OriginalName("AgentStatus_Restarting")] Restarting = 8,
    [pbr::OriginalName("AgentStatus_Updating")] Updating = 9,
    [pbr::OriginalName("AgentStatus_UpdateFailed")] UpdateFailed = 10,
  }

  /// <summary>
  /// Unknown at zero keeps an unset work mode apart from Normal (1).
  /// </summary>
  public enum AgentWorkMode {
    [pbr::OriginalName("AgentWorkMode_Unknown")] Unknown = 0,
    [pbr::OriginalName("AgentWorkMode_Normal")] Normal = 1,
    [pbr::OriginalName("AgentWorkMode_AgentOnHold")] AgentOnHold = 2,
  }

  /// <summary>
  /// With Unknown at zero, an unset field selects no function rather than Sum (1).
  /// </summary>
  public enum AggregateFunction {
    [pbr::OriginalName("AggregateFunction_Unknown")] Unknown = 0,
    [pbr::OriginalName("AggregateFunction_Sum")] Sum = 1,
    [pbr::OriginalName("AggregateFunction_Avg")] Avg = 2,
    [pbr::OriginalName("AggregateFunction_Latest")] Latest = 3,
    [pbr::OriginalName("AggregateFunction_Max")] Max = 4,
    [pbr::OriginalName("AggregateFunction_Min")] Min = 5,
  }

  /// <summary>
  /// C# names drop the enum prefix and recase the rest, so "AlarmAction_SendEMail" becomes
  /// SendEmail. JSON and reflection still use the OriginalName text.
  /// </summary>
  public enum AlarmAction {
    [pbr::OriginalName("AlarmAction_Unknown")] Unknown = 0,
    [pbr::OriginalName("AlarmAction_SendEMail")] SendEmail = 1,
    [pbr::OriginalName("AlarmAction_SendTrap")] SendTrap = 2,
    [pbr::OriginalName("AlarmAction_RunScript")] RunScript = 3,
    [pbr::OriginalName("AlarmAction_SendEMailGroup")] SendEmailGroup = 4,
    [pbr::OriginalName("AlarmAction_SendEMailBvGroups")] SendEmailBvGroups = 5,
    [pbr::OriginalName("AlarmAction_CreateServiceNowTicket")] CreateServiceNowTicket = 6,
    [pbr::OriginalName("AlarmAction_SendSyslogMessage")] SendSyslogMessage = 7,
  }

  /// <summary>
  /// Unknown at zero keeps an unset condition apart from AnyState (1).
  /// </summary>
  public enum AlarmActionCondition {
    [pbr::OriginalName("AlarmActionCondition_Unknown")] Unknown = 0,
    [pbr::OriginalName("AlarmActionCondition_AnyState")] AnyState = 1,
    [pbr::OriginalName("AlarmActionCondition_ErrorsAndWarning")] ErrorsAndWarning = 2,
    [pbr::OriginalName("AlarmActionCondition_ErrorsOnly")] ErrorsOnly = 3,
    [pbr::OriginalName("AlarmActionCondition_Resolved")] Resolved = 4,
  }

  /// <summary>
  /// Recasing turns "AlarmCategoryFolderType_EvteTo" into Evteto, so matching text against the C#
  /// member name differs in case from the wire name.
  /// </summary>
  public enum AlarmCategoryFolderType {
    [pbr::OriginalName("AlarmCategoryFolderType_Unknown")] Unknown = 0,
    [pbr::OriginalName("AlarmCategoryFolderType_EvteTo")] Evteto = 1,
    [pbr::OriginalName("AlarmCategoryFolderType_HyperV")] HyperV = 2,
    [pbr::OriginalName("AlarmCategoryFolderType_Backup")] Backup = 3,
    [pbr::OriginalName("AlarmCategoryFolderType_Vbm")] Vbm = 4,
  }

  /// <summary>
  /// Besides Unknown at zero, ByTotal (1) and ByInstance (2) are the only assigned values.
  /// </summary>
  public enum AlarmDetectionType {
    [pbr::OriginalName("AlarmDetectionType_Unknown")] Unknown = 0,
    [pbr::OriginalName("AlarmDetectionType_ByTotal")] ByTotal = 1,
    [pbr::OriginalName("AlarmDetectionType_ByInstance")] ByInstance = 2,
  }

  /// <summary>
  /// Zero is Ok rather than Unknown, so an alarm status that was never set reads as Ok. Unknown has
  /// to be set explicitly as -1.
  /// </summary>
  public enum AlarmStatus {
    [pbr::OriginalName("AlarmStatus_Ok")] Ok = 0,
    /// <summary>
    /// Protobuf sign-extends a negative enum value to 64 bits in its varint encoding, so -1 takes
    /// ten bytes on the wire, against one byte for 0 to 127.
    /// </summary>
    [pbr::OriginalName("AlarmStatus_Unknown")] Unknown = -1,
    [pbr::OriginalName("AlarmStatus_Resolved")] Resolved = 1,
    [pbr::OriginalName("AlarmStatus_Information")] Information = 2,
    [pbr::OriginalName("AlarmStatus_Warning")] Warning = 3,
    [pbr::OriginalName("AlarmStatus_Error")] Error = 4,
    [pbr::OriginalName("AlarmStatus_Acknowledged")] Acknowledged = 5,
    [pbr::OriginalName("AlarmStatus_Remediated")] Remediated = 6,
    [pbr::OriginalName("AlarmStatus_SuppressingResolve")] SuppressingResolve = 7,
  }

  /// <summary>
  /// None is zero, so an unset field means no suppression. Unknown sits at 5, after the assigned
  /// choices, instead of at the default.
  /// </summary>
  public enum AlarmSuppressType {
    [pbr::OriginalName("AlarmSuppressType_None")] None = 0,
    [pbr::OriginalName("AlarmSuppressType_Task")] Task = 1,
    [pbr::OriginalName("AlarmSuppressType_Time")] Time = 2,
    [pbr::OriginalName("AlarmSuppressType_TimeEx")] TimeEx = 3,
    [pbr::OriginalName("AlarmSuppressType_Combine")] Combine = 4,
    [pbr::OriginalName("AlarmSuppressType_Unknown")] Unknown = 5,
  }

  /// <summary>
  /// Host is the zero default, so an unset alarm type reads as Host; Unknown is -1. Numbers 1 to 35
  /// run without gaps, so a new member at 36 leaves every existing number unchanged.
  /// </summary>
  public enum AlarmType {
    [pbr::OriginalName("AlarmType_Host")] Host = 0,
    [pbr::OriginalName("AlarmType_Unknown")] Unknown = -1,
    /// <summary>
    /// Recasing lowers letters after the first in an all-caps suffix, so "AlarmType_VM" becomes Vm
    /// and "AlarmType_VC" becomes Vc.
    /// </summary>
    [pbr::OriginalName("AlarmType_VM")] Vm = 1,
    [pbr::OriginalName("AlarmType_This")] This = 2,
    [pbr::OriginalName("AlarmType_Datastore")] Datastore = 3,
    [pbr::OriginalName("AlarmType_VC")] Vc = 4,
    [pbr::OriginalName("AlarmType_Cluster")] Cluster = 5,
    [pbr::OriginalName("AlarmType_AnyVwEntity")] AnyVwEntity = 6,
    [pbr::OriginalName("AlarmType_Internal")] Internal = 7,
    [pbr::OriginalName("AlarmType_HvVm")] HvVm = 8,
    [pbr::OriginalName("AlarmType_HvHost")] HvHost = 9,
    [pbr::OriginalName("AlarmType_HvCluster")] HvCluster = 10,
    [pbr::OriginalName("AlarmType_HvCsvDisk")] HvCsvDisk = 11,
    [pbr::OriginalName("AlarmType_AnyHvEntity")] AnyHvEntity = 12,
    [pbr::OriginalName("AlarmType_HvDatastore")] HvDatastore = 13,
    [pbr::OriginalName("AlarmType_BpServer")] BpServer = 14,
    [pbr::OriginalName("AlarmType_AnyBpEntity")] AnyBpEntity = 15,
    [pbr::OriginalName("AlarmType_BpRepository")] BpRepository = 16,
    [pbr::OriginalName("AlarmType_BpProxy")] BpProxy = 17,
    [pbr::OriginalName("AlarmType_BpEnterpriseManager")] BpEnterpriseManager = 18,
    [pbr::OriginalName("AlarmType_HvCsv2Disk")] HvCsv2Disk = 19,
    [pbr::OriginalName("AlarmType_BpWanAccelerator")] BpWanAccelerator = 20,
    [pbr::OriginalName("AlarmType_VcdVapp")] VcdVapp = 21,
    [pbr::OriginalName("AlarmType_VcdOrganization")] VcdOrganization = 22,
    [pbr::OriginalName("AlarmType_VcdOrgVdcStatus")] VcdOrgVdcStatus = 23,
    [pbr::OriginalName("AlarmType_VcdProviderVdcStatus")] VcdProviderVdcStatus = 24,
    [pbr::OriginalName("AlarmType_BpTapeProxy")] BpTapeProxy = 25,
    [pbr::OriginalName("AlarmType_BpCloudTenant")] BpCloudTenant = 26,
    [pbr::OriginalName("AlarmType_BpTenantRepository")] BpTenantRepository = 27,
    [pbr::OriginalName("AlarmType_BpCloudGateway")] BpCloudGateway = 28,
    [pbr::OriginalName("AlarmType_ResourcePool")] ResourcePool = 29,
    [pbr::OriginalName("AlarmType_OneAgent")] OneAgent = 30,
    [pbr::OriginalName("AlarmType_BpAgent")] BpAgent = 31,
    [pbr::OriginalName("AlarmType_VbmServer")] VbmServer = 32,
    [pbr::OriginalName("AlarmType_VbmProxy")] VbmProxy = 33,
    [pbr::OriginalName("AlarmType_VbmRepository")] VbmRepository = 34,
    [pbr::OriginalName("AlarmType_BpEpPlugin")] BpEpPlugin = 35,
  }

  /// <summary>
  /// Zero is MarkedAsClean, so an unset severity reads as clean. A severity that was not determined
  /// has to be sent as -1 to be told apart.
  /// </summary>
  public enum BpActivitySeverity {
    [pbr::OriginalName("BpActivitySeverity_MarkedAsClean")] MarkedAsClean = 0,
    [pbr::OriginalName("BpActivitySeverity_Unknown")] Unknown = -1,
    [pbr::OriginalName("BpActivitySeverity_Suspicious")] Suspicious = 1,
    [pbr::OriginalName("BpActivitySeverity_Infected")] Infected = 2,
  }

  /// <summary>
  /// Manual is the zero default and Unknown is -1, the same layout as the severity enum above.
  /// </summary>
  public enum BpActivitySource {
    [pbr::OriginalName("BpActivitySource_Manual")] Manual = 0,
    [pbr::OriginalName("BpActivitySource_Unknown")] Unknown = -1,
    [pbr::OriginalName("BpActivitySource_InternalCylenoDetector")] InternalCylenoDetector = 1,
    [pbr::OriginalName("BpActivitySource_External")] External = 2,
  }

  /// <summary>
  /// Created is the zero default, so a new message reads as Created without the field being
  /// assigned.
  /// </summary>
  public enum BpActivityState {
    [pbr::OriginalName("BpActivityState_Created")] Created = 0,
    [pbr::OriginalName("BpActivityState_Unknown")] Unknown = -1,
    [pbr::OriginalName("BpActivityState_FalsePositive")] FalsePositive = 1,
    [pbr::OriginalName("BpActivityState_ConfirmedPositive")] ConfirmedPositive = 2,
  }

  /// <summary>
  /// Unknown is zero here, so an unset activity type is not read as DeletedFiles.
  /// </summary>
  public enum BpActivityType {
    [pbr::OriginalName("BpActivityType_Unknown")] Unknown = 0,
    [pbr::OriginalName("BpActivityType_DeletedFiles")] DeletedFiles = 1,
    [pbr::OriginalName("BpActivityType_RansomwareText")] RansomwareText = 2,
    [pbr::OriginalName("BpActivityType_RansomwareExtensions")] RansomwareExtensions = 3,
    [pbr::OriginalName("BpActivityType_EncryptedData")] EncryptedData = 4,
  }

  /// <summary>
  /// Only two modes are assigned besides Unknown. Any other number read from the wire is kept as
  /// the raw integer in the enum field rather than rejected.
  /// </summary>
  public enum BpBackupMode {
    [pbr::OriginalName("BpBackupMode_Unknown")] Unknown = 0,
    [pbr::OriginalName("BpBackupMode_ReverseIncremental")] ReverseIncremental = 1,
    [pbr::OriginalName("BpBackupMode_Increment")] Increment = 2,
  }

  /// <summary>
  /// General is the zero default and Unknown is -1.
  /// </summary>
  public enum BpBestPracticeGroup {
    [pbr::OriginalName("BpBestPracticeGroup_General")] General = 0,
    [pbr::OriginalName("BpBestPracticeGroup_Unknown")] Unknown = -1,
    [pbr::OriginalName("BpBestPracticeGroup_Product")] Product = 1,
  }

  /// <summary>
  /// Analyzing is the zero default, so a status that was never filled in reads as still analyzing;
  /// None is -1.
  /// </summary>
  public enum BpBestPracticeStatus {
    [pbr::OriginalName("BpBestPracticeStatus_Analyzing")] Analyzing = 0,
    [pbr::OriginalName("BpBestPracticeStatus_None")] None = -1,
    [pbr::OriginalName("BpBestPracticeStatus_Ok")] Ok = 1,
    [pbr::OriginalName("BpBestPracticeStatus_Violation")] Violation = 2,
    [pbr::OriginalName("BpBestPracticeStatus_Suppressed")] Suppressed = 3,
    [pbr::OriginalName("BpBestPracticeStatus_UnableToCheck")] UnableToCheck = 4,
  }

  /// <summary>
  /// Numbers fall into three bands with gaps: 0 to 14, 100 to 105 and 200 to 215. A range check
  /// such as value &lt;= 14 selects only the first band, and
  /// Enum.IsDefined(typeof(BpBestPracticeType), 50) is false. BackupServerInProductionDomain is the
  /// zero default.
  /// </summary>
  public enum BpBestPracticeType {
    [pbr::OriginalName("BpBestPracticeType_BackupServerInProductionDomain")] BackupServerInProductionDomain = 0,
    [pbr::OriginalName("BpBestPracticeType_Unknown")] Unknown = -1,
    [pbr::OriginalName("BpBestPracticeType_VbrAndEmOnDifferentMachines")] VbrAndEmOnDifferentMachines = 1,
    /// <summary>
    /// Recasing follows the word breaks in the proto name, so "BiosUEFIMode" becomes BiosUefimode
    /// and "TLS1_1Disabled" becomes Tls11Disabled, with its underscore removed.
    /// </summary>
    [pbr::OriginalName("BpBestPracticeType_BiosUEFIMode")] BiosUefimode = 2,
    [pbr::OriginalName("BpBestPracticeType_SecureBootEnable")] SecureBootEnable = 3,
    [pbr::OriginalName("BpBestPracticeType_SMBSigningEnabled")] SmbsigningEnabled = 4,
    [pbr::OriginalName("BpBestPracticeType_WDigestNotStorePasswordsInMemory")] WdigestNotStorePasswordsInMemory = 5,
    [pbr::OriginalName("BpBestPracticeType_WebProxyAutoDiscoveryDisabled")] WebProxyAutoDiscoveryDisabled = 6,
    [pbr::OriginalName("BpBestPracticeType_TLS1Disabled")] Tls1Disabled = 7,
    [pbr::OriginalName("BpBestPracticeType_TLS1_1Disabled")] Tls11Disabled = 8,
    [pbr::OriginalName("BpBestPracticeType_SSLv2Disabled")] Sslv2Disabled = 9,
    [pbr::OriginalName("BpBestPracticeType_SSLv3Disabled")] Sslv3Disabled = 10,
    [pbr::OriginalName("BpBestPracticeType_WindowsScriptHostDisabled")] WindowsScriptHostDisabled = 11,
    [pbr::OriginalName("BpBestPracticeType_SMB1ProtocolDisabled")] Smb1ProtocolDisabled = 12,
    [pbr::OriginalName("BpBestPracticeType_LLMNRDisabled")] Llmnrdisabled = 13,
    [pbr::OriginalName("BpBestPracticeType_SMBEncryptionEnabled")] SmbencryptionEnabled = 14,
    /// <summary>
    /// The second band starts at 100; numbers 15 to 99 are unassigned.
    /// </summary>
    [pbr::OriginalName("BpBestPracticeType_RemoteDesktopServiceDisabled")] RemoteDesktopServiceDisabled = 100,
    [pbr::OriginalName("BpBestPracticeType_RemotePowerShellDisabled")] RemotePowerShellDisabled = 101,
    [pbr::OriginalName("BpBestPracticeType_RemoteRegistryDisabled")] RemoteRegistryDisabled = 102,
    [pbr::OriginalName("BpBestPracticeType_SMB1Disabled")] Smb1Disabled = 103,
    [pbr::OriginalName("BpBestPracticeType_WindowsFirewallEnabled")] WindowsFirewallEnabled = 104,
    [pbr::OriginalName("BpBestPracticeType_WinRmServiceDisabled")] WinRmServiceDisabled = 105,
    /// <summary>
    /// The third band starts at 200; numbers 106 to 199 are unassigned.
    /// </summary>
    [pbr::OriginalName("BpBestPracticeType_MfaEnabledInBackupConsole")] MfaEnabledInBackupConsole = 200,
    [pbr::OriginalName("BpBestPracticeType_ImmutableOrOfflineMediaPresence")] ImmutableOrOfflineMediaPresence = 201,
    [pbr::OriginalName("BpBestPracticeType_LossProtectionEnabled")] LossProtectionEnabled = 202,
    [pbr::OriginalName("BpBestPracticeType_ConfigurationBackupEnabled")] ConfigurationBackupEnabled = 203,
    [pbr::OriginalName("BpBestPracticeType_ConfigurationBackupEncryptionEnabled")] ConfigurationBackupEncryptionEnabled = 204,
    [pbr::OriginalName("BpBestPracticeType_EmailNotificationsEnabled")] EmailNotificationsEnabled = 205,
    [pbr::OriginalName("BpBestPracticeType_ContainBackupCopies")] ContainBackupCopies = 206,
    [pbr::OriginalName("BpBestPracticeType_ReverseIncrementalInUse")] ReverseIncrementalInUse = 207,
    [pbr::OriginalName("BpBestPracticeType_PublicCloudTargetJobEncrypted")] PublicCloudTargetJobEncrypted = 208,
    [pbr::OriginalName("BpBestPracticeType_CloudConnectTargetJobEncrypted")] CloudConnectTargetJobEncrypted = 209,
    [pbr::OriginalName("BpBestPracticeType_ManualLinuxHostAuthentication")] ManualLinuxHostAuthentication = 210,
    [pbr::OriginalName("BpBestPracticeType_ConfigurationBackupRepositoryNotLocal")] ConfigurationBackupRepositoryNotLocal = 211,
    [pbr::OriginalName("BpBestPracticeType_ViProxyTrafficEncrypted")] ViProxyTrafficEncrypted = 212,
    [pbr::OriginalName("BpBestPracticeType_HardenedRepositoryNotVirtual")] HardenedRepositoryNotVirtual = 213,
    [pbr::OriginalName("BpBestPracticeType_TrafficEncryptionEnabled")] TrafficEncryptionEnabled = 214,
    /// <summary>
    /// At 215 this is the highest assigned number. A new member needs a number not used in any
    /// band, because two members sharing a number would be indistinguishable on the wire.
    /// </summary>
    [pbr::OriginalName("BpBestPracticeType_LinuxServersUsingSSHKeys")] LinuxServersUsingSshkeys = 215,
  }

}

#endregion Designer generated code

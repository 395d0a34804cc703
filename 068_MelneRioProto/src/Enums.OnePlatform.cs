#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto {

  #region Enums
  /// <summary>
  /// 
  ///the OnePlatform OsType definition
  /// </summary>
  public enum OsType {
    /// <summary>
    /// * bogus value, not really a valid member
    /// </summary>
    [pbr::OriginalName("OsType_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    /// <summary>
    /// Unknown value
    /// </summary>
    [pbr::OriginalName("OsType_Unknown")] Unknown = -1,
    /// <summary>
    /// Windows
    /// </summary>
    [pbr::OriginalName("OsType_Windows")] Windows = 1,
    /// <summary>
    /// Linux
    /// </summary>
    [pbr::OriginalName("OsType_Linux")] Linux = 2,
  }

  /// <summary>
  /// 
  ///the OnePlatform LicenseCounter definition in Cyleno1 Back-end
  /// </summary>
  public enum LicenseCounter {
    /// <summary>
    /// * bogus value, not really a valid member
    /// </summary>
    [pbr::OriginalName("LicenseCounter_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    /// <summary>
    /// Unknown value
    /// </summary>
    [pbr::OriginalName("LicenseCounter_Unknown")] Unknown = -1,
    /// <summary>
    /// Counter of license type, OneVmCalderex
    /// </summary>
    [pbr::OriginalName("LicenseCounter_OneVmCalderex")] OneVmCalderex = 1,
    /// <summary>
    /// Counter of license type, OneVmHyperv
    /// </summary>
    [pbr::OriginalName("LicenseCounter_OneVmHyperv")] OneVmHyperv = 2,
    /// <summary>
    /// Counter of license type, OneVmAhv
    /// </summary>
    [pbr::OriginalName("LicenseCounter_OneVmAhv")] OneVmAhv = 3,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrServerWindows
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrServerWindows")] VbrServerWindows = 4,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrServerLinux
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrServerLinux")] VbrServerLinux = 5,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrServerMacos
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrServerMacos")] VbrServerMacos = 6,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrServerUnix
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrServerUnix")] VbrServerUnix = 7,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrWorkstationWindows
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrWorkstationWindows")] VbrWorkstationWindows = 8,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrWorkstationLinux
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrWorkstationLinux")] VbrWorkstationLinux = 9,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrWorkstationMacos
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrWorkstationMacos")] VbrWorkstationMacos = 10,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrFileShare
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrFileShare")] VbrFileShare = 11,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrVmCloud
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrVmCloud")] VbrVmCloud = 12,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudVmAws
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudVmAws")] VbrCloudVmAws = 13,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudVmAzure
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudVmAzure")] VbrCloudVmAzure = 14,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudVmGoogle
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudVmGoogle")] VbrCloudVmGoogle = 15,
    /// <summary>
    /// Counter of license type, CylenoBackupForMicrosoft365, Vb365UserM365
    /// </summary>
    [pbr::OriginalName("LicenseCounter_Vb365UserM365")] Vb365UserM365 = 16,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudDatabaseGoogle
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudDatabaseGoogle")] VbrCloudDatabaseGoogle = 17,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudDatabaseAws
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudDatabaseAws")] VbrCloudDatabaseAws = 18,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudDatabaseAzure
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudDatabaseAzure")] VbrCloudDatabaseAzure = 19,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudFileShareAws
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudFileShareAws")] VbrCloudFileShareAws = 20,
    /// <summary>
    /// Counter of license type, VBRApplicationPlugin
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrApplicationPlugin")] VbrApplicationPlugin = 21,
    /// <summary>
    /// Counter of license type, VbrFileToTape
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrFileToTape")] VbrFileToTape = 22,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudDatabaseClusterAws
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudDatabaseClusterAws")] VbrCloudDatabaseClusterAws = 23,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudFileShareAzure
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrCloudFileShareAzure")] VbrCloudFileShareAzure = 24,
    /// <summary>
    /// Counter of license type, VbrAwsToNas
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrAwsToNas")] VbrAwsToNas = 25,
    /// <summary>
    /// Counter of license type, VbrAzureToNas
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrAzureToNas")] VbrAzureToNas = 26,
    /// <summary>
    /// Counter of license type, VbrS3ToNas
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrS3ToNas")] VbrS3ToNas = 27,
    /// <summary>
    /// Counter of license type, VbrAwsToTape
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrAwsToTape")] VbrAwsToTape = 28,
    /// <summary>
    /// Counter of license type, VbrAzureToTape
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrAzureToTape")] VbrAzureToTape = 29,
    /// <summary>
    /// Counter of license type, VbrS3ToTape
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrS3ToTape")] VbrS3ToTape = 30,
    /// <summary>
    /// Counter of license type Server Linux PPC
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrServerLinuxPpc")] VbrServerLinuxPpc = 31,
    /// <summary>
    /// Counter of license type Vm Proxmox
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrVmProxmox")] VbrVmProxmox = 32,
    /// <summary>
    /// Counter of license type Vm Rhv
    /// </summary>
    [pbr::OriginalName("LicenseCounter_VbrVmRhv")] VbrVmRhv = 33,
    /// <summary>
    /// Counter of license type AwsFsx
    /// </summary>
    [pbr::OriginalName("LicenseCounter_AwsFsx")] AwsFsx = 34,
    /// <summary>
    /// Counter of license type AwsRedshift
    /// </summary>
    [pbr::OriginalName("LicenseCounter_AwsRedshift")] AwsRedshift = 35,
    /// <summary>
    /// Counter of license type AwsDynamoDb
    /// </summary>
    [pbr::OriginalName("LicenseCounter_AwsDynamoDb")] AwsDynamoDb = 36,
    /// <summary>
    /// Counter of license type AwsRedshiftServerless
    /// </summary>
    [pbr::OriginalName("LicenseCounter_AwsRedshiftServerless")] AwsRedshiftServerless = 37,
    /// <summary>
    /// Counter of license type AzureCosmosDb
    /// </summary>
    [pbr::OriginalName("LicenseCounter_AzureCosmosDb")] AzureCosmosDb = 38,
    /// <summary>
    /// Counter of license type GcpSpanner
    /// </summary>
    [pbr::OriginalName("LicenseCounter_GcpSpanner")] GcpSpanner = 39,
  }

  /// <summary>
  /// 
  ///the Cyleno.OneItems.RestApi License.LicenseCounter definition
  /// </summary>
  public enum LicenseCounterRestApi {
    /// <summary>
    /// * bogus value, not really a valid member
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_UNUSED_PROTOBUF_FIRST_ZERO")] UnusedProtobufFirstZero = 0,
    /// <summary>
    /// Unknown value
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_Unknown")] Unknown = -1,
    /// <summary>
    /// Counter of license type, OneVmCalderex
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_OneVmCalderex")] OneVmCalderex = 1,
    /// <summary>
    /// Counter of license type, OneVmHyperv
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_OneVmHyperv")] OneVmHyperv = 2,
    /// <summary>
    /// Counter of license type, OneVmAhv
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_OneVmAhv")] OneVmAhv = 3,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrServerWindows
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrServerWindows")] VbrServerWindows = 4,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrServerLinux
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrServerLinux")] VbrServerLinux = 5,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrServerMacos
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrServerMacos")] VbrServerMacos = 6,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrServerUnix
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrServerUnix")] VbrServerUnix = 7,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrWorkstationWindows
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrWorkstationWindows")] VbrWorkstationWindows = 8,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrWorkstationLinux
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrWorkstationLinux")] VbrWorkstationLinux = 9,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrWorkstationMacos
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrWorkstationMacos")] VbrWorkstationMacos = 10,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrFileShare
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrFileShare")] VbrFileShare = 11,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrVmCloud
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrVmCloud")] VbrVmCloud = 12,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudVmAws
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudVmAws")] VbrCloudVmAws = 13,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudVmAzure
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudVmAzure")] VbrCloudVmAzure = 14,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudVmGoogle
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudVmGoogle")] VbrCloudVmGoogle = 15,
    /// <summary>
    /// Counter of license type, CylenoBackupForMicrosoft365, Vb365UserM365
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_Vb365UserM365")] Vb365UserM365 = 16,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudDatabaseGoogle
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudDatabaseGoogle")] VbrCloudDatabaseGoogle = 17,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudDatabaseAws
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudDatabaseAws")] VbrCloudDatabaseAws = 18,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudDatabaseAzure
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudDatabaseAzure")] VbrCloudDatabaseAzure = 19,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudFileShareAws
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudFileShareAws")] VbrCloudFileShareAws = 20,
    /// <summary>
    /// Counter of license type, Vbr Application Plugin
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrApplicationPlugin")] VbrApplicationPlugin = 21,
    /// <summary>
    /// Counter of license type, VbrFileToTape
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrFileToTape")] VbrFileToTape = 22,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudDatabaseClusterAws
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudDatabaseClusterAws")] VbrCloudDatabaseClusterAws = 23,
    /// <summary>
    /// Counter of license type, CylenoBackupAndReplication, VbrCloudFileShareAzure
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrCloudFileShareAzure")] VbrCloudFileShareAzure = 24,
    /// <summary>
    /// Counter of license type, VbrAwsToNas
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrAwsToNas")] VbrAwsToNas = 25,
    /// <summary>
    /// Counter of license type, VbrAzureToNas
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrAzureToNas")] VbrAzureToNas = 26,
    /// <summary>
    /// Counter of license type, VbrS3ToNas
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrS3ToNas")] VbrS3ToNas = 27,
    /// <summary>
    /// Counter of license type, VbrAwsToTape
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrAwsToTape")] VbrAwsToTape = 28,
    /// <summary>
    /// Counter of license type, VbrAzureToTape
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrAzureToTape")] VbrAzureToTape = 29,
    /// <summary>
    /// Counter of license type, VbrS3ToTape
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrS3ToTape")] VbrS3ToTape = 30,
    /// <summary>
    /// Counter of license type Server Linux PPC
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrServerLinuxPpc")] VbrServerLinuxPpc = 31,
    /// <summary>
    /// Counter of license type Vm Proxmox
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrVmProxmox")] VbrVmProxmox = 32,
    /// <summary>
    /// Counter of license type Vm Rhv
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_VbrVmRhv")] VbrVmRhv = 33,
    /// <summary>
    /// Counter of license type AwsFsx
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_AwsFsx")] AwsFsx = 34,
    /// <summary>
    /// Counter of license type AwsRedshift
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_AwsRedshift")] AwsRedshift = 35,
    /// <summary>
    /// Counter of license type AwsDynamoDb
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_AwsDynamoDb")] AwsDynamoDb = 36,
    /// <summary>
    /// Counter of license type AwsRedshiftServerless
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_AwsRedshiftServerless")] AwsRedshiftServerless = 37,
    /// <summary>
    /// Counter of license type AzureCosmosDb
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_AzureCosmosDb")] AzureCosmosDb = 38,
    /// <summary>
    /// Counter of license type GcpSpanner
    /// </summary>
    [pbr::OriginalName("LicenseCounterRestApi_GcpSpanner")] GcpSpanner = 39,
  }

  /// <summary>
  /// Monitoring rule type
  /// </summary>
  public enum MonitoringRuleType {
    /// <summary>
    /// Unknown
    /// </summary>
    [pbr::OriginalName("MonitoringRuleType_Unknown")] Unknown = 0,
    /// <summary>
    /// Inclusion rule
    /// </summary>
    [pbr::OriginalName("MonitoringRuleType_Inclusion")] Inclusion = 1,
    /// <summary>
    /// Exclusion rule
    /// </summary>
    [pbr::OriginalName("MonitoringRuleType_Exclusion")] Exclusion = 2,
    /// <summary>
    /// Auto-exclusion rule
    /// </summary>
    [pbr::OriginalName("MonitoringRuleType_AutoExclusion")] AutoExclusion = 3,
  }

  /// <summary>
  /// Monitoring rule detect type
  /// </summary>
  public enum MonitoringRuleDetectType {
    /// <summary>
    /// Unknown
    /// </summary>
    [pbr::OriginalName("MonitoringRuleDetectType_Unknown")] Unknown = 0,
    /// <summary>
    /// By scope
    /// </summary>
    [pbr::OriginalName("MonitoringRuleDetectType_ByScope")] ByScope = 1,
    /// <summary>
    /// By trigger
    /// </summary>
    [pbr::OriginalName("MonitoringRuleDetectType_ByTrigger")] ByTrigger = 2,
  }

  /// <summary>
  /// Monitoring rule condition
  /// </summary>
  public enum MonitoringRuleCondition {
    /// <summary>
    /// Unknown
    /// </summary>
    [pbr::OriginalName("MonitoringRuleCondition_Unknown")] Unknown = 0,
    /// <summary>
    /// Any
    /// </summary>
    [pbr::OriginalName("MonitoringRuleCondition_Any")] Any = 1,
    /// <summary>
    /// All
    /// </summary>
    [pbr::OriginalName("MonitoringRuleCondition_All")] All = 2,
  }

  /// <summary>
  /// License usage report type
  /// </summary>
  public enum LicenseUsageReportType {
    /// <summary>
    /// Monthly
    /// </summary>
    [pbr::OriginalName("LicenseUsageReportType_Monthly")] Monthly = 0,
    /// <summary>
    /// Current (updated every 30 minutes)
    /// </summary>
    [pbr::OriginalName("LicenseUsageReportType_Current")] Current = 1,
    /// <summary>
    /// CurrentTotal (updated every 30 minutes)
    /// </summary>
    [pbr::OriginalName("LicenseUsageReportType_CurrentTotal")] CurrentTotal = 2,
  }

  /// <summary>
  /// License usage report status
  /// </summary>
  public enum LicenseUsageReportStatus {
    /// <summary>
    /// Draft
    /// </summary>
    [pbr::OriginalName("LicenseUsageReportStatus_Draft")] Draft = 0,
    /// <summary>
    /// Approved (ready for sending)
    /// </summary>
    [pbr::OriginalName("LicenseUsageReportStatus_Approved")] Approved = 1,
  }

  /// <summary>
  /// Type of generating license usage report (offline generation)
  ///the value of this enum is part of route request
  /// </summary>
  public enum LicenseUsageOfflineReportType {
    /// <summary>
    /// Pdf format
    /// </summary>
    [pbr::OriginalName("LicenseUsageOfflineReportType_Pdf")] Pdf = 0,
    /// <summary>
    /// Excel format
    /// </summary>
    [pbr::OriginalName("LicenseUsageOfflineReportType_Excel")] Excel = 1,
    /// <summary>
    /// Csv format
    /// </summary>
    [pbr::OriginalName("LicenseUsageOfflineReportType_Csv")] Csv = 2,
    /// <summary>
    /// Json format
    /// </summary>
    [pbr::OriginalName("LicenseUsageOfflineReportType_Json")] Json = 3,
  }

  /// <summary>
  /// 
  ///Agent acceptance status
  /// </summary>
  public enum OneAgentAcceptanceStatus {
    /// <summary>
    /// Agent is waiting for acceptance
    /// </summary>
    [pbr::OriginalName("OneAgentAcceptanceStatus_PendingAcceptance")] PendingAcceptance = 0,
    /// <summary>
    /// Unknown status
    /// </summary>
    [pbr::OriginalName("OneAgentAcceptanceStatus_Unknown")] Unknown = -1,
    /// <summary>
    /// Server has accepted agent
    /// </summary>
    [pbr::OriginalName("OneAgentAcceptanceStatus_Accepted")] Accepted = 1,
    /// <summary>
    /// Server has rejected agent
    /// </summary>
    [pbr::OriginalName("OneAgentAcceptanceStatus_Rejected")] Rejected = 2,
  }

  /// <summary>
  /// 
  ///Package type
  /// </summary>
  public enum OneAgentPackageType {
    /// <summary>
    /// Is not set
    /// </summary>
    [pbr::OriginalName("OneAgentPackageType_Unknown")] Unknown = 0,
    /// <summary>
    /// Package for windows
    /// </summary>
    [pbr::OriginalName("OneAgentPackageType_Windows")] Windows = 1,
    /// <summary>
    /// Package for linux
    /// </summary>
    [pbr::OriginalName("OneAgentPackageType_Linux")] Linux = 2,
  }

  /// <summary>
  /// 
  ///Analysis state
  /// </summary>
  public enum OneAgentLoganState {
    /// <summary>
    /// Is not set
    /// </summary>
    [pbr::OriginalName("OneAgentLoganState_Unknown")] Unknown = 0,
    /// <summary>
    /// Logs are successfully analyzed
    /// </summary>
    [pbr::OriginalName("OneAgentLoganState_Ok")] Ok = 1,
    /// <summary>
    /// Analysis completed with warnings
    /// </summary>
    [pbr::OriginalName("OneAgentLoganState_Warning")] Warning = 2,
    /// <summary>
    /// Analysis failed
    /// </summary>
    [pbr::OriginalName("OneAgentLoganState_Error")] Error = 3,
    /// <summary>
    /// Analysis is running
    /// </summary>
    [pbr::OriginalName("OneAgentLoganState_Running")] Running = 4,
  }

  /// <summary>
  /// 
  ///Master signatures update state
  /// </summary>
  public enum OneAgentMasterSignaturesUpdateState {
    /// <summary>
    /// State is unknown
    /// </summary>
    [pbr::OriginalName("OneAgentMasterSignaturesUpdateState_Unknown")] Unknown = 0,
    /// <summary>
    /// No update options
    /// </summary>
    [pbr::OriginalName("OneAgentMasterSignaturesUpdateState_None")] None = 1,
    /// <summary>
    /// Master signatures have been successfully updated
    /// </summary>
    [pbr::OriginalName("OneAgentMasterSignaturesUpdateState_Ok")] Ok = 2,
    /// <summary>
    /// Updating failed
    /// </summary>
    [pbr::OriginalName("OneAgentMasterSignaturesUpdateState_Failed")] Failed = 3,
  }

  /// <summary>
  /// 
  ///One agent server state
  /// </summary>
  public enum OneAgentServerState {
    /// <summary>
    /// Is not set
    /// </summary>
    [pbr::OriginalName("OneAgentServerState_Unknown")] Unknown = 0,
    /// <summary>
    /// One agent is working
    /// </summary>
    [pbr::OriginalName("OneAgentServerState_Ok")] Ok = 1,
    /// <summary>
    /// One agent is not responding
    /// </summary>
    [pbr::OriginalName("OneAgentServerState_NotResponding")] NotResponding = 2,
    /// <summary>
    /// Server is excluded from monitoring
    /// </summary>
    [pbr::OriginalName("OneAgentServerState_Excluded")] Excluded = 3,
    /// <summary>
    /// 4 marks an agent on a server whose version is not supported. It is separate from
    /// NotResponding (2) and Excluded (3).
    /// </summary>
    [pbr::OriginalName("OneAgentServerState_UnsupportedVersion")] UnsupportedVersion = 4,
  }

  /// <summary>
  /// 
  ///Summary state of MelneRio Agent (used in OneDashboard for Hyper-V summary)
  /// </summary>
  public enum OneAgentSummaryState {
    /// <summary>
    /// No MelneRio Agent installation for server
    /// </summary>
    [pbr::OriginalName("OneAgentSummaryState_None")] None = 0,
    /// <summary>
    /// No MelneRio Agent installation for server (used in OneDashboard S_OA_State_Unknown)
    /// </summary>
    [pbr::OriginalName("OneAgentSummaryState_Unknown")] Unknown = -1,
    /// <summary>
    /// MelneRio Agent is installed and working (used in OneDashboard S_OA_Ok)
    /// </summary>
    [pbr::OriginalName("OneAgentSummaryState_Green")] Green = 1,
    /// <summary>
    /// MelneRio Agent is not responding (used in OneDashboard S_OA_Warning)
    /// </summary>
    [pbr::OriginalName("OneAgentSummaryState_Yellow")] Yellow = 2,
    /// <summary>
    /// MelneRio Agent is excluded from monitoring. It is not enumerated for a long time, or it has unsupported build or version (used in OneDashboard S_OA_Error)
    /// </summary>
    [pbr::OriginalName("OneAgentSummaryState_Red")] Red = 3,
  }

  /// <summary>
  /// 
  ///Task status
  /// </summary>
  public enum OneAgentTaskStatus {
    /// <summary>
    /// Task has been created but not started
    /// </summary>
    [pbr::OriginalName("OneAgentTaskStatus_Created")] Created = 0,
    /// <summary>
    /// Task status is unknown
    /// </summary>
    [pbr::OriginalName("OneAgentTaskStatus_Unknown")] Unknown = -1,
    /// <summary>
    /// Task is running
    /// </summary>
    [pbr::OriginalName("OneAgentTaskStatus_Running")] Running = 1,
    /// <summary>
    /// Task successfully completed
    /// </summary>
    [pbr::OriginalName("OneAgentTaskStatus_Success")] Success = 2,
    /// <summary>
    /// Task execution failed
    /// </summary>
    [pbr::OriginalName("OneAgentTaskStatus_Failed")] Failed = 3,
    /// <summary>
    /// Task execution has been canceled
    /// </summary>
    [pbr::OriginalName("OneAgentTaskStatus_Canceled")] Canceled = 4,
  }

  /// <summary>
  /// 
  ///Task type
  /// </summary>
  public enum OneAgentTaskType {
    /// <summary>
    /// Deploy agent
    /// </summary>
    [pbr::OriginalName("OneAgentTaskType_Deploy")] Deploy = 0,
    /// <summary>
    /// The value is unknown
    /// </summary>
    [pbr::OriginalName("OneAgentTaskType_Unknown")] Unknown = -1,
    /// <summary>
    /// Update agent
    /// </summary>
    [pbr::OriginalName("OneAgentTaskType_Update")] Update = 1,
    /// <summary>
    /// Uninstall agent
    /// </summary>
    [pbr::OriginalName("OneAgentTaskType_Uninstall")] Uninstall = 2,
    /// <summary>
    /// Deploy agent certificate
    /// </summary>
    [pbr::OriginalName("OneAgentTaskType_DeployCertificate")] DeployCertificate = 3,
  }

  /// <summary>
  /// 
  ///Repository extent type
  /// </summary>
  public enum RepositoryExtentType {
    /// <summary>
    /// Unknown extent type
    /// </summary>
    [pbr::OriginalName("RepositoryExtentType_Unknown")] Unknown = -1,
    /// <summary>
    /// Performance tier type
    /// </summary>
    [pbr::OriginalName("RepositoryExtentType_PerformanceTier")] PerformanceTier = 0,
    /// <summary>
    /// Capacity tier type
    /// </summary>
    [pbr::OriginalName("RepositoryExtentType_CapacityTier")] CapacityTier = 1,
    /// <summary>
    /// Archive tier type
    /// </summary>
    [pbr::OriginalName("RepositoryExtentType_ArchiveTier")] ArchiveTier = 3,
  }

  /// <summary>
  /// 
  ///Task type
  /// </summary>
  public enum ReporterTaskType {
    /// <summary>
    /// This is the zero member, so a task type field that was never set reads back as Enumerating,
    /// not Unknown. Proto3 does not write a zero enum value on the wire, so "unset" and
    /// "Enumerating" look the same to the receiver.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_Enumerating")] Enumerating = 0,
    /// <summary>
    /// -1 is a valid enum number, but a negative int32 is encoded as a ten-byte varint on the wire.
    /// A peer reading the field also needs to know this member to show it by name.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_Unknown")] Unknown = -1,
    /// <summary>
    /// These numbers are the wire values shared with the other side of the service. Renumbering a
    /// member changes what older peers decode, so add new members with new numbers instead.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_Reporting")] Reporting = 1,
    [pbr::OriginalName("ReporterTaskType_Partitioning")] Partitioning = 2,
    [pbr::OriginalName("ReporterTaskType_DataAdministration")] DataAdministration = 3,
    [pbr::OriginalName("ReporterTaskType_Monitoring")] Monitoring = 4,
    /// <summary>
    /// The names in OriginalName are the proto names used by the protobuf JSON formatter and
    /// parser. Renaming the C# member alone does not change what JSON carries.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_ChangesCollecting")] ChangesCollecting = 5,
    [pbr::OriginalName("ReporterTaskType_Aggregating")] Aggregating = 6,
    [pbr::OriginalName("ReporterTaskType_HyperV")] HyperV = 7,
    [pbr::OriginalName("ReporterTaskType_Backup")] Backup = 8,
    /// <summary>
    /// The proto name is lower-case "vCloud" while the C# member is VCloud. JSON text uses the
    /// proto spelling.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_vCloud")] VCloud = 9,
    [pbr::OriginalName("ReporterTaskType_CapacityPlanning")] CapacityPlanning = 10,
    [pbr::OriginalName("ReporterTaskType_AggregateProperties")] AggregateProperties = 11,
    [pbr::OriginalName("ReporterTaskType_BusinessviewData")] BusinessviewData = 12,
    /// <summary>
    /// 13 is skipped between BusinessviewData and LicenseReport. Reusing a skipped number would
    /// make stored or in-flight values of that number read as the new member.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_LicenseReport")] LicenseReport = 14,
    /// <summary>
    /// 16 to 19 are not assigned. The next plain task type may take a free number below 100 or 20
    /// onward.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_DppoRefreshData")] DppoRefreshData = 15,
    /// <summary>
    /// 20 is the last member of the unparametrized range.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_IndexesUpgrade")] IndexesUpgrade = 20,
    // Scheduled tasks - parametrized ones
    [pbr::OriginalName("ReporterTaskType_ScheduleDashboard")] ScheduleDashboard = 100,
    /// <summary>
    /// Scheduled task types start at 100, apart from the plain task numbers. A value of 100 or more
    /// marks a task that carries schedule parameters.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_ScheduleFolder")] ScheduleFolder = 101,
    /// <summary>
    /// Unlisted numbers in this enum still survive a protobuf round trip as a plain integer cast,
    /// and ToString prints the number in that case.
    /// </summary>
    [pbr::OriginalName("ReporterTaskType_ScheduleReporting")] ScheduleReporting = 102,
  }

  /// <summary>
  /// 
  ///Counter display type. It applies  for counters values
  ///(tuples in different Sql data types) and controls how representation of
  ///them will be constructed in the system
  /// </summary>
  public enum RpmCounterDisplayType {
    /// <summary>
    /// Unknown value
    /// </summary>
    [pbr::OriginalName("RpmCounterDisplayType_Unknown")] Unknown = 0,
    /// <summary>
    /// The value will be displayed as hexadecimal number in all places where monitoring system display it
    /// </summary>
    [pbr::OriginalName("RpmCounterDisplayType_Hex")] Hex = 1,
    /// <summary>
    /// The value will be displayed as normal number in all places where monitoring system display it
    /// </summary>
    [pbr::OriginalName("RpmCounterDisplayType_Decimal")] Decimal = 2,
    /// <summary>
    /// The value in bytes will be formated by 1000 (1000 bytes = 1 kb) and dislpayed as custom format number in all places where monitoring system display it
    /// </summary>
    [pbr::OriginalName("RpmCounterDisplayType_Decimal1000")] Decimal1000 = 3,
    /// <summary>
    /// String value. Currently not supported as counter. Do not use it.
    /// </summary>
    [pbr::OriginalName("RpmCounterDisplayType_String")] String = 4,
    /// <summary>
    /// The value will be displayed as integer number in all places where monitoring system display it
    /// </summary>
    [pbr::OriginalName("RpmCounterDisplayType_Integer")] Integer = 5,
  }

  /// <summary>
  /// 
  ///Counter unit suffix
  /// </summary>
  public enum RpmCounterSuffixType {
    /// <summary>
    /// No unit suffix
    /// </summary>
    [pbr::OriginalName("RpmCounterSuffixType_No")] No = 0,
    /// <summary>
    /// Per Second suffix
    /// </summary>
    [pbr::OriginalName("RpmCounterSuffixType_PerSecond")] PerSecond = 1,
    /// <summary>
    /// % suffix
    /// </summary>
    [pbr::OriginalName("RpmCounterSuffixType_Percent")] Percent = 2,
    /// <summary>
    /// Seconds suffix
    /// </summary>
    [pbr::OriginalName("RpmCounterSuffixType_Seconds")] Seconds = 3,
    /// <summary>
    /// No unit suffix and no counter view in charts/dashboards (metadata counter)
    /// </summary>
    [pbr::OriginalName("RpmCounterSuffixType_NoShow")] NoShow = 4,
    /// <summary>
    /// KB suffix
    /// </summary>
    [pbr::OriginalName("RpmCounterSuffixType_KBytes")] Kbytes = 5,
  }

  /// <summary>
  /// Apart from None, each member is a single bit (1, 2, 4, 8, 16, 32), so a field can carry
  /// several of them ORed together. For example, DontValidateKeyUsage | DontValidateSan = 2 | 8 =
  /// 10. The enum has no [Flags] attribute, so a combined value like 10 prints as "10", not as
  /// member names.
  /// </summary>
  public enum ReporterCommCertFlags {
    /// <summary>
    /// 0 means no bit is set and is also what an unset field reads as. Test single bits with a
    /// mask, e.g. (v &amp; DontValidateSan) != 0, because == compares the whole combination.
    /// </summary>
    [pbr::OriginalName("ReporterCommCertFlags_None")] None = 0,
    /// <summary>
    /// Bit 1.
    /// </summary>
    [pbr::OriginalName("ReporterCommCertFlags_DontReCreateCertOnValidation")] DontReCreateCertOnValidation = 1,
    /// <summary>
    /// Bit 2.
    /// </summary>
    [pbr::OriginalName("ReporterCommCertFlags_DontValidateKeyUsage")] DontValidateKeyUsage = 2,
    /// <summary>
    /// Bit 4. It is independent of DontValidateKeyUsage (2), so either one, both or neither may be
    /// set.
    /// </summary>
    [pbr::OriginalName("ReporterCommCertFlags_DontValidateEnhancedKeyUsage")] DontValidateEnhancedKeyUsage = 4,
    /// <summary>
    /// Bit 8.
    /// </summary>
    [pbr::OriginalName("ReporterCommCertFlags_DontValidateSan")] DontValidateSan = 8,
    /// <summary>
    /// Bit 16.
    /// </summary>
    [pbr::OriginalName("ReporterCommCertFlags_DontValidateLifetime")] DontValidateLifetime = 16,
    /// <summary>
    /// Bit 32 is taken by this member. A new flag should use the next free power of two, 64, so
    /// that it does not collide with bits already in use.
    /// </summary>
    [pbr::OriginalName("ReporterCommCertFlags_Reserved1")] Reserved1 = 32,
  }

  /// <summary>
  /// Apart from None, each member is a single bit, so a setting may combine several with OR. For
  /// example, ForceSameSiteLax | DisableSecureFlag = 2 | 8 = 10. There is no [Flags] attribute, so
  /// a combination prints as its number.
  /// </summary>
  public enum ReporterWebApiCookieFlags {
    /// <summary>
    /// 0 is the value of an unset field, meaning no cookie flag is set.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieFlags_None")] None = 0,
    /// <summary>
    /// Bit 1. This and ForceSameSiteLax (bit 2) are separate bits, so both can be present at once
    /// in one value.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieFlags_ForceSameSiteNone")] ForceSameSiteNone = 1,
    /// <summary>
    /// Bit 2.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieFlags_ForceSameSiteLax")] ForceSameSiteLax = 2,
    /// <summary>
    /// Bit 4. The member and proto name are spelled "Disabel", and JSON uses that exact spelling.
    /// Changing the spelling changes the JSON name that peers send and accept.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieFlags_DisabelHttpOnlyFlag")] DisabelHttpOnlyFlag = 4,
    /// <summary>
    /// Bit 8.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieFlags_DisableSecureFlag")] DisableSecureFlag = 8,
    /// <summary>
    /// Bit 16. The next new flag would be 32.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieFlags_DisableCookiePathForNotifications")] DisableCookiePathForNotifications = 16,
  }

  /// <summary>
  /// This is a single choice, not a bit set: 0, 1 and 2 are plain consecutive values and are not
  /// meant to be ORed. An unset field reads as SameSiteNone, because that member is zero.
  /// </summary>
  public enum ReporterWebApiCookieSameSite {
    /// <summary>
    /// This is the zero member, so it is also the default when the field is absent on the wire.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieSameSite_SameSiteNone")] SameSiteNone = 0,
    /// <summary>
    /// Lax has the value 1 here, while ForceSameSiteLax in ReporterWebApiCookieFlags has the value
    /// 2. The numbers of the two enums do not match, so convert between them by member, not by
    /// casting the integer.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieSameSite_SameSiteLax")] SameSiteLax = 1,
    /// <summary>
    /// Strict has no counterpart bit in ReporterWebApiCookieFlags.
    /// </summary>
    [pbr::OriginalName("ReporterWebApiCookieSameSite_SameSiteStrict")] SameSiteStrict = 2,
  }

  /// <summary>
  /// Values rise with severity, from None (0) through Error (3), so a comparison such as "severity
  /// &gt;= Warning" relies on this order. New members must keep the order if such comparisons are
  /// used.
  /// </summary>
  public enum ReporterNotificationSeverity {
    /// <summary>
    /// None is zero, so an unset severity field reads as None.
    /// </summary>
    [pbr::OriginalName("ReporterNotificationSeverity_None")] None = 0,
    /// <summary>
    /// 1 is the lowest real severity.
    /// </summary>
    [pbr::OriginalName("ReporterNotificationSeverity_Information")] Information = 1,
    /// <summary>
    /// Warning sits between Information and Error numerically.
    /// </summary>
    [pbr::OriginalName("ReporterNotificationSeverity_Warning")] Warning = 2,
    /// <summary>
    /// 3 is the highest severity listed. A higher level would need a larger number to keep the
    /// order.
    /// </summary>
    [pbr::OriginalName("ReporterNotificationSeverity_Error")] Error = 3,
  }

  /// <summary>
  ///Breakdown of MaintenanceModeWindowsService.MaintenanceStatus
  /// </summary>
  public enum MaintenanceStatus {
    /// <summary>
    /// Doesn't exist
    /// </summary>
    [pbr::OriginalName("MaintenanceStatus_Unknown")] Unknown = 0,
    /// <summary>
    /// Not in maintenance
    /// </summary>
    [pbr::OriginalName("MaintenanceStatus_Idle")] Idle = 1,
    /// <summary>
    /// In maintenance
    /// </summary>
    [pbr::OriginalName("MaintenanceStatus_Active")] Active = 2,
  }

  /// <summary>
  ///Breakdown of MaintenanceModeWindowsService.MaintenanceScheduleType
  /// </summary>
  public enum MaintenanceScheduleType {
    /// <summary>
    /// Doesn't exist
    /// </summary>
    [pbr::OriginalName("MaintenanceScheduleType_Unknown")] Unknown = 0,
    /// <summary>
    /// Occurs once
    /// </summary>
    [pbr::OriginalName("MaintenanceScheduleType_Once")] Once = 1,
    /// <summary>
    /// Occurs monthly
    /// </summary>
    [pbr::OriginalName("MaintenanceScheduleType_Monthly")] Monthly = 2,
    /// <summary>
    /// Occurs weekly
    /// </summary>
    [pbr::OriginalName("MaintenanceScheduleType_Weekly")] Weekly = 3,
    /// <summary>
    /// Occurs daily
    /// </summary>
    [pbr::OriginalName("MaintenanceScheduleType_Daily")] Daily = 4,
  }

  #endregion

}

#endregion Designer generated code

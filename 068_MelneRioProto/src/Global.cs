#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MelneRio.Proto {

#region Enums

/// <summary>
/// Entity type
/// </summary>
public enum EntityType {
  /// <summary>
  /// NOT IMPLEMENTED (or invalid type)
  /// </summary>
  [pbr::OriginalName("EntityType_Unknown")] Unknown = 0,
  /// <summary>
  /// caldeRex: ESX host
  /// </summary>
  [pbr::OriginalName("EntityType_VwEsx")] VwEsx = 1,
  /// <summary>
  /// caldeRex: resource pool
  /// </summary>
  [pbr::OriginalName("EntityType_VwResourcePool")] VwResourcePool = 2,
  /// <summary>
  /// caldeRex: vCenter Server
  /// </summary>
  [pbr::OriginalName("EntityType_VwVCenter")] VwVcenter = 3,
  /// <summary>
  /// caldeRex: virtual machine
  /// </summary>
  [pbr::OriginalName("EntityType_VwVm")] VwVm = 4,
  /// <summary>
  /// caldeRex: cluster
  /// </summary>
  [pbr::OriginalName("EntityType_VwCluster")] VwCluster = 5,
  /// <summary>
  /// caldeRex: datacenter
  /// </summary>
  [pbr::OriginalName("EntityType_VwDatacenter")] VwDatacenter = 6,
  /// <summary>
  /// caldeRex: folder (generic)
  /// </summary>
  [pbr::OriginalName("EntityType_VwFolder")] VwFolder = 7,
  /// <summary>
  /// caldeRex: computing resource
  /// </summary>
  [pbr::OriginalName("EntityType_VwComputeResource")] VwComputeResource = 8,
  /// <summary>
  /// caldeRex: datastore
  /// </summary>
  [pbr::OriginalName("EntityType_VwDatastore")] VwDatastore = 9,
  /// <summary>
  /// caldeRex: datastore (storage) folder
  /// </summary>
  [pbr::OriginalName("EntityType_VwDatastoreFolder")] VwDatastoreFolder = 10,
  /// <summary>
  /// caldeRex: virtual appliance
  /// </summary>
  [pbr::OriginalName("EntityType_VwVirtualApp")] VwVirtualApp = 11,
  /// <summary>
  /// caldeRex: network
  /// </summary>
  [pbr::OriginalName("EntityType_VwNetwork")] VwNetwork = 12,
  /// <summary>
  /// caldeRex: opaque network
  /// </summary>
  [pbr::OriginalName("EntityType_VwOpaqueNetwork")] VwOpaqueNetwork = 13,
  /// <summary>
  /// caldeRex: distributed virtual port group
  /// </summary>
  [pbr::OriginalName("EntityType_VwDistributedVirtualPortGroup")] VwDistributedVirtualPortGroup = 14,
  /// <summary>
  /// caldeRex: distributed virtual switch
  /// </summary>
  [pbr::OriginalName("EntityType_VwDistributedVirtualSwitch")] VwDistributedVirtualSwitch = 15,
  /// <summary>
  /// caldeRex: host port group
  /// </summary>
  [pbr::OriginalName("EntityType_VwHostPortGroup")] VwHostPortGroup = 16,
  /// <summary>
  /// Hyer-V: Hyper-V Host
  /// </summary>
  [pbr::OriginalName("EntityType_HvHost")] HvHost = 19,
  /// <summary>
  /// Hyer-V: Virtual Machine
  /// </summary>
  [pbr::OriginalName("EntityType_HvVm")] HvVm = 20,
  /// <summary>
  /// Hyer-V: Failover cluster
  /// </summary>
  [pbr::OriginalName("EntityType_HvCluster")] HvCluster = 21,
  /// <summary>
  /// Hyer-V: Stand-alone host group
  /// </summary>
  [pbr::OriginalName("EntityType_HvHostGroup")] HvHostGroup = 22,
  /// <summary>
  /// Hyer-V: SCVMM server
  /// </summary>
  [pbr::OriginalName("EntityType_HvScvmmServer")] HvScvmmServer = 23,
  /// <summary>
  /// Backup viers: VM folder
  /// </summary>
  [pbr::OriginalName("EntityType_BvVmFolder")] BvVmFolder = 24,
  /// <summary>
  /// Backup viers: ESX host folder
  /// </summary>
  [pbr::OriginalName("EntityType_BvHostFolder")] BvHostFolder = 25,
  /// <summary>
  /// Backup viers: datastore folder
  /// </summary>
  [pbr::OriginalName("EntityType_BvDatastoreFolder")] BvDatastoreFolder = 26,
  /// <summary>
  /// Backup viers: cluster folder
  /// </summary>
  [pbr::OriginalName("EntityType_BvClusterFolder")] BvClusterFolder = 27,
  /// <summary>
  /// Backup viers: VM category
  /// </summary>
  [pbr::OriginalName("EntityType_BvVmCategory")] BvVmCategory = 28,
  /// <summary>
  /// Backup viers: ESX host category
  /// </summary>
  [pbr::OriginalName("EntityType_BvHostCategory")] BvHostCategory = 29,
  /// <summary>
  /// Backup viers: datastore category
  /// </summary>
  [pbr::OriginalName("EntityType_BvDatastoreCategory")] BvDatastoreCategory = 30,
  /// <summary>
  /// Backup viers: cluster category
  /// </summary>
  [pbr::OriginalName("EntityType_BvClusterCategory")] BvClusterCategory = 31,
  /// <summary>
  /// Backup viers: VM group
  /// </summary>
  [pbr::OriginalName("EntityType_BvVmGroup")] BvVmGroup = 32,
  /// <summary>
  /// Backup viers: ESX host group
  /// </summary>
  [pbr::OriginalName("EntityType_BvHostGroup")] BvHostGroup = 33,
  /// <summary>
  /// Backup viers: datastore group
  /// </summary>
  [pbr::OriginalName("EntityType_BvDatastoreGroup")] BvDatastoreGroup = 34,
  /// <summary>
  /// Backup viers: cluster group
  /// </summary>
  [pbr::OriginalName("EntityType_BvClusterGroup")] BvClusterGroup = 35,
  /// <summary>
  /// caldeRex: datastore cluster
  /// </summary>
  [pbr::OriginalName("EntityType_VwDatastoreCluster")] VwDatastoreCluster = 36,
  /// <summary>
  /// Hyper-V: library datastore folder
  /// </summary>
  [pbr::OriginalName("EntityType_HvDatastoreFolder")] HvDatastoreFolder = 37,
  /// <summary>
  /// Hyper-V: physical datastore
  /// </summary>
  [pbr::OriginalName("EntityType_HvPhysicalDisk")] HvPhysicalDisk = 38,
  /// <summary>
  /// Hyper-V: CSV volume
  /// </summary>
  [pbr::OriginalName("EntityType_HvCsvDisk")] HvCsvDisk = 39,
  /// <summary>
  /// Hyper-V: cluster resource folder
  /// </summary>
  [pbr::OriginalName("EntityType_HvClusterResourceFolder")] HvClusterResourceFolder = 40,
  /// <summary>
  /// Hyper-V: CSV volume folder
  /// </summary>
  [pbr::OriginalName("EntityType_HvCsvFolder")] HvCsvFolder = 41,
  /// <summary>
  /// Backup viers: vic super-group
  /// </summary>
  [pbr::OriginalName("EntityType_BvVwVmSuperGroup")] BvVwVmSuperGroup = 42,
  /// <summary>
  /// Backup viers: vic super-group
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvVmSuperGroup")] BvHvVmSuperGroup = 43,
  /// <summary>
  /// Backup viers: vic super-group
  /// </summary>
  [pbr::OriginalName("EntityType_BvVwHostSuperGroup")] BvVwHostSuperGroup = 44,
  /// <summary>
  /// Backup viers: vic super-group
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvHostSuperGroup")] BvHvHostSuperGroup = 45,
  /// <summary>
  /// Backup viers: vic super-category
  /// </summary>
  [pbr::OriginalName("EntityType_BvVwDsSuperGroup")] BvVwDsSuperGroup = 46,
  /// <summary>
  /// Backup viers: vic super-category
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvDsSuperGroup")] BvHvDsSuperGroup = 47,
  /// <summary>
  /// Backup viers: vic super-category
  /// </summary>
  [pbr::OriginalName("EntityType_BvVwClSuperGroup")] BvVwClSuperGroup = 48,
  /// <summary>
  /// Backup viers: vic super-category
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvClSuperGroup")] BvHvClSuperGroup = 49,
  /// <summary>
  /// Backup viers: hv vm category
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvVmCategory")] BvHvVmCategory = 50,
  /// <summary>
  /// Backup viers: hv host category
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvHostCategory")] BvHvHostCategory = 51,
  /// <summary>
  /// Backup viers: hv datastore category
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvDatastoreCategory")] BvHvDatastoreCategory = 52,
  /// <summary>
  /// Backup viers: hv cluster category
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvClusterCategory")] BvHvClusterCategory = 53,
  /// <summary>
  /// Backup viers: hv vm group
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvVmGroup")] BvHvVmGroup = 54,
  /// <summary>
  /// Backup viers: hv host group
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvHostGroup")] BvHvHostGroup = 55,
  /// <summary>
  /// Backup viers: hv datastore group
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvDatastoreGroup")] BvHvDatastoreGroup = 56,
  /// <summary>
  /// Backup viers: hv cluster group
  /// </summary>
  [pbr::OriginalName("EntityType_BvHvClusterGroup")] BvHvClusterGroup = 57,
  /// <summary>
  /// Hyper-V: Scale-out File Server Cluster datastore
  /// </summary>
  [pbr::OriginalName("EntityType_HvCsv2Disk")] HvCsv2Disk = 58,
  /// <summary>
  /// Hyper-V: Scale-out File Server Cluster datastore folder
  /// </summary>
  [pbr::OriginalName("EntityType_HvCsv2Folder")] HvCsv2Folder = 59,
  /// <summary>
  /// Hyper-V: File share datastore
  /// </summary>
  [pbr::OriginalName("EntityType_HvShare")] HvShare = 60,
  /// <summary>
  /// Hyper-V: File share datastore host
  /// </summary>
  [pbr::OriginalName("EntityType_HvShareHost")] HvShareHost = 61,
  /// <summary>
  /// Hyper-V: File share datastore share folder
  /// </summary>
  [pbr::OriginalName("EntityType_HvShareFolder")] HvShareFolder = 62,
  /// <summary>
  /// Hyper-V virtual switch
  /// </summary>
  [pbr::OriginalName("EntityType_HvVirtualSwitch")] HvVirtualSwitch = 63,
  /// <summary>
  /// B&R: Enterprise Manager
  /// </summary>
  [pbr::OriginalName("EntityType_BpEnterpriseManager")] BpEnterpriseManager = 70,
  /// <summary>
  /// B&R: backup server
  /// </summary>
  [pbr::OriginalName("EntityType_BpBackupServer")] BpBackupServer = 71,
  /// <summary>
  /// B&R: backup repository
  /// </summary>
  [pbr::OriginalName("EntityType_BpRepository")] BpRepository = 72,
  /// <summary>
  /// B&R: backup repositories folder
  /// </summary>
  [pbr::OriginalName("EntityType_BpRepositoryFolder")] BpRepositoryFolder = 73,
  /// <summary>
  /// B&R: backup proxy
  /// </summary>
  [pbr::OriginalName("EntityType_BpProxy")] BpProxy = 74,
  /// <summary>
  /// B&R: backup proxies folder
  /// </summary>
  [pbr::OriginalName("EntityType_BpProxyFolder")] BpProxyFolder = 75,
  /// <summary>
  /// B&R: WAN accelerator
  /// </summary>
  [pbr::OriginalName("EntityType_BpWanAccelerator")] BpWanAccelerator = 78,
  /// <summary>
  /// B&R: WAN accelerator folder
  /// </summary>
  [pbr::OriginalName("EntityType_BpWanAcceleratorFolder")] BpWanAcceleratorFolder = 79,
  /// <summary>
  /// B&R: tape proxy
  /// </summary>
  [pbr::OriginalName("EntityType_BpTapeProxy")] BpTapeProxy = 80,
  /// <summary>
  /// B&R: tape proxy folder
  /// </summary>
  [pbr::OriginalName("EntityType_BpTapeProxyFolder")] BpTapeProxyFolder = 81,
  /// <summary>
  /// B&R: cloud tenant
  /// </summary>
  [pbr::OriginalName("EntityType_BpCloudTenant")] BpCloudTenant = 82,
  /// <summary>
  /// B&R: tenant repository
  /// </summary>
  [pbr::OriginalName("EntityType_BpTenantRepository")] BpTenantRepository = 83,
  /// <summary>
  /// B&R: Cloud Connect gateway
  /// </summary>
  [pbr::OriginalName("EntityType_BpCloudGateway")] BpCloudGateway = 84,
  /// <summary>
  /// B&R: cloud tenants folder
  /// </summary>
  [pbr::OriginalName("EntityType_BpTenantRepositoryFolder")] BpTenantRepositoryFolder = 85,
  /// <summary>
  /// B&R: cloud gateways folder
  /// </summary>
  [pbr::OriginalName("EntityType_BpCloudGatewayFolder")] BpCloudGatewayFolder = 86,
  /// <summary>
  /// B&R: agent
  /// </summary>
  [pbr::OriginalName("EntityType_BpAgent")] BpAgent = 87,
  /// <summary>
  /// B&R: agent folder
  /// </summary>
  [pbr::OriginalName("EntityType_BvBpAgentFolder")] BvBpAgentFolder = 88,
  /// <summary>
  /// B&R: agent category
  /// </summary>
  [pbr::OriginalName("EntityType_BvBpAgentCategory")] BvBpAgentCategory = 89,
  /// <summary>
  /// B&R: agent group
  /// </summary>
  [pbr::OriginalName("EntityType_BvBpAgentGroup")] BvBpAgentGroup = 90,
  /// <summary>
  /// VCD: vCloud Director server
  /// </summary>
  [pbr::OriginalName("EntityType_VcdVcloudDirector")] VcdVcloudDirector = 100,
  /// <summary>
  /// VCD: organization
  /// </summary>
  [pbr::OriginalName("EntityType_VcdOrganization")] VcdOrganization = 101,
  /// <summary>
  /// VCD: organization VDC
  /// </summary>
  [pbr::OriginalName("EntityType_VcdOrganizationVdc")] VcdOrganizationVdc = 102,
  /// <summary>
  /// VCD: vApp
  /// </summary>
  [pbr::OriginalName("EntityType_VcdVapp")] VcdVapp = 103,
  /// <summary>
  /// VCD: provider VDC
  /// </summary>
  [pbr::OriginalName("EntityType_VcdProviderVdc")] VcdProviderVdc = 105,
  /// <summary>
  /// Vcd: ProviderVDC folder
  /// </summary>
  [pbr::OriginalName("EntityType_VcdProviderVdcFolder")] VcdProviderVdcFolder = 106,
  /// <summary>
  /// Vcd: organization folder
  /// </summary>
  [pbr::OriginalName("EntityType_VcdOrganizationFolder")] VcdOrganizationFolder = 107,
  /// <summary>
  /// VBM: Cyleno Backup Manager
  /// </summary>
  [pbr::OriginalName("EntityType_VbmServer")] VbmServer = 108,
  /// <summary>
  /// VBM: VBM proxy
  /// </summary>
  [pbr::OriginalName("EntityType_VbmProxy")] VbmProxy = 109,
  /// <summary>
  /// VBM: VBM repository
  /// </summary>
  [pbr::OriginalName("EntityType_VbmRepository")] VbmRepository = 110,
  /// <summary>
  /// VBM: VBM Cloud storage
  /// </summary>
  [pbr::OriginalName("EntityType_VbmObjectStorageRepository")] VbmObjectStorageRepository = 111,
  /// <summary>
  /// Vbm: proxy folder
  /// </summary>
  [pbr::OriginalName("EntityType_VbmProxyFolder")] VbmProxyFolder = 112,
  /// <summary>
  /// Vbm: repository folder
  /// </summary>
  [pbr::OriginalName("EntityType_VbmRepositoryFolder")] VbmRepositoryFolder = 113,
  /// <summary>
  /// Vbm: Cloud storage folder
  /// </summary>
  [pbr::OriginalName("EntityType_VbmObjectStorageRepositoryFolder")] VbmObjectStorageRepositoryFolder = 114,
  /// <summary>
  /// Backup viers: EP plugin folder
  /// </summary>
  [pbr::OriginalName("EntityType_BvBpEpPluginFolder")] BvBpEpPluginFolder = 115,
  /// <summary>
  /// Backup viers: EP plugin category
  /// </summary>
  [pbr::OriginalName("EntityType_BvBpEpPluginCategory")] BvBpEpPluginCategory = 116,
  /// <summary>
  /// Backup viers: EP plugin group
  /// </summary>
  [pbr::OriginalName("EntityType_BvBpEpPluginGroup")] BvBpEpPluginGroup = 117,
  /// <summary>
  /// VBM: Cloud Connect proxy
  /// </summary>
  [pbr::OriginalName("EntityType_VbmProxyPool")] VbmProxyPool = 118,
  /// <summary>
  /// B&R: archive repository
  /// </summary>
  [pbr::OriginalName("EntityType_BpArchiveRepository")] BpArchiveRepository = 200,
  /// <summary>
  /// B&R: external repository
  /// </summary>
  [pbr::OriginalName("EntityType_BpExternalRepository")] BpExternalRepository = 201,
  /// <summary>
  /// B&R: cloud repository gateway
  /// </summary>
  [pbr::OriginalName("EntityType_BpCloudGatewayPool")] BpCloudGatewayPool = 202,
  /// <summary>
  /// B&R: Proxies folder: VM
  /// </summary>
  [pbr::OriginalName("EntityType_BpProxyVmFolder")] BpProxyVmFolder = 203,
  /// <summary>
  /// B&R: Proxies folder: FILE
  /// </summary>
  [pbr::OriginalName("EntityType_BpProxyFileFolder")] BpProxyFileFolder = 204,
  /// <summary>
  /// B&R: Proxies folder: CDP
  /// </summary>
  [pbr::OriginalName("EntityType_BpProxyCdpFolder")] BpProxyCdpFolder = 205,
  /// <summary>
  /// B&R: agentless plug-in
  /// </summary>
  [pbr::OriginalName("EntityType_BpEpPlugin")] BpEpPlugin = 206,
  /// <summary>
  /// VBM: virtual node
  /// </summary>
  [pbr::OriginalName("EntityType_VbmRootNode")] VbmRootNode = 32763,
  /// <summary>
  /// VCD: virtual node
  /// </summary>
  [pbr::OriginalName("EntityType_VcdRootNode")] VcdRootNode = 32764,
  /// <summary>
  /// B&R: virtual node
  /// </summary>
  [pbr::OriginalName("EntityType_BpRootNode")] BpRootNode = 32765,
  /// <summary>
  /// Backup viers: virtual node
  /// </summary>
  [pbr::OriginalName("EntityType_BvRootNode")] BvRootNode = 32766,
  /// <summary>
  /// VI.core: virtual node
  /// </summary>
  [pbr::OriginalName("EntityType_ViRootNode")] ViRootNode = 32767,
}

/// <summary>
/// Core API error codes; might be converted to UI ref at communicator level
/// </summary>
public enum ErrorCode {
  /// <summary>
  /// Zero is the only success code, and it is also the value a proto3 reader yields when the field
  /// is absent, so a reply that never set the field reads as success.
  /// </summary>
  [pbr::OriginalName("ErrorCode_None")] None = 0,
  /// <summary>
  /// Every other member is negative, so a sign test (value &lt; 0) tells failure from success for
  /// any code here, including ones added later below zero.
  /// </summary>
  [pbr::OriginalName("ErrorCode_NotImplemented")] NotImplemented = -2147467263,
  [pbr::OriginalName("ErrorCode_Fail")] Fail = -2147467259,
  /// <summary>
  /// These values are kept exactly as the service sends them; renumbering any member breaks
  /// decoding of replies from a service built against the old numbers.
  /// </summary>
  [pbr::OriginalName("ErrorCode_Unexpected")] Unexpected = -2147418113,
  [pbr::OriginalName("ErrorCode_NotFound")] NotFound = -2147023728,
  [pbr::OriginalName("ErrorCode_Timeout")] Timeout = -2147467234,
  [pbr::OriginalName("ErrorCode_FileNotFound")] FileNotFound = -2147024894,
  [pbr::OriginalName("ErrorCode_InvalidOperation")] InvalidOperation = -2147020579,
  [pbr::OriginalName("ErrorCode_InvalidArgument")] InvalidArgument = -2147024809,
  [pbr::OriginalName("ErrorCode_AccessDenied")] AccessDenied = -2147024891,
  [pbr::OriginalName("ErrorCode_NotSupported")] NotSupported = -2147024846,
  [pbr::OriginalName("ErrorCode_DatabaseFailure")] DatabaseFailure = -2147020583,
  [pbr::OriginalName("ErrorCode_TimeSkew")] TimeSkew = -2146893020,
  [pbr::OriginalName("ErrorCode_OperationCancelled")] OperationCancelled = -2147023673,
  [pbr::OriginalName("ErrorCode_ConnectionRefused")] ConnectionRefused = -2147014835,
  [pbr::OriginalName("ErrorCode_ConnectionTimedOut")] ConnectionTimedOut = -2147014836,
  /// <summary>
  /// The product-specific codes run as a consecutive block, one apart, from -2137260031 up to
  /// -2137260022; a new code in this block would take the next free value, -2137260021.
  /// </summary>
  [pbr::OriginalName("ErrorCode_InsufficientLicense")] InsufficientLicense = -2137260031,
  [pbr::OriginalName("ErrorCode_RequestCommFailure")] RequestCommFailure = -2137260030,
  [pbr::OriginalName("ErrorCode_RequestTimeout")] RequestTimeout = -2137260029,
  [pbr::OriginalName("ErrorCode_TreeLoadFailed")] TreeLoadFailed = -2137260028,
  [pbr::OriginalName("ErrorCode_NoDataAvailable")] NoDataAvailable = -2137260027,
  [pbr::OriginalName("ErrorCode_HostAlreadyRegistered")] HostAlreadyRegistered = -2137260026,
  [pbr::OriginalName("ErrorCode_InsufficientCeLicense")] InsufficientCeLicense = -2137260025,
  [pbr::OriginalName("ErrorCode_InsufficientLoganLicense")] InsufficientLoganLicense = -2137260024,
  /// <summary>
  /// Neighbouring members of this block differ by one, so a new code placed between existing ones
  /// cannot take a free value without renumbering members already on the wire.
  /// </summary>
  [pbr::OriginalName("ErrorCode_UnprocessableContent")] UnprocessableContent = -2137260023,
  [pbr::OriginalName("ErrorCode_AgentInstallNotPermitted")] AgentInstallNotPermitted = -2137260022,
}

/// <summary>
/// Info is 0 because proto3 requires the first enum member to be zero, so an absent category
/// decodes as Info, not as Unknown.
/// </summary>
public enum EventCategory {
  [pbr::OriginalName("EventCategory_Info")] Info = 0,
  /// <summary>
  /// Unknown sits below zero, so it is only ever seen when a sender sets it explicitly; an ordering
  /// test such as "category &gt;= Warning" still works because Warning, Error and User are 1, 2 and
  /// 3.
  /// </summary>
  [pbr::OriginalName("EventCategory_Unknown")] Unknown = -1,
  [pbr::OriginalName("EventCategory_Warning")] Warning = 1,
  [pbr::OriginalName("EventCategory_Error")] Error = 2,
  /// <summary>
  /// User ranks above Error numerically, so a severity filter of the form "value &gt;= Error" also
  /// admits User events.
  /// </summary>
  [pbr::OriginalName("EventCategory_User")] User = 3,
}

/// <summary>
/// Unknown at zero is what an unset status decodes to, so a task event that omits its status reads
/// as neither Started nor Finished.
/// </summary>
public enum EventWithTaskStatus {
  [pbr::OriginalName("EventWithTaskStatus_Unknown")] Unknown = 0,
  [pbr::OriginalName("EventWithTaskStatus_Started")] Started = 1,
  [pbr::OriginalName("EventWithTaskStatus_Finished")] Finished = 2,
}

/// <summary>
/// For this enum and the state enums that follow, Unknown is zero so that a host or item that never
/// reported the field is not mistaken for a real state.
/// </summary>
public enum HvClusterReserveState {
  [pbr::OriginalName("HvClusterReserveState_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvClusterReserveState_Ok")] Ok = 1,
  [pbr::OriginalName("HvClusterReserveState_Overcommitted")] Overcommitted = 2,
}

public enum HvConnectionState {
  [pbr::OriginalName("HvConnectionState_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvConnectionState_Connected")] Connected = 1,
  [pbr::OriginalName("HvConnectionState_NotResponding")] NotResponding = 2,
}

public enum HvCsvState {
  [pbr::OriginalName("HvCsvState_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvCsvState_Offline")] Offline = 1,
  [pbr::OriginalName("HvCsvState_Online")] Online = 2,
}

/// <summary>
/// Standby is a separate member from PoweredOff, so code that checks only for PoweredOn treats
/// Standby the same as off.
/// </summary>
public enum HvHostPowerState {
  [pbr::OriginalName("HvHostPowerState_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvHostPowerState_PoweredOn")] PoweredOn = 1,
  [pbr::OriginalName("HvHostPowerState_PoweredOff")] PoweredOff = 2,
  [pbr::OriginalName("HvHostPowerState_Standby")] Standby = 3,
}

/// <summary>
/// These members and the load states below are separate fields; a service may be Loaded yet Failed,
/// so each has to be checked on its own.
/// </summary>
public enum HvServiceActiveState {
  [pbr::OriginalName("HvServiceActiveState_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvServiceActiveState_Active")] Active = 1,
  [pbr::OriginalName("HvServiceActiveState_Inactive")] Inactive = 2,
  [pbr::OriginalName("HvServiceActiveState_Failed")] Failed = 3,
  [pbr::OriginalName("HvServiceActiveState_Reloading")] Reloading = 4,
  [pbr::OriginalName("HvServiceActiveState_Activating")] Activating = 5,
  [pbr::OriginalName("HvServiceActiveState_Deactivating")] Deactivating = 6,
}

public enum HvServiceErrorControl {
  [pbr::OriginalName("HvServiceErrorControl_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvServiceErrorControl_Ignore")] Ignore = 1,
  [pbr::OriginalName("HvServiceErrorControl_Normal")] Normal = 2,
  [pbr::OriginalName("HvServiceErrorControl_Severe")] Severe = 3,
  [pbr::OriginalName("HvServiceErrorControl_Critical")] Critical = 4,
}

public enum HvServiceLoadState {
  [pbr::OriginalName("HvServiceLoadState_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvServiceLoadState_Loaded")] Loaded = 1,
  [pbr::OriginalName("HvServiceLoadState_NotFound")] NotFound = 2,
  [pbr::OriginalName("HvServiceLoadState_Stub")] Stub = 3,
  [pbr::OriginalName("HvServiceLoadState_Error")] Error = 4,
  [pbr::OriginalName("HvServiceLoadState_Merged")] Merged = 5,
  [pbr::OriginalName("HvServiceLoadState_Masked")] Masked = 6,
}

public enum HvServiceStartMode {
  [pbr::OriginalName("HvServiceStartMode_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvServiceStartMode_Boot")] Boot = 1,
  [pbr::OriginalName("HvServiceStartMode_System")] System = 2,
  [pbr::OriginalName("HvServiceStartMode_Auto")] Auto = 3,
  [pbr::OriginalName("HvServiceStartMode_Manual")] Manual = 4,
  [pbr::OriginalName("HvServiceStartMode_Disabled")] Disabled = 5,
}

/// <summary>
/// Stopped, Exited, Dead and Failed are each separate non-running values, so a check for a stopped
/// service has to test each of them, or test "not Running".
/// </summary>
public enum HvServiceState {
  [pbr::OriginalName("HvServiceState_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvServiceState_Stopped")] Stopped = 1,
  [pbr::OriginalName("HvServiceState_StartPending")] StartPending = 2,
  [pbr::OriginalName("HvServiceState_StopPending")] StopPending = 3,
  [pbr::OriginalName("HvServiceState_Running")] Running = 4,
  [pbr::OriginalName("HvServiceState_ContinuePending")] ContinuePending = 5,
  [pbr::OriginalName("HvServiceState_PausePending")] PausePending = 6,
  [pbr::OriginalName("HvServiceState_Paused")] Paused = 7,
  [pbr::OriginalName("HvServiceState_Exited")] Exited = 8,
  [pbr::OriginalName("HvServiceState_Dead")] Dead = 9,
  [pbr::OriginalName("HvServiceState_Failed")] Failed = 10,
}

/// <summary>
/// The numbers here are this protocol's own compact codes, one apart from 1 to 7; they are not bit
/// flags and cannot be combined with bitwise OR.
/// </summary>
public enum HvServiceType {
  [pbr::OriginalName("HvServiceType_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvServiceType_KernelDriver")] KernelDriver = 1,
  [pbr::OriginalName("HvServiceType_FileSystemDriver")] FileSystemDriver = 2,
  [pbr::OriginalName("HvServiceType_Adapter")] Adapter = 3,
  [pbr::OriginalName("HvServiceType_RecognizerDriver")] RecognizerDriver = 4,
  [pbr::OriginalName("HvServiceType_OwnProcess")] OwnProcess = 5,
  [pbr::OriginalName("HvServiceType_ShareProcess")] ShareProcess = 6,
  [pbr::OriginalName("HvServiceType_InteractiveProcess")] InteractiveProcess = 7,
}

/// <summary>
/// Value 1 is unused, so Vhd is 2; a reader that receives 1 keeps it as an undefined enum number,
/// not as any named format, and a new format must not reuse 1 unless every sender agrees.
/// </summary>
public enum HvVhdFormat {
  [pbr::OriginalName("HvVhdFormat_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvVhdFormat_Vhd")] Vhd = 2,
  [pbr::OriginalName("HvVhdFormat_Vhdx")] Vhdx = 3,
  /// <summary>
  /// Vhds is a separate member, so code that accepts only Vhd and Vhdx will reject it.
  /// </summary>
  [pbr::OriginalName("HvVhdFormat_Vhds")] Vhds = 4,
}

/// <summary>
/// Enabled stands for running and Disabled for off; the transitional members from Starting to
/// Resuming (5 to 10) are in-between states and must not be treated as either.
/// </summary>
public enum HvVmPowerState {
  [pbr::OriginalName("HvVmPowerState_Unknown")] Unknown = 0,
  [pbr::OriginalName("HvVmPowerState_Enabled")] Enabled = 1,
  [pbr::OriginalName("HvVmPowerState_Disabled")] Disabled = 2,
  [pbr::OriginalName("HvVmPowerState_Paused")] Paused = 3,
  [pbr::OriginalName("HvVmPowerState_Suspended")] Suspended = 4,
  [pbr::OriginalName("HvVmPowerState_Starting")] Starting = 5,
  [pbr::OriginalName("HvVmPowerState_Snapshotting")] Snapshotting = 6,
  [pbr::OriginalName("HvVmPowerState_Saving")] Saving = 7,
  [pbr::OriginalName("HvVmPowerState_Stopping")] Stopping = 8,
  [pbr::OriginalName("HvVmPowerState_Pausing")] Pausing = 9,
  [pbr::OriginalName("HvVmPowerState_Resuming")] Resuming = 10,
}

/// <summary>
/// No is zero, so a reply that omits this field decodes as "no licensing" rather than Unknown,
/// which only arrives when set explicitly as -1.
/// </summary>
public enum LicenseBehaviour {
  [pbr::OriginalName("LicenseBehaviour_No")] No = 0,
  [pbr::OriginalName("LicenseBehaviour_Unknown")] Unknown = -1,
  /// <summary>
  /// All, VmsOnly and NonVmsOnly are exclusive choices, not flags; VmsOnly and NonVmsOnly together
  /// are not the same as All in this encoding.
  /// </summary>
  [pbr::OriginalName("LicenseBehaviour_All")] All = 1,
  [pbr::OriginalName("LicenseBehaviour_VmsOnly")] VmsOnly = 2,
  /// <summary>
  /// New behaviours must take fresh positive numbers; reusing -1 or 0 would collide with Unknown or
  /// the unset default.
  /// </summary>
  [pbr::OriginalName("LicenseBehaviour_NonVmsOnly")] NonVmsOnly = 3,
}

#endregion Enums

}

#endregion Designer generated code

/*
 * Holds shared types for extension modules. InstallInfo groups three install settings, and
 * ExtensionModule is a base class whose row data subclasses re-expose under their own names.
 * MonitorLinkEntry pairs an object type with a report parameter URL.
 */
using DBReporter.DataObjects;

namespace DBReporter.Extension_Module
{
    /// <summary>
    /// Plain value type: copies are independent, so setting a property on a copy leaves the
    /// original unchanged.
    /// </summary>
    public struct InstallInfo
    {
        public ExtensionModuleType StpType { get; set; }

        public string FsPattern { get; set; }

        public string LmPrefix { get; set; }
    }

    public class ExtensionModule
    {
        /// <summary>
        /// Public alias over the protected ExtensionModuleData. Both names read and write one
        /// property, so WidgetPackData and ReportPack in subclasses return this same row too.
        /// </summary>
        public ExtensionModuleRow ExtensionModuleRow
        {
            get { return ExtensionModuleData; }
            set { ExtensionModuleData = value; }
        }

        /// <summary>
        /// Starts as a new empty row, so the getter returns non-null until someone assigns null.
        /// </summary>
        protected ExtensionModuleRow ExtensionModuleData { get; set; } = new ExtensionModuleRow();

        public string Signature { get; set; }

        public bool SidVisibility { get; set; }

        public bool Module { get; set; }
    }

    public class MonitorLinkEntry
    {
        /// <summary>
        /// Values are explicit and leave gaps (12 to 18, 63 to 69, 87 to 99, 104). A member added
        /// without a number takes its predecessor's value plus one; e.g. an unnumbered member
        /// placed after ntVirtualApp would get 12.
        /// </summary>
        public enum MonitorObjectType
        {
            ntUnknown = 0,
            ntHost = 1,
            ntRPool = 2,
            // ReSharper disable once InconsistentNaming
            ntVCenter = 3,
            ntVM = 4,
            ntCluster = 5,
            ntDatacenter = 6,
            ntFolder = 7,
            ntComputeResource = 8,
            ntDatastore = 9,
            ntDatastoreFolder = 10,
            ntVirtualApp = 11,
            ntHvHost = 19,
            ntHvVirtualMachine = 20,
            ntHvCluster = 21,
            ntHvHostGroup = 22,
            // ReSharper disable once InconsistentNaming
            ntHvScvmmServer = 23,
            ntBvVmFolder = 24,
            ntBvHostFolder = 25,
            ntBvDatastoreFolder = 26,
            ntBvClusterFolder = 27,
            ntBvVmCategory = 28,
            ntBvHostCategory = 29,
            ntBvDatastoreCategory = 30,
            ntBvClusterCategory = 31,
            ntBvVmGroup = 32,
            ntBvHostGroup = 33,
            ntBvDatastoreGroup = 34,
            ntBvClusterGroup = 35,
            ntDatastoreCluster = 36,
            ntHvDatastoreFolder = 37,
            ntHvPhysicalDisk = 38,
            ntHvCsvDisk = 39,
            ntHvClusterResourceFolder = 40,
            ntHvCsvFolder = 41,
            ntBvVwVmSuperGroup = 42,
            ntBvHvVmSuperGroup = 43,
            ntBvVwHostSuperGroup = 44,
            ntBvHvHostSuperGroup = 45,
            ntBvVwDsSuperGroup = 46,
            ntBvHvDsSuperGroup = 47,
            ntBvVwClSuperGroup = 48,
            ntBvHvClSuperGroup = 49,
            ntBvHvVmCategory = 50,
            ntBvHvHostCategory = 51,
            ntBvHvDatastoreCategory = 52,
            ntBvHvClusterCategory = 53,
            ntBvHvVmGroup = 54,
            ntBvHvHostGroup = 55,
            ntBvHvDatastoreGroup = 56,
            ntBvHvClusterGroup = 57,
            ntHvCsv2Disk = 58,
            ntHvCsv2Folder = 59,
            // ReSharper disable once InconsistentNaming
            ntHvShare = 60,
            // ReSharper disable once InconsistentNaming
            ntHvShareHost = 61,
            // ReSharper disable once InconsistentNaming
            ntHvShareFolder = 62,
            ntBpEnterpriseManager = 70,
            ntBpBackupServer = 71,
            ntBpRepository = 72,
            ntBpRepositoryFolder = 73,
            ntBpProxy = 74,
            ntBpProxyFolder = 75,
            ntBpJob = 76,
            ntBpBackup = 77,
            ntBpWanAccelerator = 78,
            ntBpWanAcceleratorFolder = 79,
            ntBpTapeProxy = 80,
            ntBpTapeProxyFolder = 81,
            ntBpCloudTenant = 82,
            ntBpTenantRepository = 83,
            ntBpCloudGateway = 84,
            ntBpTenantRepositoryFolder = 85,
            ntBpCloudGatewayFolder = 86,
            ntVcdVcloudDirector = 100,
            ntVcdOrganization = 101,
            ntVcdOrganizationVdc = 102,
            ntVcdVapp = 103,
            ntVcdProviderVdc = 105,
            ntVcdProviderVdcFolder = 106,
            ntVcdOrganizationFolder   = 107,
            /// <summary>
            /// The four root-node values sit apart at 32764 to 32767, the top of the 16-bit signed
            /// range.
            /// </summary>
            ntVcdRootNode = 32764,
            ntBpRootNode = 32765,
            ntBVRootNode = 32766,
            ntRootNode = 32767,
        }

        // ReSharper disable once MemberCanBePrivate.Global
        public MonitorObjectType ObjectType;

        /// <summary>
        /// Starts empty rather than null, while ObjectType above defaults to ntUnknown, the enum's
        /// zero value.
        /// </summary>
        public string ReportParamsURL = string.Empty;
    }
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace Evteto.Calderex.Vim {
    [DebuggerStepThrough]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public partial class VsanhealthPortTypeClient : ClientBase<VsanhealthPortType>, VsanhealthPortType
    {

        public VsanhealthPortTypeClient() : base(GetDefaultBinding(), GetDefaultEndpointAddress()) {
            base.Endpoint.Name = VsanhealthPortTypeClient.EndpointConfiguration.VsanhealthPort.ToString();
        }
        
        public VsanhealthPortTypeClient(VsanhealthPortTypeClient.EndpointConfiguration endpointConfiguration) : base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public VsanhealthPortTypeClient(VsanhealthPortTypeClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : base(GetBindingForEndpoint(endpointConfiguration), new EndpointAddress(remoteAddress)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public VsanhealthPortTypeClient(VsanhealthPortTypeClient.EndpointConfiguration endpointConfiguration, EndpointAddress remoteAddress) : base(GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public VsanhealthPortTypeClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanRetrievePropertiesResponse VsanhealthPortType.VsanRetrieveProperties(VsanRetrievePropertiesRequest request) {
            return base.Channel.VsanRetrieveProperties(request);
        }
        
        public ObjectContent[] VsanRetrieveProperties(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanMassCollectorSpec[] massCollectorSpecs) {
            VsanRetrievePropertiesRequest inValue = new VsanRetrievePropertiesRequest();
            inValue._this = _this;
            inValue.massCollectorSpecs = massCollectorSpecs;
            return ((VsanhealthPortType)(this)).VsanRetrieveProperties(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanRetrievePropertiesResponse> VsanhealthPortType.VsanRetrievePropertiesAsync(VsanRetrievePropertiesRequest request) {
            return this.Channel.VsanRetrievePropertiesAsync(request);
        }
        
        public Task<VsanRetrievePropertiesResponse> VsanRetrievePropertiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanMassCollectorSpec[] massCollectorSpecs) {
            VsanRetrievePropertiesRequest inValue = new VsanRetrievePropertiesRequest();
            inValue._this = _this;
            inValue.massCollectorSpecs = massCollectorSpecs;
            return ((VsanhealthPortType)(this)).VsanRetrievePropertiesAsync(inValue);
        }
        
        public Evteto.Calderex.Vim.ManagedObjectReference VsanPerformOnlineHealthCheck(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanPerformOnlineHealthCheck(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanPerformOnlineHealthCheckAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanPerformOnlineHealthCheckAsync(_this, cluster);
        }
        
        public Evteto.Calderex.Vim.VsanCloudHealthStatus QueryVsanCloudHealthStatus(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.QueryVsanCloudHealthStatus(_this);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanCloudHealthStatus> QueryVsanCloudHealthStatusAsync(Evteto.Calderex.Vim.ManagedObjectReference _this) {
            return base.Channel.QueryVsanCloudHealthStatusAsync(_this);
        }
        
        public string VsanQueryObjectSnapshotsInfo(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryObjectSnapshotsInfo(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<string> VsanQueryObjectSnapshotsInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryObjectSnapshotsInfoAsync(_this, cluster);
        }
        
        public string VsanQueryNvmeCriticalWarningStats(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryNvmeCriticalWarningStats(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<string> VsanQueryNvmeCriticalWarningStatsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryNvmeCriticalWarningStatsAsync(_this, cluster);
        }
        
        public string VsanQueryZdomScrubberData(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryZdomScrubberData(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<string> VsanQueryZdomScrubberDataAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryZdomScrubberDataAsync(_this, cluster);
        }
        
        public string VsanQueryLSOMwbsize(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryLSOMwbsize(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<string> VsanQueryLSOMwbsizeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryLSOMwbsizeAsync(_this, cluster);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        PerformVsanUpgradeExResponse VsanhealthPortType.PerformVsanUpgradeEx(PerformVsanUpgradeExRequest request) {
            return base.Channel.PerformVsanUpgradeEx(request);
        }
        
        public Evteto.Calderex.Vim.ManagedObjectReference PerformVsanUpgradeEx(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, Evteto.Calderex.Vim.ManagedObjectReference[] excludeHosts, Evteto.Calderex.Vim.VsanDiskFormatConversionSpec spec) {
            PerformVsanUpgradeExRequest inValue = new PerformVsanUpgradeExRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.performObjectUpgrade = performObjectUpgrade;
            inValue.downgradeFormat = downgradeFormat;
            inValue.allowReducedRedundancy = allowReducedRedundancy;
            inValue.excludeHosts = excludeHosts;
            inValue.spec = spec;
            return ((VsanhealthPortType)(this)).PerformVsanUpgradeEx(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<PerformVsanUpgradeExResponse> VsanhealthPortType.PerformVsanUpgradeExAsync(PerformVsanUpgradeExRequest request) {
            return this.Channel.PerformVsanUpgradeExAsync(request);
        }
        
        public Task<PerformVsanUpgradeExResponse> PerformVsanUpgradeExAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, Evteto.Calderex.Vim.ManagedObjectReference[] excludeHosts, Evteto.Calderex.Vim.VsanDiskFormatConversionSpec spec) {
            PerformVsanUpgradeExRequest inValue = new PerformVsanUpgradeExRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.performObjectUpgrade = performObjectUpgrade;
            inValue.downgradeFormat = downgradeFormat;
            inValue.allowReducedRedundancy = allowReducedRedundancy;
            inValue.excludeHosts = excludeHosts;
            inValue.spec = spec;
            return ((VsanhealthPortType)(this)).PerformVsanUpgradeExAsync(inValue);
        }
        
        public Evteto.Calderex.Vim.ManagedObjectReference PerformVsanUpgradePreflightAsyncCheck_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool downgradeFormat, Evteto.Calderex.Vim.VsanDiskFormatConversionSpec spec) {
            return base.Channel.PerformVsanUpgradePreflightAsyncCheck_Task(_this, cluster, downgradeFormat, spec);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> PerformVsanUpgradePreflightAsyncCheck_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool downgradeFormat, Evteto.Calderex.Vim.VsanDiskFormatConversionSpec spec) {
            return base.Channel.PerformVsanUpgradePreflightAsyncCheck_TaskAsync(_this, cluster, downgradeFormat, spec);
        }
        
        public Evteto.Calderex.Vim.VsanDiskFormatConversionCheckResult PerformVsanUpgradePreflightCheckEx(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool downgradeFormat, Evteto.Calderex.Vim.VsanDiskFormatConversionSpec spec) {
            return base.Channel.PerformVsanUpgradePreflightCheckEx(_this, cluster, downgradeFormat, spec);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanDiskFormatConversionCheckResult> PerformVsanUpgradePreflightCheckExAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool downgradeFormat, Evteto.Calderex.Vim.VsanDiskFormatConversionSpec spec) {
            return base.Channel.PerformVsanUpgradePreflightCheckExAsync(_this, cluster, downgradeFormat, spec);
        }
        
        public int RetrieveSupportedVsanFormatVersion(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.RetrieveSupportedVsanFormatVersion(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<int> RetrieveSupportedVsanFormatVersionAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.RetrieveSupportedVsanFormatVersionAsync(_this, cluster);
        }
        
        public Evteto.Calderex.Vim.VsanUpgradeStatusEx VsanQueryUpgradeStatusEx(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryUpgradeStatusEx(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanUpgradeStatusEx> VsanQueryUpgradeStatusExAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster) {
            return base.Channel.VsanQueryUpgradeStatusExAsync(_this, cluster);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanGetCapabilitiesResponse VsanhealthPortType.VsanGetCapabilities(VsanGetCapabilitiesRequest request) {
            return base.Channel.VsanGetCapabilities(request);
        }
        
        public Evteto.Calderex.Vim.VsanCapability[] VsanGetCapabilities(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] targets) {
            VsanGetCapabilitiesRequest inValue = new VsanGetCapabilitiesRequest();
            inValue._this = _this;
            inValue.targets = targets;
            return ((VsanhealthPortType)(this)).VsanGetCapabilities(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanGetCapabilitiesResponse> VsanhealthPortType.VsanGetCapabilitiesAsync(VsanGetCapabilitiesRequest request) {
            return this.Channel.VsanGetCapabilitiesAsync(request);
        }
        
        public Task<VsanGetCapabilitiesResponse> VsanGetCapabilitiesAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] targets) {
            VsanGetCapabilitiesRequest inValue = new VsanGetCapabilitiesRequest();
            inValue._this = _this;
            inValue.targets = targets;
            return ((VsanhealthPortType)(this)).VsanGetCapabilitiesAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryVerifyClusterNetworkSettingsResponse VsanhealthPortType.VsanQueryVerifyClusterNetworkSettings(VsanQueryVerifyClusterNetworkSettingsRequest request) {
            return base.Channel.VsanQueryVerifyClusterNetworkSettings(request);
        }
        
        public Evteto.Calderex.Vim.VsanClusterNetworkHealthResult VsanQueryVerifyClusterNetworkSettings(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanQueryVerifyClusterNetworkSettingsRequest inValue = new VsanQueryVerifyClusterNetworkSettingsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanQueryVerifyClusterNetworkSettings(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryVerifyClusterNetworkSettingsResponse> VsanhealthPortType.VsanQueryVerifyClusterNetworkSettingsAsync(VsanQueryVerifyClusterNetworkSettingsRequest request) {
            return this.Channel.VsanQueryVerifyClusterNetworkSettingsAsync(request);
        }
        
        public Task<VsanQueryVerifyClusterNetworkSettingsResponse> VsanQueryVerifyClusterNetworkSettingsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanQueryVerifyClusterNetworkSettingsRequest inValue = new VsanQueryVerifyClusterNetworkSettingsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanQueryVerifyClusterNetworkSettingsAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryClusterCheckLimitsResponse VsanhealthPortType.VsanQueryClusterCheckLimits(VsanQueryClusterCheckLimitsRequest request) {
            return base.Channel.VsanQueryClusterCheckLimits(request);
        }
        
        public Evteto.Calderex.Vim.VsanClusterLimitHealthResult VsanQueryClusterCheckLimits(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanQueryClusterCheckLimitsRequest inValue = new VsanQueryClusterCheckLimitsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanQueryClusterCheckLimits(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryClusterCheckLimitsResponse> VsanhealthPortType.VsanQueryClusterCheckLimitsAsync(VsanQueryClusterCheckLimitsRequest request) {
            return this.Channel.VsanQueryClusterCheckLimitsAsync(request);
        }
        
        public Task<VsanQueryClusterCheckLimitsResponse> VsanQueryClusterCheckLimitsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanQueryClusterCheckLimitsRequest inValue = new VsanQueryClusterCheckLimitsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanQueryClusterCheckLimitsAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryClusterPhysicalDiskHealthSummaryResponse VsanhealthPortType.VsanQueryClusterPhysicalDiskHealthSummary(VsanQueryClusterPhysicalDiskHealthSummaryRequest request) {
            return base.Channel.VsanQueryClusterPhysicalDiskHealthSummary(request);
        }
        
        public Evteto.Calderex.Vim.VsanPhysicalDiskHealthSummary[] VsanQueryClusterPhysicalDiskHealthSummary(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanQueryClusterPhysicalDiskHealthSummaryRequest inValue = new VsanQueryClusterPhysicalDiskHealthSummaryRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanQueryClusterPhysicalDiskHealthSummary(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryClusterPhysicalDiskHealthSummaryResponse> VsanhealthPortType.VsanQueryClusterPhysicalDiskHealthSummaryAsync(VsanQueryClusterPhysicalDiskHealthSummaryRequest request) {
            return this.Channel.VsanQueryClusterPhysicalDiskHealthSummaryAsync(request);
        }
        
        public Task<VsanQueryClusterPhysicalDiskHealthSummaryResponse> VsanQueryClusterPhysicalDiskHealthSummaryAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanQueryClusterPhysicalDiskHealthSummaryRequest inValue = new VsanQueryClusterPhysicalDiskHealthSummaryRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanQueryClusterPhysicalDiskHealthSummaryAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryClusterAdvCfgSyncResponse VsanhealthPortType.VsanQueryClusterAdvCfgSync(VsanQueryClusterAdvCfgSyncRequest request) {
            return base.Channel.VsanQueryClusterAdvCfgSync(request);
        }
        
        public Evteto.Calderex.Vim.VsanClusterAdvCfgSyncResult[] VsanQueryClusterAdvCfgSync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, string[] options) {
            VsanQueryClusterAdvCfgSyncRequest inValue = new VsanQueryClusterAdvCfgSyncRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.options = options;
            return ((VsanhealthPortType)(this)).VsanQueryClusterAdvCfgSync(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryClusterAdvCfgSyncResponse> VsanhealthPortType.VsanQueryClusterAdvCfgSyncAsync(VsanQueryClusterAdvCfgSyncRequest request) {
            return this.Channel.VsanQueryClusterAdvCfgSyncAsync(request);
        }
        
        public Task<VsanQueryClusterAdvCfgSyncResponse> VsanQueryClusterAdvCfgSyncAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, string[] options) {
            VsanQueryClusterAdvCfgSyncRequest inValue = new VsanQueryClusterAdvCfgSyncRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.options = options;
            return ((VsanhealthPortType)(this)).VsanQueryClusterAdvCfgSyncAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryClusterCreateVmHealthTestResponse VsanhealthPortType.VsanQueryClusterCreateVmHealthTest(VsanQueryClusterCreateVmHealthTestRequest request) {
            return base.Channel.VsanQueryClusterCreateVmHealthTest(request);
        }
        
        public Evteto.Calderex.Vim.VsanClusterCreateVmHealthTestResult VsanQueryClusterCreateVmHealthTest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, int timeout) {
            VsanQueryClusterCreateVmHealthTestRequest inValue = new VsanQueryClusterCreateVmHealthTestRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.timeout = timeout;
            return ((VsanhealthPortType)(this)).VsanQueryClusterCreateVmHealthTest(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryClusterCreateVmHealthTestResponse> VsanhealthPortType.VsanQueryClusterCreateVmHealthTestAsync(VsanQueryClusterCreateVmHealthTestRequest request) {
            return this.Channel.VsanQueryClusterCreateVmHealthTestAsync(request);
        }
        
        public Task<VsanQueryClusterCreateVmHealthTestResponse> VsanQueryClusterCreateVmHealthTestAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, int timeout) {
            VsanQueryClusterCreateVmHealthTestRequest inValue = new VsanQueryClusterCreateVmHealthTestRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.timeout = timeout;
            return ((VsanhealthPortType)(this)).VsanQueryClusterCreateVmHealthTestAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryClusterNetworkPerfTestResponse VsanhealthPortType.VsanQueryClusterNetworkPerfTest(VsanQueryClusterNetworkPerfTestRequest request) {
            return base.Channel.VsanQueryClusterNetworkPerfTest(request);
        }
        
        public Evteto.Calderex.Vim.VsanClusterNetworkLoadTestResult VsanQueryClusterNetworkPerfTest(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, bool multicast, int durationSec) {
            VsanQueryClusterNetworkPerfTestRequest inValue = new VsanQueryClusterNetworkPerfTestRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.multicast = multicast;
            inValue.durationSec = durationSec;
            return ((VsanhealthPortType)(this)).VsanQueryClusterNetworkPerfTest(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryClusterNetworkPerfTestResponse> VsanhealthPortType.VsanQueryClusterNetworkPerfTestAsync(VsanQueryClusterNetworkPerfTestRequest request) {
            return this.Channel.VsanQueryClusterNetworkPerfTestAsync(request);
        }
        
        public Task<VsanQueryClusterNetworkPerfTestResponse> VsanQueryClusterNetworkPerfTestAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, bool multicast, int durationSec) {
            VsanQueryClusterNetworkPerfTestRequest inValue = new VsanQueryClusterNetworkPerfTestRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.multicast = multicast;
            inValue.durationSec = durationSec;
            return ((VsanhealthPortType)(this)).VsanQueryClusterNetworkPerfTestAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryClusterCaptureVsanPcapResponse VsanhealthPortType.VsanQueryClusterCaptureVsanPcap(VsanQueryClusterCaptureVsanPcapRequest request) {
            return base.Channel.VsanQueryClusterCaptureVsanPcap(request);
        }
        
        public Evteto.Calderex.Vim.VsanVsanClusterPcapResult VsanQueryClusterCaptureVsanPcap(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, int duration, Evteto.Calderex.Vim.VsanClusterHostVmknicMapping[] vmknic, bool includeRawPcap, bool includeIgmp, string[] cmmdsMsgTypeFilter, int[] cmmdsPorts, string clusterUuid) {
            VsanQueryClusterCaptureVsanPcapRequest inValue = new VsanQueryClusterCaptureVsanPcapRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.duration = duration;
            inValue.vmknic = vmknic;
            inValue.includeRawPcap = includeRawPcap;
            inValue.includeIgmp = includeIgmp;
            inValue.cmmdsMsgTypeFilter = cmmdsMsgTypeFilter;
            inValue.cmmdsPorts = cmmdsPorts;
            inValue.clusterUuid = clusterUuid;
            return ((VsanhealthPortType)(this)).VsanQueryClusterCaptureVsanPcap(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryClusterCaptureVsanPcapResponse> VsanhealthPortType.VsanQueryClusterCaptureVsanPcapAsync(VsanQueryClusterCaptureVsanPcapRequest request) {
            return this.Channel.VsanQueryClusterCaptureVsanPcapAsync(request);
        }
        
        public Task<VsanQueryClusterCaptureVsanPcapResponse> VsanQueryClusterCaptureVsanPcapAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, int duration, Evteto.Calderex.Vim.VsanClusterHostVmknicMapping[] vmknic, bool includeRawPcap, bool includeIgmp, string[] cmmdsMsgTypeFilter, int[] cmmdsPorts, string clusterUuid) {
            VsanQueryClusterCaptureVsanPcapRequest inValue = new VsanQueryClusterCaptureVsanPcapRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.duration = duration;
            inValue.vmknic = vmknic;
            inValue.includeRawPcap = includeRawPcap;
            inValue.includeIgmp = includeIgmp;
            inValue.cmmdsMsgTypeFilter = cmmdsMsgTypeFilter;
            inValue.cmmdsPorts = cmmdsPorts;
            inValue.clusterUuid = clusterUuid;
            return ((VsanhealthPortType)(this)).VsanQueryClusterCaptureVsanPcapAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanQueryClusterHealthSystemVersionsResponse VsanhealthPortType.VsanQueryClusterHealthSystemVersions(VsanQueryClusterHealthSystemVersionsRequest request) {
            return base.Channel.VsanQueryClusterHealthSystemVersions(request);
        }
        
        public Evteto.Calderex.Vim.VsanClusterHealthSystemVersionResult VsanQueryClusterHealthSystemVersions(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanQueryClusterHealthSystemVersionsRequest inValue = new VsanQueryClusterHealthSystemVersionsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanQueryClusterHealthSystemVersions(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanQueryClusterHealthSystemVersionsResponse> VsanhealthPortType.VsanQueryClusterHealthSystemVersionsAsync(VsanQueryClusterHealthSystemVersionsRequest request) {
            return this.Channel.VsanQueryClusterHealthSystemVersionsAsync(request);
        }
        
        public Task<VsanQueryClusterHealthSystemVersionsResponse> VsanQueryClusterHealthSystemVersionsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanQueryClusterHealthSystemVersionsRequest inValue = new VsanQueryClusterHealthSystemVersionsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanQueryClusterHealthSystemVersionsAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanCheckClusterClomdLivenessResponse VsanhealthPortType.VsanCheckClusterClomdLiveness(VsanCheckClusterClomdLivenessRequest request) {
            return base.Channel.VsanCheckClusterClomdLiveness(request);
        }
        
        public Evteto.Calderex.Vim.VsanClusterClomdLivenessResult VsanCheckClusterClomdLiveness(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanCheckClusterClomdLivenessRequest inValue = new VsanCheckClusterClomdLivenessRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanCheckClusterClomdLiveness(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanCheckClusterClomdLivenessResponse> VsanhealthPortType.VsanCheckClusterClomdLivenessAsync(VsanCheckClusterClomdLivenessRequest request) {
            return this.Channel.VsanCheckClusterClomdLivenessAsync(request);
        }
        
        public Task<VsanCheckClusterClomdLivenessResponse> VsanCheckClusterClomdLivenessAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword) {
            VsanCheckClusterClomdLivenessRequest inValue = new VsanCheckClusterClomdLivenessRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            return ((VsanhealthPortType)(this)).VsanCheckClusterClomdLivenessAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        VsanRepairClusterImmediateObjectsResponse VsanhealthPortType.VsanRepairClusterImmediateObjects(VsanRepairClusterImmediateObjectsRequest request) {
            return base.Channel.VsanRepairClusterImmediateObjects(request);
        }
        
        public Evteto.Calderex.Vim.VsanClusterHealthSystemObjectsRepairResult VsanRepairClusterImmediateObjects(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hosts, string esxRootPassword, string[] uuids) {
            VsanRepairClusterImmediateObjectsRequest inValue = new VsanRepairClusterImmediateObjectsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.esxRootPassword = esxRootPassword;
            inValue.uuids = uuids;
            return ((VsanhealthPortType)(this)).VsanRepairClusterImmediateObjects(inValue).returnval;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<VsanRepairClusterImmediateObjectsResponse> VsanhealthPortType.VsanRepairClusterImmediateObjectsAsync(VsanRepairClusterImmediateObjectsRequest request) {
            return this.Channel.VsanRepairClusterImmediateObjectsAsync(request);
        }
    }
}

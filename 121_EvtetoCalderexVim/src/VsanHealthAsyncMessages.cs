using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanRebalanceClusterRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private ManagedObjectReference[] targetHostsField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement("targetHosts", Order=2)]
        public ManagedObjectReference[] targetHosts {
            get {
                return this.targetHostsField;
            }
            set {
                this.targetHostsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVcUpdateHclDbFromWebRequestType {
        
        private ManagedObjectReference _thisField;

        private string urlField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVcUploadHclDbRequestType {
        
        private ManagedObjectReference _thisField;

        private string dbField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string db {
            get {
                return this.dbField;
            }
            set {
                this.dbField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanDownloadAndInstallVendorToolRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanPurgeHclFilesRequestType {
        
        private ManagedObjectReference _thisField;

        private string[] sha1sumsField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement("sha1sums", Order=1)]
        public string[] sha1sums {
            get {
                return this.sha1sumsField;
            }
            set {
                this.sha1sumsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanGetReleaseRecommendationRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private string[] minorField;

        private string[] majorField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement("minor", Order=2)]
        public string[] minor {
            get {
                return this.minorField;
            }
            set {
                this.minorField = value;
            }
        }
        
        [XmlElement("major", Order=3)]
        public string[] major {
            get {
                return this.majorField;
            }
            set {
                this.majorField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanGetDiskHclConstraintsRequestType {
        
        private ManagedObjectReference _thisField;

        private string releaseField;

        private VsanDiskModelInfo[] diskModelsField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string release {
            get {
                return this.releaseField;
            }
            set {
                this.releaseField = value;
            }
        }
        
        [XmlElement("diskModels", Order=2)]
        public VsanDiskModelInfo[] diskModels {
            get {
                return this.diskModelsField;
            }
            set {
                this.diskModelsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanDiskModelInfo : DynamicData {
        
        private string productIdField;

        private string vendorField;

        private string partNumberField;
        
        [XmlElement(Order=0)]
        public string productId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string partNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanGetHclConstraintsRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private string releaseField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string release {
            get {
                return this.releaseField;
            }
            set {
                this.releaseField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanDownloadHclFileRequestType {
        
        private ManagedObjectReference _thisField;

        private string[] sha1sumsField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement("sha1sums", Order=1)]
        public string[] sha1sums {
            get {
                return this.sha1sumsField;
            }
            set {
                this.sha1sumsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanGetHclInfoForEligibleDisksRequestType {
        
        private ManagedObjectReference _thisField;

        private VsanHclQuerySpec querySpecField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public VsanHclQuerySpec querySpec {
            get {
                return this.querySpecField;
            }
            set {
                this.querySpecField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHclQuerySpec : DynamicData {
        
        private bool includeOnlyVsanControllersField;

        private bool includeOnlyVsanControllersFieldSpecified;

        private ManagedObjectReference clusterField;

        private ManagedObjectReference[] hostsField;

        private bool vsanStoragePoolEligibleDisksOnlyField;

        private bool vsanStoragePoolEligibleDisksOnlyFieldSpecified;
        
        [XmlElement(Order=0)]
        public bool includeOnlyVsanControllers {
            get {
                return this.includeOnlyVsanControllersField;
            }
            set {
                this.includeOnlyVsanControllersField = value;
            }
        }
        
        [XmlIgnore]
        public bool includeOnlyVsanControllersSpecified {
            get {
                return this.includeOnlyVsanControllersFieldSpecified;
            }
            set {
                this.includeOnlyVsanControllersFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement("hosts", Order=2)]
        public ManagedObjectReference[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public bool vsanStoragePoolEligibleDisksOnly {
            get {
                return this.vsanStoragePoolEligibleDisksOnlyField;
            }
            set {
                this.vsanStoragePoolEligibleDisksOnlyField = value;
            }
        }
        
        [XmlIgnore]
        public bool vsanStoragePoolEligibleDisksOnlySpecified {
            get {
                return this.vsanStoragePoolEligibleDisksOnlyFieldSpecified;
            }
            set {
                this.vsanStoragePoolEligibleDisksOnlyFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanVcClusterGetHclInfoRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private bool includeHostsResultField;

        private bool includeHostsResultFieldSpecified;

        private bool includeVendorInfoField;

        private bool includeVendorInfoFieldSpecified;

        private string esxReleaseField;

        private VsanHclQuerySpec querySpecField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public bool includeHostsResult {
            get {
                return this.includeHostsResultField;
            }
            set {
                this.includeHostsResultField = value;
            }
        }
        
        [XmlIgnore]
        public bool includeHostsResultSpecified {
            get {
                return this.includeHostsResultFieldSpecified;
            }
            set {
                this.includeHostsResultFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=3)]
        public bool includeVendorInfo {
            get {
                return this.includeVendorInfoField;
            }
            set {
                this.includeVendorInfoField = value;
            }
        }
        
        [XmlIgnore]
        public bool includeVendorInfoSpecified {
            get {
                return this.includeVendorInfoFieldSpecified;
            }
            set {
                this.includeVendorInfoFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=4)]
        public string esxRelease {
            get {
                return this.esxReleaseField;
            }
            set {
                this.esxReleaseField = value;
            }
        }
        
        [XmlElement(Order=5)]
        public VsanHclQuerySpec querySpec {
            get {
                return this.querySpecField;
            }
            set {
                this.querySpecField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanAttachVsanSupportBundleToSrRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private string srNumberField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string srNumber {
            get {
                return this.srNumberField;
            }
            set {
                this.srNumberField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanQueryAttachToSrHistoryRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private int countField;

        private bool countFieldSpecified;

        private string taskIdField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [XmlIgnore]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanQueryVcClusterVmdkWorkloadTypesRequestType {
        
        private ManagedObjectReference _thisField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanQueryVcClusterVmdkLoadHistoryTestRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private int countField;

        private bool countFieldSpecified;

        private string taskIdField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [XmlIgnore]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string taskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanQueryVcClusterNetworkPerfHistoryTestRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private int countField;

        private bool countFieldSpecified;

        private VsanClusterNetworkPerfTaskSpec specField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [XmlIgnore]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=3)]
        public VsanClusterNetworkPerfTaskSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanClusterNetworkPerfTaskSpec : DynamicData {
        
        private ManagedObjectReference clusterField;

        private int durationSecField;

        private bool durationSecFieldSpecified;

        private string ownerVcField;
        
        [XmlElement("cluster", Order=0)]
        public ManagedObjectReference Cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement("durationSec", Order=1)]
        public int DurationSec {
            get {
                return this.durationSecField;
            }
            set {
                this.durationSecField = value;
            }
        }
        
        [XmlIgnore]
        public bool DurationSecSpecified {
            get {
                return this.durationSecFieldSpecified;
            }
            set {
                this.durationSecFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string ownerVc {
            get {
                return this.ownerVcField;
            }
            set {
                this.ownerVcField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanQueryVcClusterCreateVmHealthHistoryTestRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private int countField;

        private bool countFieldSpecified;

        private ManagedObjectReference datastoreField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [XmlIgnore]
        public bool countSpecified {
            get {
                return this.countFieldSpecified;
            }
            set {
                this.countFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=3)]
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthUpdateDefaultDSPolicyRecommendationRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthRepairClusterObjectsImmediateRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private string[] uuidsField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement("uuids", Order=2)]
        public string[] uuids {
            get {
                return this.uuidsField;
            }
            set {
                this.uuidsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthSendVsanTelemetryRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthTestVsanClusterTelemetryProxyRequestType {
        
        private ManagedObjectReference _thisField;

        private VsanClusterTelemetryProxyConfig proxyConfigField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public VsanClusterTelemetryProxyConfig proxyConfig {
            get {
                return this.proxyConfigField;
            }
            set {
                this.proxyConfigField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vim25")]
    public partial class VsanClusterTelemetryProxyConfig : DynamicData {
        
        private string hostField;

        private int portField;

        private bool portFieldSpecified;

        private string userField;

        private string passwordField;

        private bool autoDiscoveredField;

        private bool autoDiscoveredFieldSpecified;
        
        [XmlElement(Order=0)]
        public string host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [XmlIgnore]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public bool autoDiscovered {
            get {
                return this.autoDiscoveredField;
            }
            set {
                this.autoDiscoveredField = value;
            }
        }
        
        [XmlIgnore]
        public bool autoDiscoveredSpecified {
            get {
                return this.autoDiscoveredFieldSpecified;
            }
            set {
                this.autoDiscoveredFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(Namespace="urn:vsan")]
    public partial class VsanHealthSetVsanClusterTelemetryConfigRequestType {
        
        private ManagedObjectReference _thisField;

        private ManagedObjectReference clusterField;

        private VsanClusterHealthConfigs vsanClusterHealthConfigField;
        
        [XmlElement(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public VsanClusterHealthConfigs vsanClusterHealthConfig {
            get {
                return this.vsanClusterHealthConfigField;
            }
            set {
                this.vsanClusterHealthConfigField = value;
            }
        }
    }
}

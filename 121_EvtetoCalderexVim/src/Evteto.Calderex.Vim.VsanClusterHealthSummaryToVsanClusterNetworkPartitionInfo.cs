#pragma warning disable CS1591
#pragma warning disable CS1587

namespace Evteto.Calderex.Vim {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterHealthSummary : DynamicData {
        
        private VsanClusterHealthSystemStatusResult clusterStatusField;
        
        private System.DateTime timestampField;
        
        private bool timestampFieldSpecified;
        
        private VsanClusterHealthSystemVersionResult clusterVersionsField;
        
        private VsanObjectOverallHealth objectHealthField;
        
        private VsanClusterVMsHealthOverallResult vmHealthField;
        
        private VsanClusterNetworkHealthResult networkHealthField;
        
        private VsanClusterLimitHealthResult limitHealthField;
        
        private VsanClusterAdvCfgSyncResult[] advCfgSyncField;
        
        private VsanHostCreateVmHealthTestResult[] createVmHealthField;
        
        private VsanPhysicalDiskHealthSummary[] physicalDisksHealthField;
        
        private VsanClusterEncryptionHealthSummary encryptionHealthField;
        
        private VsanClusterHclInfo hclInfoField;
        
        private VsanClusterHealthGroup[] groupsField;
        
        private string overallHealthField;
        
        private string overallHealthDescriptionField;
        
        private VsanClusterClomdLivenessResult clomdLivenessField;
        
        private VsanClusterBalanceSummary diskBalanceField;
        
        private VsanGenericClusterBestPracticeHealth genericClusterField;
        
        private VsanNetworkConfigBestPracticeHealth networkConfigField;
        
        private VsanConfigCheckResult vsanConfigField;
        
        private VsanBurnInTestCheckResult burnInTestField;
        
        private VsanPerfsvcHealthResult perfsvcHealthField;
        
        private ManagedObjectReference clusterField;
        
        private VsanClusterFileServiceHealthSummary fileServiceHealthField;
        
        private VsanClusterDitEncryptionHealthSummary ditEncryptionHealthField;
        
        private int healthScoreField;
        
        private bool healthScoreFieldSpecified;
        
        private VsanClusterGlobalDedupHealthSummary globalDedupHealthField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanClusterHealthSystemStatusResult clusterStatus {
            get {
                return this.clusterStatusField;
            }
            set {
                this.clusterStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanClusterHealthSystemVersionResult clusterVersions {
            get {
                return this.clusterVersionsField;
            }
            set {
                this.clusterVersionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanObjectOverallHealth objectHealth {
            get {
                return this.objectHealthField;
            }
            set {
                this.objectHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VsanClusterVMsHealthOverallResult vmHealth {
            get {
                return this.vmHealthField;
            }
            set {
                this.vmHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VsanClusterNetworkHealthResult networkHealth {
            get {
                return this.networkHealthField;
            }
            set {
                this.networkHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VsanClusterLimitHealthResult limitHealth {
            get {
                return this.limitHealthField;
            }
            set {
                this.limitHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("advCfgSync", Order=7)]
        public VsanClusterAdvCfgSyncResult[] advCfgSync {
            get {
                return this.advCfgSyncField;
            }
            set {
                this.advCfgSyncField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("createVmHealth", Order=8)]
        public VsanHostCreateVmHealthTestResult[] createVmHealth {
            get {
                return this.createVmHealthField;
            }
            set {
                this.createVmHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("physicalDisksHealth", Order=9)]
        public VsanPhysicalDiskHealthSummary[] physicalDisksHealth {
            get {
                return this.physicalDisksHealthField;
            }
            set {
                this.physicalDisksHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=10)]
        public VsanClusterEncryptionHealthSummary encryptionHealth {
            get {
                return this.encryptionHealthField;
            }
            set {
                this.encryptionHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public VsanClusterHclInfo hclInfo {
            get {
                return this.hclInfoField;
            }
            set {
                this.hclInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("groups", Order=12)]
        public VsanClusterHealthGroup[] groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string overallHealth {
            get {
                return this.overallHealthField;
            }
            set {
                this.overallHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string overallHealthDescription {
            get {
                return this.overallHealthDescriptionField;
            }
            set {
                this.overallHealthDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public VsanClusterClomdLivenessResult clomdLiveness {
            get {
                return this.clomdLivenessField;
            }
            set {
                this.clomdLivenessField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public VsanClusterBalanceSummary diskBalance {
            get {
                return this.diskBalanceField;
            }
            set {
                this.diskBalanceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=17)]
        public VsanGenericClusterBestPracticeHealth genericCluster {
            get {
                return this.genericClusterField;
            }
            set {
                this.genericClusterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=18)]
        public VsanNetworkConfigBestPracticeHealth networkConfig {
            get {
                return this.networkConfigField;
            }
            set {
                this.networkConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=19)]
        public VsanConfigCheckResult vsanConfig {
            get {
                return this.vsanConfigField;
            }
            set {
                this.vsanConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=20)]
        public VsanBurnInTestCheckResult burnInTest {
            get {
                return this.burnInTestField;
            }
            set {
                this.burnInTestField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=21)]
        public VsanPerfsvcHealthResult perfsvcHealth {
            get {
                return this.perfsvcHealthField;
            }
            set {
                this.perfsvcHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=22)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=23)]
        public VsanClusterFileServiceHealthSummary fileServiceHealth {
            get {
                return this.fileServiceHealthField;
            }
            set {
                this.fileServiceHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=24)]
        public VsanClusterDitEncryptionHealthSummary ditEncryptionHealth {
            get {
                return this.ditEncryptionHealthField;
            }
            set {
                this.ditEncryptionHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=25)]
        public int healthScore {
            get {
                return this.healthScoreField;
            }
            set {
                this.healthScoreField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool healthScoreSpecified {
            get {
                return this.healthScoreFieldSpecified;
            }
            set {
                this.healthScoreFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=26)]
        public VsanClusterGlobalDedupHealthSummary globalDedupHealth {
            get {
                return this.globalDedupHealthField;
            }
            set {
                this.globalDedupHealthField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterHealthSystemStatusResult : DynamicData {
        
        private string statusField;
        
        private string goalStateField;
        
        private string[] untrackedHostsField;
        
        private VsanHostHealthSystemStatusResult[] trackedHostsStatusField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string goalState {
            get {
                return this.goalStateField;
            }
            set {
                this.goalStateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("untrackedHosts", Order=2)]
        public string[] untrackedHosts {
            get {
                return this.untrackedHostsField;
            }
            set {
                this.untrackedHostsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("trackedHostsStatus", Order=3)]
        public VsanHostHealthSystemStatusResult[] trackedHostsStatus {
            get {
                return this.trackedHostsStatusField;
            }
            set {
                this.trackedHostsStatusField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHostHealthSystemStatusResult : DynamicData {
        
        private string hostnameField;
        
        private string statusField;
        
        private string[] issuesField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("issues", Order=2)]
        public string[] issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterHealthSystemVersionResult : DynamicData {
        
        private VsanHostHealthSystemVersionResult[] hostResultsField;
        
        private string vcVersionField;
        
        private bool issueFoundField;
        
        private bool upgradePossibleField;
        
        private bool upgradePossibleFieldSpecified;
        
        private string vcBuildField;

        [System.Xml.Serialization.XmlElementAttribute("hostResults", Order=0)]
        public VsanHostHealthSystemVersionResult[] hostResults {
            get {
                return this.hostResultsField;
            }
            set {
                this.hostResultsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vcVersion {
            get {
                return this.vcVersionField;
            }
            set {
                this.vcVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool issueFound {
            get {
                return this.issueFoundField;
            }
            set {
                this.issueFoundField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public bool upgradePossible {
            get {
                return this.upgradePossibleField;
            }
            set {
                this.upgradePossibleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool upgradePossibleSpecified {
            get {
                return this.upgradePossibleFieldSpecified;
            }
            set {
                this.upgradePossibleFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=4)]
        public string vcBuild {
            get {
                return this.vcBuildField;
            }
            set {
                this.vcBuildField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanHostHealthSystemVersionResult : DynamicData {
        
        private string hostnameField;
        
        private string versionField;
        
        private LocalizedMethodFault errorField;
        
        private string buildField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalizedMethodFault error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public string build {
            get {
                return this.buildField;
            }
            set {
                this.buildField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterVMsHealthOverallResult : DynamicData {
        
        private VsanClusterVMsHealthSummaryResult[] healthStateListField;
        
        private string overallHealthStateField;

        [System.Xml.Serialization.XmlElementAttribute("healthStateList", Order=0)]
        public VsanClusterVMsHealthSummaryResult[] healthStateList {
            get {
                return this.healthStateListField;
            }
            set {
                this.healthStateListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string overallHealthState {
            get {
                return this.overallHealthStateField;
            }
            set {
                this.overallHealthStateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterVMsHealthSummaryResult : DynamicData {
        
        private int numVMsField;
        
        private string stateField;
        
        private string healthField;
        
        private string[] vmInstanceUuidsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int numVMs {
            get {
                return this.numVMsField;
            }
            set {
                this.numVMsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("vmInstanceUuids", Order=3)]
        public string[] vmInstanceUuids {
            get {
                return this.vmInstanceUuidsField;
            }
            set {
                this.vmInstanceUuidsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterNetworkHealthResult : DynamicData {
        
        private VsanNetworkHealthResult[] hostResultsField;
        
        private bool issueFoundField;
        
        private bool issueFoundFieldSpecified;
        
        private bool vsanVmknicPresentField;
        
        private bool vsanVmknicPresentFieldSpecified;
        
        private bool matchingMulticastConfigField;
        
        private bool matchingMulticastConfigFieldSpecified;
        
        private bool matchingIpSubnetsField;
        
        private bool matchingIpSubnetsFieldSpecified;
        
        private bool pingTestSuccessField;
        
        private bool pingTestSuccessFieldSpecified;
        
        private bool largePingTestSuccessField;
        
        private bool largePingTestSuccessFieldSpecified;
        
        private bool hostLatencyCheckSuccessField;
        
        private bool hostLatencyCheckSuccessFieldSpecified;
        
        private bool potentialMulticastIssueField;
        
        private bool potentialMulticastIssueFieldSpecified;
        
        private string[] otherHostsInVsanClusterField;
        
        private VsanClusterNetworkPartitionInfo[] partitionsField;
        
        private string[] hostsWithVsanDisabledField;
        
        private string[] hostsDisconnectedField;
        
        private string[] hostsCommFailureField;
        
        private string[] hostsInEsxMaintenanceModeField;
        
        private string[] hostsInVsanMaintenanceModeField;
        
        private VsanQueryResultHostInfo[] infoAboutUnexpectedHostsField;
        
        private bool clusterInUnicastModeField;
        
        private bool clusterInUnicastModeFieldSpecified;
        
        private bool clusterInRDMAModeField;
        
        private bool clusterInRDMAModeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("hostResults", Order=0)]
        public VsanNetworkHealthResult[] hostResults {
            get {
                return this.hostResultsField;
            }
            set {
                this.hostResultsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool issueFound {
            get {
                return this.issueFoundField;
            }
            set {
                this.issueFoundField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool issueFoundSpecified {
            get {
                return this.issueFoundFieldSpecified;
            }
            set {
                this.issueFoundFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool vsanVmknicPresent {
            get {
                return this.vsanVmknicPresentField;
            }
            set {
                this.vsanVmknicPresentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vsanVmknicPresentSpecified {
            get {
                return this.vsanVmknicPresentFieldSpecified;
            }
            set {
                this.vsanVmknicPresentFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool matchingMulticastConfig {
            get {
                return this.matchingMulticastConfigField;
            }
            set {
                this.matchingMulticastConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchingMulticastConfigSpecified {
            get {
                return this.matchingMulticastConfigFieldSpecified;
            }
            set {
                this.matchingMulticastConfigFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool matchingIpSubnets {
            get {
                return this.matchingIpSubnetsField;
            }
            set {
                this.matchingIpSubnetsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchingIpSubnetsSpecified {
            get {
                return this.matchingIpSubnetsFieldSpecified;
            }
            set {
                this.matchingIpSubnetsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool pingTestSuccess {
            get {
                return this.pingTestSuccessField;
            }
            set {
                this.pingTestSuccessField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pingTestSuccessSpecified {
            get {
                return this.pingTestSuccessFieldSpecified;
            }
            set {
                this.pingTestSuccessFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool largePingTestSuccess {
            get {
                return this.largePingTestSuccessField;
            }
            set {
                this.largePingTestSuccessField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePingTestSuccessSpecified {
            get {
                return this.largePingTestSuccessFieldSpecified;
            }
            set {
                this.largePingTestSuccessFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=7)]
        public bool hostLatencyCheckSuccess {
            get {
                return this.hostLatencyCheckSuccessField;
            }
            set {
                this.hostLatencyCheckSuccessField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostLatencyCheckSuccessSpecified {
            get {
                return this.hostLatencyCheckSuccessFieldSpecified;
            }
            set {
                this.hostLatencyCheckSuccessFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool potentialMulticastIssue {
            get {
                return this.potentialMulticastIssueField;
            }
            set {
                this.potentialMulticastIssueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool potentialMulticastIssueSpecified {
            get {
                return this.potentialMulticastIssueFieldSpecified;
            }
            set {
                this.potentialMulticastIssueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("otherHostsInVsanCluster", Order=9)]
        public string[] otherHostsInVsanCluster {
            get {
                return this.otherHostsInVsanClusterField;
            }
            set {
                this.otherHostsInVsanClusterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("partitions", Order=10)]
        public VsanClusterNetworkPartitionInfo[] partitions {
            get {
                return this.partitionsField;
            }
            set {
                this.partitionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hostsWithVsanDisabled", Order=11)]
        public string[] hostsWithVsanDisabled {
            get {
                return this.hostsWithVsanDisabledField;
            }
            set {
                this.hostsWithVsanDisabledField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hostsDisconnected", Order=12)]
        public string[] hostsDisconnected {
            get {
                return this.hostsDisconnectedField;
            }
            set {
                this.hostsDisconnectedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hostsCommFailure", Order=13)]
        public string[] hostsCommFailure {
            get {
                return this.hostsCommFailureField;
            }
            set {
                this.hostsCommFailureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hostsInEsxMaintenanceMode", Order=14)]
        public string[] hostsInEsxMaintenanceMode {
            get {
                return this.hostsInEsxMaintenanceModeField;
            }
            set {
                this.hostsInEsxMaintenanceModeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("hostsInVsanMaintenanceMode", Order=15)]
        public string[] hostsInVsanMaintenanceMode {
            get {
                return this.hostsInVsanMaintenanceModeField;
            }
            set {
                this.hostsInVsanMaintenanceModeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("infoAboutUnexpectedHosts", Order=16)]
        public VsanQueryResultHostInfo[] infoAboutUnexpectedHosts {
            get {
                return this.infoAboutUnexpectedHostsField;
            }
            set {
                this.infoAboutUnexpectedHostsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=17)]
        public bool clusterInUnicastMode {
            get {
                return this.clusterInUnicastModeField;
            }
            set {
                this.clusterInUnicastModeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clusterInUnicastModeSpecified {
            get {
                return this.clusterInUnicastModeFieldSpecified;
            }
            set {
                this.clusterInUnicastModeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=18)]
        public bool clusterInRDMAMode {
            get {
                return this.clusterInRDMAModeField;
            }
            set {
                this.clusterInRDMAModeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clusterInRDMAModeSpecified {
            get {
                return this.clusterInRDMAModeFieldSpecified;
            }
            set {
                this.clusterInRDMAModeFieldSpecified = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanNetworkHealthResult : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private string hostnameField;
        
        private bool vsanVmknicPresentField;
        
        private bool vsanVmknicPresentFieldSpecified;
        
        private string[] ipSubnetsField;
        
        private bool issueFoundField;
        
        private bool issueFoundFieldSpecified;
        
        private VsanNetworkPeerHealthResult[] peerHealthField;
        
        private VsanNetworkPeerHealthResult[] vMotionHealthField;
        
        private string multicastConfigField;
        
        private string unicastConfigField;
        
        private bool inUnicastField;
        
        private bool inUnicastFieldSpecified;
        
        private bool rdmaEnabledField;
        
        private bool rdmaEnabledFieldSpecified;
        
        private string rdtConnProtocolField;
        
        private VsanServerClusterInfo[] serverClustersField;
        
        private VsanNetworkPeerHealthResult[] externalPeerHealthField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool vsanVmknicPresent {
            get {
                return this.vsanVmknicPresentField;
            }
            set {
                this.vsanVmknicPresentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vsanVmknicPresentSpecified {
            get {
                return this.vsanVmknicPresentFieldSpecified;
            }
            set {
                this.vsanVmknicPresentFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ipSubnets", Order=3)]
        public string[] ipSubnets {
            get {
                return this.ipSubnetsField;
            }
            set {
                this.ipSubnetsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool issueFound {
            get {
                return this.issueFoundField;
            }
            set {
                this.issueFoundField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool issueFoundSpecified {
            get {
                return this.issueFoundFieldSpecified;
            }
            set {
                this.issueFoundFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("peerHealth", Order=5)]
        public VsanNetworkPeerHealthResult[] peerHealth {
            get {
                return this.peerHealthField;
            }
            set {
                this.peerHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("vMotionHealth", Namespace="urn:vsan", Order=6)]
        public VsanNetworkPeerHealthResult[] vMotionHealth {
            get {
                return this.vMotionHealthField;
            }
            set {
                this.vMotionHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string multicastConfig {
            get {
                return this.multicastConfigField;
            }
            set {
                this.multicastConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=8)]
        public string unicastConfig {
            get {
                return this.unicastConfigField;
            }
            set {
                this.unicastConfigField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=9)]
        public bool inUnicast {
            get {
                return this.inUnicastField;
            }
            set {
                this.inUnicastField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inUnicastSpecified {
            get {
                return this.inUnicastFieldSpecified;
            }
            set {
                this.inUnicastFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=10)]
        public bool rdmaEnabled {
            get {
                return this.rdmaEnabledField;
            }
            set {
                this.rdmaEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rdmaEnabledSpecified {
            get {
                return this.rdmaEnabledFieldSpecified;
            }
            set {
                this.rdmaEnabledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=11)]
        public string rdtConnProtocol {
            get {
                return this.rdtConnProtocolField;
            }
            set {
                this.rdtConnProtocolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("serverClusters", Namespace="urn:vsan", Order=12)]
        public VsanServerClusterInfo[] serverClusters {
            get {
                return this.serverClustersField;
            }
            set {
                this.serverClustersField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("externalPeerHealth", Namespace="urn:vsan", Order=13)]
        public VsanNetworkPeerHealthResult[] externalPeerHealth {
            get {
                return this.externalPeerHealthField;
            }
            set {
                this.externalPeerHealthField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanClusterNetworkPartitionInfo : DynamicData {
        
        private string[] hostsField;
        
        private bool partitionUnknownField;
        
        private bool partitionUnknownFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=0)]
        public string[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=1)]
        public bool partitionUnknown {
            get {
                return this.partitionUnknownField;
            }
            set {
                this.partitionUnknownField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partitionUnknownSpecified {
            get {
                return this.partitionUnknownFieldSpecified;
            }
            set {
                this.partitionUnknownFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore CS1591
#pragma warning restore CS1587

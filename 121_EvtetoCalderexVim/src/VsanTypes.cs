using System;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHclDriverInfo : DynamicData {
        string driverVersionField;
        VsanDownloadItem driverLinkField;
        string fwVersionField;
        VsanDownloadItem[] fwLinksField;
        VsanDownloadItem[] toolsLinksField;
        string eulaField;
        string driverTypeField;
        string driverNameField;
        string[] diskModesField;
        string[] supportedFeaturesField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string driverVersion {
            get {
                return this.driverVersionField;
            }
            set {
                this.driverVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanDownloadItem driverLink {
            get {
                return this.driverLinkField;
            }
            set {
                this.driverLinkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string fwVersion {
            get {
                return this.fwVersionField;
            }
            set {
                this.fwVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("fwLinks", Order=3)]
        public VsanDownloadItem[] fwLinks {
            get {
                return this.fwLinksField;
            }
            set {
                this.fwLinksField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("toolsLinks", Order=4)]
        public VsanDownloadItem[] toolsLinks {
            get {
                return this.toolsLinksField;
            }
            set {
                this.toolsLinksField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string driverType {
            get {
                return this.driverTypeField;
            }
            set {
                this.driverTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string driverName {
            get {
                return this.driverNameField;
            }
            set {
                this.driverNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("diskModes", Order=8)]
        public string[] diskModes {
            get {
                return this.diskModesField;
            }
            set {
                this.diskModesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("supportedFeatures", Order=9)]
        public string[] supportedFeatures {
            get {
                return this.supportedFeaturesField;
            }
            set {
                this.supportedFeaturesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDownloadItem : DynamicData {
        string urlField;
        string sha1sumField;
        string formatTypeField;
        string itemIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string sha1sum {
            get {
                return this.sha1sumField;
            }
            set {
                this.sha1sumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string formatType {
            get {
                return this.formatTypeField;
            }
            set {
                this.formatTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string itemId {
            get {
                return this.itemIdField;
            }
            set {
                this.itemIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHostGlobalDedupConfigHealthSummary : DynamicData {
        string hostnameField;
        string healthField;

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
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanServerClusterInfo : DynamicData {
        ManagedObjectReference clusterField;
        VsanNetworkPeerHealthResult[] peerHealthField;
        VsanClusterMembershipInfo membershipField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("peerHealth", Order=1)]
        public VsanNetworkPeerHealthResult[] peerHealth {
            get {
                return this.peerHealthField;
            }
            set {
                this.peerHealthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanClusterMembershipInfo membership {
            get {
                return this.membershipField;
            }
            set {
                this.membershipField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanNetworkPeerHealthResult : DynamicData {
        string peerField;
        string peerHostnameField;
        string peerVmknicNameField;
        int smallPingTestSuccessPctField;
        bool smallPingTestSuccessPctFieldSpecified;
        int largePingTestSuccessPctField;
        bool largePingTestSuccessPctFieldSpecified;
        long maxLatencyUsField;
        bool maxLatencyUsFieldSpecified;
        bool onSameIpSubnetField;
        bool onSameIpSubnetFieldSpecified;
        string sourceVmknicNameField;
        string connectivityHealthStateField;
        int missingHeartBeatCountField;
        bool missingHeartBeatCountFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string peer {
            get {
                return this.peerField;
            }
            set {
                this.peerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string peerHostname {
            get {
                return this.peerHostnameField;
            }
            set {
                this.peerHostnameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string peerVmknicName {
            get {
                return this.peerVmknicNameField;
            }
            set {
                this.peerVmknicNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int smallPingTestSuccessPct {
            get {
                return this.smallPingTestSuccessPctField;
            }
            set {
                this.smallPingTestSuccessPctField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smallPingTestSuccessPctSpecified {
            get {
                return this.smallPingTestSuccessPctFieldSpecified;
            }
            set {
                this.smallPingTestSuccessPctFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int largePingTestSuccessPct {
            get {
                return this.largePingTestSuccessPctField;
            }
            set {
                this.largePingTestSuccessPctField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largePingTestSuccessPctSpecified {
            get {
                return this.largePingTestSuccessPctFieldSpecified;
            }
            set {
                this.largePingTestSuccessPctFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long maxLatencyUs {
            get {
                return this.maxLatencyUsField;
            }
            set {
                this.maxLatencyUsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxLatencyUsSpecified {
            get {
                return this.maxLatencyUsFieldSpecified;
            }
            set {
                this.maxLatencyUsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool onSameIpSubnet {
            get {
                return this.onSameIpSubnetField;
            }
            set {
                this.onSameIpSubnetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onSameIpSubnetSpecified {
            get {
                return this.onSameIpSubnetFieldSpecified;
            }
            set {
                this.onSameIpSubnetFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string sourceVmknicName {
            get {
                return this.sourceVmknicNameField;
            }
            set {
                this.sourceVmknicNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=8)]
        public string connectivityHealthState {
            get {
                return this.connectivityHealthStateField;
            }
            set {
                this.connectivityHealthStateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=9)]
        public int missingHeartBeatCount {
            get {
                return this.missingHeartBeatCountField;
            }
            set {
                this.missingHeartBeatCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool missingHeartBeatCountSpecified {
            get {
                return this.missingHeartBeatCountFieldSpecified;
            }
            set {
                this.missingHeartBeatCountFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanClusterMembershipInfo : DynamicData {
        string clusterUuidField;
        string healthField;
        string membershipUuidField;
        string[] memberUuidField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string clusterUuid {
            get {
                return this.clusterUuidField;
            }
            set {
                this.clusterUuidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string membershipUuid {
            get {
                return this.membershipUuidField;
            }
            set {
                this.membershipUuidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("memberUuid", Order=3)]
        public string[] memberUuid {
            get {
                return this.memberUuidField;
            }
            set {
                this.memberUuidField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanSmartDiskStats : DynamicData {
        string diskField;
        VsanSmartParameter[] statsField;
        LocalizedMethodFault1 errorField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("stats", Order=1)]
        public VsanSmartParameter[] stats {
            get {
                return this.statsField;
            }
            set {
                this.statsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LocalizedMethodFault1 error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanSmartParameter : DynamicData {
        string parameterField;
        int valueField;
        bool valueFieldSpecified;
        int thresholdField;
        bool thresholdFieldSpecified;
        int worstField;
        bool worstFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string parameter {
            get {
                return this.parameterField;
            }
            set {
                this.parameterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueSpecified {
            get {
                return this.valueFieldSpecified;
            }
            set {
                this.valueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int threshold {
            get {
                return this.thresholdField;
            }
            set {
                this.thresholdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdSpecified {
            get {
                return this.thresholdFieldSpecified;
            }
            set {
                this.thresholdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int worst {
            get {
                return this.worstField;
            }
            set {
                this.worstField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool worstSpecified {
            get {
                return this.worstFieldSpecified;
            }
            set {
                this.worstFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanSmartStatsHostSummary : DynamicData {
        string hostnameField;
        VsanSmartDiskStats[] smartStatsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("smartStats", Order=1)]
        public VsanSmartDiskStats[] smartStats {
            get {
                return this.smartStatsField;
            }
            set {
                this.smartStatsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanVcgDeviceInfo : DynamicData {
        int vcgIdField;
        string vcgModelNameField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int vcgId {
            get {
                return this.vcgIdField;
            }
            set {
                this.vcgIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vcgModelName {
            get {
                return this.vcgModelNameField;
            }
            set {
                this.vcgModelNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class ClusterRuntimeInfo : DynamicData {
        string clusterUuidField;
        int totalComponentsCountField;
        ManagedObjectReference clusterField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string clusterUuid {
            get {
                return this.clusterUuidField;
            }
            set {
                this.clusterUuidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int totalComponentsCount {
            get {
                return this.totalComponentsCountField;
            }
            set {
                this.totalComponentsCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDiskGroupResourceCheckResult : EntityResourceCheckDetails {
        VsanDiskResourceCheckResult cacheTierDiskField;
        VsanDiskResourceCheckResult[] capacityTierDisksField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanDiskResourceCheckResult cacheTierDisk {
            get {
                return this.cacheTierDiskField;
            }
            set {
                this.cacheTierDiskField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("capacityTierDisks", Order=1)]
        public VsanDiskResourceCheckResult[] capacityTierDisks {
            get {
                return this.capacityTierDisksField;
            }
            set {
                this.capacityTierDisksField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanDiskResourceCheckResult : EntityResourceCheckDetails {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class EntityResourceCheckDetails : DynamicData {
        string nameField;
        string uuidField;
        bool isNewField;
        bool isNewFieldSpecified;
        long capacityField;
        bool capacityFieldSpecified;
        long postOperationCapacityField;
        bool postOperationCapacityFieldSpecified;
        long usedCapacityField;
        bool usedCapacityFieldSpecified;
        long postOperationUsedCapacityField;
        bool postOperationUsedCapacityFieldSpecified;
        long additionalRequiredCapacityField;
        bool additionalRequiredCapacityFieldSpecified;
        long maxComponentsField;
        bool maxComponentsFieldSpecified;
        long componentsField;
        bool componentsFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isNew {
            get {
                return this.isNewField;
            }
            set {
                this.isNewField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isNewSpecified {
            get {
                return this.isNewFieldSpecified;
            }
            set {
                this.isNewFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacitySpecified {
            get {
                return this.capacityFieldSpecified;
            }
            set {
                this.capacityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long postOperationCapacity {
            get {
                return this.postOperationCapacityField;
            }
            set {
                this.postOperationCapacityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postOperationCapacitySpecified {
            get {
                return this.postOperationCapacityFieldSpecified;
            }
            set {
                this.postOperationCapacityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long usedCapacity {
            get {
                return this.usedCapacityField;
            }
            set {
                this.usedCapacityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usedCapacitySpecified {
            get {
                return this.usedCapacityFieldSpecified;
            }
            set {
                this.usedCapacityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long postOperationUsedCapacity {
            get {
                return this.postOperationUsedCapacityField;
            }
            set {
                this.postOperationUsedCapacityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool postOperationUsedCapacitySpecified {
            get {
                return this.postOperationUsedCapacityFieldSpecified;
            }
            set {
                this.postOperationUsedCapacityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long additionalRequiredCapacity {
            get {
                return this.additionalRequiredCapacityField;
            }
            set {
                this.additionalRequiredCapacityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalRequiredCapacitySpecified {
            get {
                return this.additionalRequiredCapacityFieldSpecified;
            }
            set {
                this.additionalRequiredCapacityFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long maxComponents {
            get {
                return this.maxComponentsField;
            }
            set {
                this.maxComponentsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxComponentsSpecified {
            get {
                return this.maxComponentsFieldSpecified;
            }
            set {
                this.maxComponentsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long components {
            get {
                return this.componentsField;
            }
            set {
                this.componentsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool componentsSpecified {
            get {
                return this.componentsFieldSpecified;
            }
            set {
                this.componentsFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanResourceCheckResult : EntityResourceCheckDetails {
        System.DateTime timestampField;
        string statusField;
        LocalizableMessage[] messagesField;
        VsanFaultDomainResourceCheckResult[] faultDomainsField;
        long dataToMoveField;
        bool dataToMoveFieldSpecified;
        string[] nonCompliantObjectsField;
        string[] inaccessibleObjectsField;
        VsanHealthThreshold capacityThresholdField;
        VsanClusterHealthSummary healthField;
        long dataToResyncField;
        bool dataToResyncFieldSpecified;
        string dedupStoreHealthField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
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

        [System.Xml.Serialization.XmlElementAttribute("messages", Order=2)]
        public LocalizableMessage[] messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("faultDomains", Order=3)]
        public VsanFaultDomainResourceCheckResult[] faultDomains {
            get {
                return this.faultDomainsField;
            }
            set {
                this.faultDomainsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long dataToMove {
            get {
                return this.dataToMoveField;
            }
            set {
                this.dataToMoveField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataToMoveSpecified {
            get {
                return this.dataToMoveFieldSpecified;
            }
            set {
                this.dataToMoveFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("nonCompliantObjects", Order=5)]
        public string[] nonCompliantObjects {
            get {
                return this.nonCompliantObjectsField;
            }
            set {
                this.nonCompliantObjectsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("inaccessibleObjects", Order=6)]
        public string[] inaccessibleObjects {
            get {
                return this.inaccessibleObjectsField;
            }
            set {
                this.inaccessibleObjectsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public VsanHealthThreshold capacityThreshold {
            get {
                return this.capacityThresholdField;
            }
            set {
                this.capacityThresholdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public VsanClusterHealthSummary health {
            get {
                return this.healthField;
            }
            set {
                this.healthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long dataToResync {
            get {
                return this.dataToResyncField;
            }
            set {
                this.dataToResyncField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataToResyncSpecified {
            get {
                return this.dataToResyncFieldSpecified;
            }
            set {
                this.dataToResyncFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string dedupStoreHealth {
            get {
                return this.dedupStoreHealthField;
            }
            set {
                this.dedupStoreHealthField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanFaultDomainResourceCheckResult : EntityResourceCheckDetails {
        VsanHostResourceCheckResult[] hostsField;

        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=0)]
        public VsanHostResourceCheckResult[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHostResourceCheckResult : EntityResourceCheckDetails {
        ManagedObjectReference hostField;
        VsanDiskGroupResourceCheckResult[] diskGroupsField;
        VsanStoragePoolResourceCheckResult[] storagePoolsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("diskGroups", Order=1)]
        public VsanDiskGroupResourceCheckResult[] diskGroups {
            get {
                return this.diskGroupsField;
            }
            set {
                this.diskGroupsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("storagePools", Order=2)]
        public VsanStoragePoolResourceCheckResult[] storagePools {
            get {
                return this.storagePoolsField;
            }
            set {
                this.storagePoolsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanStoragePoolResourceCheckResult : EntityResourceCheckDetails {
        VsanStoragePoolDiskResourceCheckResult[] disksField;

        [System.Xml.Serialization.XmlElementAttribute("disks", Order=0)]
        public VsanStoragePoolDiskResourceCheckResult[] disks {
            get {
                return this.disksField;
            }
            set {
                this.disksField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanStoragePoolDiskResourceCheckResult : VsanDiskResourceCheckResult {
        string diskTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskType {
            get {
                return this.diskTypeField;
            }
            set {
                this.diskTypeField = value;
            }
        }
    }
}

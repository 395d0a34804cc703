namespace Evteto.Calderex.Vim {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanMixedEsxVersionInClientIssue : VsanUpgradeSystemPreflightCheckIssue {
        
        private string clusterNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string clusterName {
            get {
                return this.clusterNameField;
            }
            set {
                this.clusterNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanHostsCompressionOnlyNotSupported : VsanUpgradeSystemPreflightCheckIssue {
        
        private ManagedObjectReference[] hostsField;
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=0)]
        public ManagedObjectReference[] hosts {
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
    public class VsanDisallowEvacuateDataIssue : VsanUpgradeSystemPreflightCheckIssue {
        
        private ManagedObjectReference[] hostsField;
        
        [System.Xml.Serialization.XmlElementAttribute("hosts", Order=0)]
        public ManagedObjectReference[] hosts {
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
    public class VsanDisallowDataMovementIssue : VsanUpgradeSystemPreflightCheckIssue {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanUpgradeSystemUpgradeHistoryItem : DynamicData {
        
        private System.DateTime timestampField;
        
        private ManagedObjectReference hostField;
        
        private string messageField;
        
        private ManagedObjectReference taskField;
        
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
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference task {
            get {
                return this.taskField;
            }
            set {
                this.taskField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanUpgradeSystemUpgradeHistoryPreflightFail : VsanUpgradeSystemUpgradeHistoryItem {
        
        private VsanUpgradeSystemPreflightCheckResult preflightResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanUpgradeSystemPreflightCheckResult preflightResult {
            get {
                return this.preflightResultField;
            }
            set {
                this.preflightResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanUpgradeSystemPreflightCheckResult : DynamicData {
        
        private VsanUpgradeSystemPreflightCheckIssue[] issuesField;
        
        private VsanHostDiskMapping diskMappingToRestoreField;
        
        [System.Xml.Serialization.XmlElementAttribute("issues", Order=0)]
        public VsanUpgradeSystemPreflightCheckIssue[] issues {
            get {
                return this.issuesField;
            }
            set {
                this.issuesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanHostDiskMapping diskMappingToRestore {
            get {
                return this.diskMappingToRestoreField;
            }
            set {
                this.diskMappingToRestoreField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanDiskFormatConversionCheckResult : VsanUpgradeSystemPreflightCheckResult {
        
        private bool isSupportedField;
        
        private int targetVersionField;
        
        private bool targetVersionFieldSpecified;
        
        private bool isDataMovementRequiredField;
        
        private bool isDataMovementRequiredFieldSpecified;
        
        private string storagePoolDiskField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool isSupported {
            get {
                return this.isSupportedField;
            }
            set {
                this.isSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int targetVersion {
            get {
                return this.targetVersionField;
            }
            set {
                this.targetVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetVersionSpecified {
            get {
                return this.targetVersionFieldSpecified;
            }
            set {
                this.targetVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=2)]
        public bool isDataMovementRequired {
            get {
                return this.isDataMovementRequiredField;
            }
            set {
                this.isDataMovementRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDataMovementRequiredSpecified {
            get {
                return this.isDataMovementRequiredFieldSpecified;
            }
            set {
                this.isDataMovementRequiredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=3)]
        public string storagePoolDisk {
            get {
                return this.storagePoolDiskField;
            }
            set {
                this.storagePoolDiskField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VsanUpgradeSystemUpgradeHistoryDiskGroupOp : VsanUpgradeSystemUpgradeHistoryItem {
        
        private string operationField;
        
        private VsanHostDiskMapping diskMappingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VsanHostDiskMapping diskMapping {
            get {
                return this.diskMappingField;
            }
            set {
                this.diskMappingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanUpgradeSystemUpgradeHistoryStoragePoolOp : VsanUpgradeSystemUpgradeHistoryItem {
        
        private string operationField;
        
        private VimVsanHostStoragePoolDiskInfo diskInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VimVsanHostStoragePoolDiskInfo diskInfo {
            get {
                return this.diskInfoField;
            }
            set {
                this.diskInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class AlarmState : DynamicData {
        
        private string keyField;
        
        private ManagedObjectReference entityField;
        
        private ManagedObjectReference alarmField;
        
        private ManagedEntityStatus overallStatusField;
        
        private System.DateTime timeField;
        
        private bool acknowledgedField;
        
        private bool acknowledgedFieldSpecified;
        
        private string acknowledgedByUserField;
        
        private System.DateTime acknowledgedTimeField;
        
        private bool acknowledgedTimeFieldSpecified;
        
        private int eventKeyField;
        
        private bool eventKeyFieldSpecified;
        
        private bool disabledField;
        
        private bool disabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference alarm {
            get {
                return this.alarmField;
            }
            set {
                this.alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedEntityStatus overallStatus {
            get {
                return this.overallStatusField;
            }
            set {
                this.overallStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool acknowledged {
            get {
                return this.acknowledgedField;
            }
            set {
                this.acknowledgedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acknowledgedSpecified {
            get {
                return this.acknowledgedFieldSpecified;
            }
            set {
                this.acknowledgedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string acknowledgedByUser {
            get {
                return this.acknowledgedByUserField;
            }
            set {
                this.acknowledgedByUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime acknowledgedTime {
            get {
                return this.acknowledgedTimeField;
            }
            set {
                this.acknowledgedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acknowledgedTimeSpecified {
            get {
                return this.acknowledgedTimeFieldSpecified;
            }
            set {
                this.acknowledgedTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int eventKey {
            get {
                return this.eventKeyField;
            }
            set {
                this.eventKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventKeySpecified {
            get {
                return this.eventKeyFieldSpecified;
            }
            set {
                this.eventKeyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disabledSpecified {
            get {
                return this.disabledFieldSpecified;
            }
            set {
                this.disabledFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class ClusterAction : DynamicData {
        
        private string typeField;
        
        private ManagedObjectReference targetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class StoragePlacementAction : ClusterAction {
        
        private ManagedObjectReference vmField;
        
        private VirtualMachineRelocateSpec relocateSpecField;
        
        private ManagedObjectReference destinationField;
        
        private float spaceUtilBeforeField;
        
        private bool spaceUtilBeforeFieldSpecified;
        
        private float spaceDemandBeforeField;
        
        private bool spaceDemandBeforeFieldSpecified;
        
        private float spaceUtilAfterField;
        
        private bool spaceUtilAfterFieldSpecified;
        
        private float spaceDemandAfterField;
        
        private bool spaceDemandAfterFieldSpecified;
        
        private float ioLatencyBeforeField;
        
        private bool ioLatencyBeforeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualMachineRelocateSpec relocateSpec {
            get {
                return this.relocateSpecField;
            }
            set {
                this.relocateSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public float spaceUtilBefore {
            get {
                return this.spaceUtilBeforeField;
            }
            set {
                this.spaceUtilBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilBeforeSpecified {
            get {
                return this.spaceUtilBeforeFieldSpecified;
            }
            set {
                this.spaceUtilBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float spaceDemandBefore {
            get {
                return this.spaceDemandBeforeField;
            }
            set {
                this.spaceDemandBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceDemandBeforeSpecified {
            get {
                return this.spaceDemandBeforeFieldSpecified;
            }
            set {
                this.spaceDemandBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float spaceUtilAfter {
            get {
                return this.spaceUtilAfterField;
            }
            set {
                this.spaceUtilAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilAfterSpecified {
            get {
                return this.spaceUtilAfterFieldSpecified;
            }
            set {
                this.spaceUtilAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float spaceDemandAfter {
            get {
                return this.spaceDemandAfterField;
            }
            set {
                this.spaceDemandAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceDemandAfterSpecified {
            get {
                return this.spaceDemandAfterFieldSpecified;
            }
            set {
                this.spaceDemandAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float ioLatencyBefore {
            get {
                return this.ioLatencyBeforeField;
            }
            set {
                this.ioLatencyBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencyBeforeSpecified {
            get {
                return this.ioLatencyBeforeFieldSpecified;
            }
            set {
                this.ioLatencyBeforeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class StorageMigrationAction : ClusterAction {
        
        private ManagedObjectReference vmField;
        
        private VirtualMachineRelocateSpec relocateSpecField;
        
        private ManagedObjectReference sourceField;
        
        private ManagedObjectReference destinationField;
        
        private long sizeTransferredField;
        
        private float spaceUtilSrcBeforeField;
        
        private bool spaceUtilSrcBeforeFieldSpecified;
        
        private float spaceUtilDstBeforeField;
        
        private bool spaceUtilDstBeforeFieldSpecified;
        
        private float spaceUtilSrcAfterField;
        
        private bool spaceUtilSrcAfterFieldSpecified;
        
        private float spaceUtilDstAfterField;
        
        private bool spaceUtilDstAfterFieldSpecified;
        
        private float ioLatencySrcBeforeField;
        
        private bool ioLatencySrcBeforeFieldSpecified;
        
        private float ioLatencyDstBeforeField;
        
        private bool ioLatencyDstBeforeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualMachineRelocateSpec relocateSpec {
            get {
                return this.relocateSpecField;
            }
            set {
                this.relocateSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long sizeTransferred {
            get {
                return this.sizeTransferredField;
            }
            set {
                this.sizeTransferredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public float spaceUtilSrcBefore {
            get {
                return this.spaceUtilSrcBeforeField;
            }
            set {
                this.spaceUtilSrcBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilSrcBeforeSpecified {
            get {
                return this.spaceUtilSrcBeforeFieldSpecified;
            }
            set {
                this.spaceUtilSrcBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float spaceUtilDstBefore {
            get {
                return this.spaceUtilDstBeforeField;
            }
            set {
                this.spaceUtilDstBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilDstBeforeSpecified {
            get {
                return this.spaceUtilDstBeforeFieldSpecified;
            }
            set {
                this.spaceUtilDstBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float spaceUtilSrcAfter {
            get {
                return this.spaceUtilSrcAfterField;
            }
            set {
                this.spaceUtilSrcAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilSrcAfterSpecified {
            get {
                return this.spaceUtilSrcAfterFieldSpecified;
            }
            set {
                this.spaceUtilSrcAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public float spaceUtilDstAfter {
            get {
                return this.spaceUtilDstAfterField;
            }
            set {
                this.spaceUtilDstAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilDstAfterSpecified {
            get {
                return this.spaceUtilDstAfterFieldSpecified;
            }
            set {
                this.spaceUtilDstAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public float ioLatencySrcBefore {
            get {
                return this.ioLatencySrcBeforeField;
            }
            set {
                this.ioLatencySrcBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencySrcBeforeSpecified {
            get {
                return this.ioLatencySrcBeforeFieldSpecified;
            }
            set {
                this.ioLatencySrcBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float ioLatencyDstBefore {
            get {
                return this.ioLatencyDstBeforeField;
            }
            set {
                this.ioLatencyDstBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencyDstBeforeSpecified {
            get {
                return this.ioLatencyDstBeforeFieldSpecified;
            }
            set {
                this.ioLatencyDstBeforeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HbrDiskMigrationAction : ClusterAction {
        
        private string collectionIdField;
        
        private string collectionNameField;
        
        private string[] diskIdsField;
        
        private ManagedObjectReference sourceField;
        
        private ManagedObjectReference destinationField;
        
        private long sizeTransferredField;
        
        private float spaceUtilSrcBeforeField;
        
        private bool spaceUtilSrcBeforeFieldSpecified;
        
        private float spaceUtilDstBeforeField;
        
        private bool spaceUtilDstBeforeFieldSpecified;
        
        private float spaceUtilSrcAfterField;
        
        private bool spaceUtilSrcAfterFieldSpecified;
        
        private float spaceUtilDstAfterField;
        
        private bool spaceUtilDstAfterFieldSpecified;
        
        private float ioLatencySrcBeforeField;
        
        private bool ioLatencySrcBeforeFieldSpecified;
        
        private float ioLatencyDstBeforeField;
        
        private bool ioLatencyDstBeforeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string collectionId {
            get {
                return this.collectionIdField;
            }
            set {
                this.collectionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string collectionName {
            get {
                return this.collectionNameField;
            }
            set {
                this.collectionNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("diskIds", Order=2)]
        public string[] diskIds {
            get {
                return this.diskIdsField;
            }
            set {
                this.diskIdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long sizeTransferred {
            get {
                return this.sizeTransferredField;
            }
            set {
                this.sizeTransferredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public float spaceUtilSrcBefore {
            get {
                return this.spaceUtilSrcBeforeField;
            }
            set {
                this.spaceUtilSrcBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilSrcBeforeSpecified {
            get {
                return this.spaceUtilSrcBeforeFieldSpecified;
            }
            set {
                this.spaceUtilSrcBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public float spaceUtilDstBefore {
            get {
                return this.spaceUtilDstBeforeField;
            }
            set {
                this.spaceUtilDstBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilDstBeforeSpecified {
            get {
                return this.spaceUtilDstBeforeFieldSpecified;
            }
            set {
                this.spaceUtilDstBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public float spaceUtilSrcAfter {
            get {
                return this.spaceUtilSrcAfterField;
            }
            set {
                this.spaceUtilSrcAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilSrcAfterSpecified {
            get {
                return this.spaceUtilSrcAfterFieldSpecified;
            }
            set {
                this.spaceUtilSrcAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public float spaceUtilDstAfter {
            get {
                return this.spaceUtilDstAfterField;
            }
            set {
                this.spaceUtilDstAfterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spaceUtilDstAfterSpecified {
            get {
                return this.spaceUtilDstAfterFieldSpecified;
            }
            set {
                this.spaceUtilDstAfterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float ioLatencySrcBefore {
            get {
                return this.ioLatencySrcBeforeField;
            }
            set {
                this.ioLatencySrcBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencySrcBeforeSpecified {
            get {
                return this.ioLatencySrcBeforeFieldSpecified;
            }
            set {
                this.ioLatencySrcBeforeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public float ioLatencyDstBefore {
            get {
                return this.ioLatencyDstBeforeField;
            }
            set {
                this.ioLatencyDstBeforeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ioLatencyDstBeforeSpecified {
            get {
                return this.ioLatencyDstBeforeFieldSpecified;
            }
            set {
                this.ioLatencyDstBeforeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PlacementAction : ClusterAction {
        
        private ManagedObjectReference vmField;
        
        private ManagedObjectReference targetHostField;
        
        private VirtualMachineRelocateSpec relocateSpecField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference targetHost {
            get {
                return this.targetHostField;
            }
            set {
                this.targetHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualMachineRelocateSpec relocateSpec {
            get {
                return this.relocateSpecField;
            }
            set {
                this.relocateSpecField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class ClusterMigrationAction : ClusterAction {
        
        private ClusterDrsMigration drsMigrationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterDrsMigration drsMigration {
            get {
                return this.drsMigrationField;
            }
            set {
                this.drsMigrationField = value;
            }
        }
    }
}

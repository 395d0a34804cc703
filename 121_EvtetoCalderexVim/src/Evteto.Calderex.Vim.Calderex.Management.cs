namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class VsanSpaceUsageWithDatastoreType : DynamicData {
        
        private VsanSpaceUsage spaceUsageField;

        private string datastoreTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VsanSpaceUsage spaceUsage {
            get {
                return this.spaceUsageField;
            }
            set {
                this.spaceUsageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string datastoreType {
            get {
                return this.datastoreTypeField;
            }
            set {
                this.datastoreTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public class VsanSpaceUsage : DynamicData {
        
        private long totalCapacityBField;
        
        private long freeCapacityBField;
        
        private bool freeCapacityBFieldSpecified;
        
        private VsanObjectSpaceSummary spaceOverviewField;
        
        private VsanSpaceUsageDetailResult spaceDetailField;
        
        private VimVsanDataEfficiencyCapacityState efficientCapacityField;
        
        private VsanWhatifCapacity[] whatifCapacitiesField;
        
        private long uncommittedBField;
        
        private bool uncommittedBFieldSpecified;
        
        private VsanHealthThreshold capacityHealthThresholdField;
        
        private VsanSpaceEfficiencyRatio spaceEfficiencyRatioField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long totalCapacityB {
            get {
                return this.totalCapacityBField;
            }
            set {
                this.totalCapacityBField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long freeCapacityB {
            get {
                return this.freeCapacityBField;
            }
            set {
                this.freeCapacityBField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool freeCapacityBSpecified {
            get {
                return this.freeCapacityBFieldSpecified;
            }
            set {
                this.freeCapacityBFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VsanObjectSpaceSummary spaceOverview {
            get {
                return this.spaceOverviewField;
            }
            set {
                this.spaceOverviewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanSpaceUsageDetailResult spaceDetail {
            get {
                return this.spaceDetailField;
            }
            set {
                this.spaceDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=4)]
        public VimVsanDataEfficiencyCapacityState efficientCapacity {
            get {
                return this.efficientCapacityField;
            }
            set {
                this.efficientCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("whatifCapacities", Namespace="urn:vsan", Order=5)]
        public VsanWhatifCapacity[] whatifCapacities {
            get {
                return this.whatifCapacitiesField;
            }
            set {
                this.whatifCapacitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=6)]
        public long uncommittedB {
            get {
                return this.uncommittedBField;
            }
            set {
                this.uncommittedBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uncommittedBSpecified {
            get {
                return this.uncommittedBFieldSpecified;
            }
            set {
                this.uncommittedBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=7)]
        public VsanHealthThreshold capacityHealthThreshold {
            get {
                return this.capacityHealthThresholdField;
            }
            set {
                this.capacityHealthThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:vsan", Order=8)]
        public VsanSpaceEfficiencyRatio spaceEfficiencyRatio {
            get {
                return this.spaceEfficiencyRatioField;
            }
            set {
                this.spaceEfficiencyRatioField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public class VsanSpaceUsageDetailResult : DynamicData {
        
        private VsanObjectSpaceSummary[] spaceUsageByObjectTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute("spaceUsageByObjectType", Order=0)]
        public VsanObjectSpaceSummary[] spaceUsageByObjectType {
            get {
                return this.spaceUsageByObjectTypeField;
            }
            set {
                this.spaceUsageByObjectTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class VsanWhatifCapacity : DynamicData {
        
        private long totalWhatifCapacityBField;
        
        private long freeWhatifCapacityBField;
        
        private VirtualMachineProfileSpec storagePolicyField;
        
        private bool isSatisfiableField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long totalWhatifCapacityB {
            get {
                return this.totalWhatifCapacityBField;
            }
            set {
                this.totalWhatifCapacityBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long freeWhatifCapacityB {
            get {
                return this.freeWhatifCapacityBField;
            }
            set {
                this.freeWhatifCapacityBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualMachineProfileSpec storagePolicy {
            get {
                return this.storagePolicyField;
            }
            set {
                this.storagePolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool isSatisfiable {
            get {
                return this.isSatisfiableField;
            }
            set {
                this.isSatisfiableField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class VsanSpaceEfficiencyRatio : DynamicData {
        
        private float overallRatioField;
        
        private bool overallRatioFieldSpecified;
        
        private float compressionRatioField;
        
        private bool compressionRatioFieldSpecified;
        
        private float dedupRatioField;
        
        private bool dedupRatioFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public float overallRatio {
            get {
                return this.overallRatioField;
            }
            set {
                this.overallRatioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallRatioSpecified {
            get {
                return this.overallRatioFieldSpecified;
            }
            set {
                this.overallRatioFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public float compressionRatio {
            get {
                return this.compressionRatioField;
            }
            set {
                this.compressionRatioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool compressionRatioSpecified {
            get {
                return this.compressionRatioFieldSpecified;
            }
            set {
                this.compressionRatioFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public float dedupRatio {
            get {
                return this.dedupRatioField;
            }
            set {
                this.dedupRatioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dedupRatioSpecified {
            get {
                return this.dedupRatioFieldSpecified;
            }
            set {
                this.dedupRatioFieldSpecified = value;
            }
        }
    }
}

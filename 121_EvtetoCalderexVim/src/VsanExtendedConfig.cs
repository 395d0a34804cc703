using System.ServiceModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanExtendedConfig : DynamicData {
        
        private long objectRepairTimerField;
        
        private bool objectRepairTimerFieldSpecified;
        
        private bool disableSiteReadLocalityField;
        
        private bool disableSiteReadLocalityFieldSpecified;
        
        private bool enableCustomizedSwapObjectField;
        
        private bool enableCustomizedSwapObjectFieldSpecified;
        
        private bool largeScaleClusterSupportField;
        
        private bool largeScaleClusterSupportFieldSpecified;
        
        private VsanProactiveRebalanceInfo proactiveRebalanceInfoField;
        
        private VsanCapacityReservationInfo capacityReservationInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long objectRepairTimer {
            get {
                return this.objectRepairTimerField;
            }
            set {
                this.objectRepairTimerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool objectRepairTimerSpecified {
            get {
                return this.objectRepairTimerFieldSpecified;
            }
            set {
                this.objectRepairTimerFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool disableSiteReadLocality {
            get {
                return this.disableSiteReadLocalityField;
            }
            set {
                this.disableSiteReadLocalityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableSiteReadLocalitySpecified {
            get {
                return this.disableSiteReadLocalityFieldSpecified;
            }
            set {
                this.disableSiteReadLocalityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableCustomizedSwapObject {
            get {
                return this.enableCustomizedSwapObjectField;
            }
            set {
                this.enableCustomizedSwapObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCustomizedSwapObjectSpecified {
            get {
                return this.enableCustomizedSwapObjectFieldSpecified;
            }
            set {
                this.enableCustomizedSwapObjectFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool largeScaleClusterSupport {
            get {
                return this.largeScaleClusterSupportField;
            }
            set {
                this.largeScaleClusterSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool largeScaleClusterSupportSpecified {
            get {
                return this.largeScaleClusterSupportFieldSpecified;
            }
            set {
                this.largeScaleClusterSupportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VsanProactiveRebalanceInfo proactiveRebalanceInfo {
            get {
                return this.proactiveRebalanceInfoField;
            }
            set {
                this.proactiveRebalanceInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VsanCapacityReservationInfo capacityReservationInfo {
            get {
                return this.capacityReservationInfoField;
            }
            set {
                this.capacityReservationInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanProactiveRebalanceInfo : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private int thresholdField;
        
        private bool thresholdFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vsan")]
    public class VsanCapacityReservationInfo : DynamicData {
        
        private string hostRebuildThresholdField;
        
        private string vsanOpSpaceThresholdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostRebuildThreshold {
            get {
                return this.hostRebuildThresholdField;
            }
            set {
                this.hostRebuildThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vsanOpSpaceThreshold {
            get {
                return this.vsanOpSpaceThresholdField;
            }
            set {
                this.vsanOpSpaceThresholdField = value;
            }
        }
    }
}

namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class CnsPlacementResult : DynamicData {
        
        private ManagedObjectReference datastoreField;
        
        private LocalizedMethodFault1[] placementFaultsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("placementFaults", Order=1)]
        public LocalizedMethodFault1[] placementFaults {
            get {
                return this.placementFaultsField;
            }
            set {
                this.placementFaultsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(TypeName="LocalizedMethodFault", Namespace="urn:vsan")]
    public class LocalizedMethodFault1 : DynamicData {
        
        private MethodFault faultField;
        
        private string localizedMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MethodFault fault {
            get {
                return this.faultField;
            }
            set {
                this.faultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string localizedMessage {
            get {
                return this.localizedMessageField;
            }
            set {
                this.localizedMessageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class CnsVolume : DynamicData {
        
        private CnsVolumeId volumeIdField;
        
        private string datastoreUrlField;
        
        private string nameField;
        
        private string volumeTypeField;
        
        private string storagePolicyIdField;

        private CnsVolumeMetadata metadataField;
        
        private CnsBackingObjectDetails backingObjectDetailsField;
        
        private string complianceStatusField;
        
        private string datastoreAccessibilityStatusField;
        
        private string healthStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CnsVolumeId volumeId {
            get {
                return this.volumeIdField;
            }
            set {
                this.volumeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string datastoreUrl {
            get {
                return this.datastoreUrlField;
            }
            set {
                this.datastoreUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string volumeType {
            get {
                return this.volumeTypeField;
            }
            set {
                this.volumeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string storagePolicyId {
            get {
                return this.storagePolicyIdField;
            }
            set {
                this.storagePolicyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CnsVolumeMetadata metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CnsBackingObjectDetails backingObjectDetails {
            get {
                return this.backingObjectDetailsField;
            }
            set {
                this.backingObjectDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string complianceStatus {
            get {
                return this.complianceStatusField;
            }
            set {
                this.complianceStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string datastoreAccessibilityStatus {
            get {
                return this.datastoreAccessibilityStatusField;
            }
            set {
                this.datastoreAccessibilityStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string healthStatus {
            get {
                return this.healthStatusField;
            }
            set {
                this.healthStatusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class CnsVolumeOperationResult : DynamicData {
        
        private CnsVolumeId volumeIdField;
        
        private LocalizedMethodFault1 faultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CnsVolumeId volumeId {
            get {
                return this.volumeIdField;
            }
            set {
                this.volumeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LocalizedMethodFault1 fault {
            get {
                return this.faultField;
            }
            set {
                this.faultField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class CnsVolumeCreateResult : CnsVolumeOperationResult {
        
        private string nameField;
        
        private CnsPlacementResult[] placementResultsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("placementResults", Order=1)]
        public CnsPlacementResult[] placementResults {
            get {
                return this.placementResultsField;
            }
            set {
                this.placementResultsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class CnsVolumeAttachResult : CnsVolumeOperationResult {
        
        private string diskUUIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskUUID {
            get {
                return this.diskUUIDField;
            }
            set {
                this.diskUUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class CnsAsyncQueryResult : CnsVolumeOperationResult {
        
        private CnsQueryResult queryResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CnsQueryResult queryResult {
            get {
                return this.queryResultField;
            }
            set {
                this.queryResultField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vsan")]
    public class CnsQueryResult : DynamicData {
        
        private CnsVolume[] volumesField;
        
        private CnsCursor cursorField;
        
        [System.Xml.Serialization.XmlElementAttribute("volumes", Order=0)]
        public CnsVolume[] volumes {
            get {
                return this.volumesField;
            }
            set {
                this.volumesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CnsCursor cursor {
            get {
                return this.cursorField;
            }
            set {
                this.cursorField = value;
            }
        }
    }
}

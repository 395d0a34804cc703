using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
            
namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class CreateDiagnosticPartitionRequestType {
        private ManagedObjectReference _thisField;
        
        private HostDiagnosticPartitionCreateSpec specField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public HostDiagnosticPartitionCreateSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostDiagnosticPartitionCreateSpec : DynamicData {
        
        private string storageTypeField;
        
        private string diagnosticTypeField;
        
        private HostScsiDiskPartition idField;
        
        private HostDiskPartitionSpec partitionField;
        
        private bool activeField;
        
        private bool activeFieldSpecified;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string storageType {
            get {
                return this.storageTypeField;
            }
            set {
                this.storageTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string diagnosticType {
            get {
                return this.diagnosticTypeField;
            }
            set {
                this.diagnosticTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public HostScsiDiskPartition id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public HostDiskPartitionSpec partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool activeSpecified {
            get {
                return this.activeFieldSpecified;
            }
            set {
                this.activeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryPartitionCreateDescRequestType {
        private ManagedObjectReference _thisField;
        
        private string diskUuidField;
        
        private string diagnosticTypeField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string diskUuid {
            get {
                return this.diskUuidField;
            }
            set {
                this.diskUuidField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string diagnosticType {
            get {
                return this.diagnosticTypeField;
            }
            set {
                this.diagnosticTypeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryPartitionCreateOptionsRequestType {
        private ManagedObjectReference _thisField;
        
        private string storageTypeField;
        
        private string diagnosticTypeField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string storageType {
            get {
                return this.storageTypeField;
            }
            set {
                this.storageTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string diagnosticType {
            get {
                return this.diagnosticTypeField;
            }
            set {
                this.diagnosticTypeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class SelectActivePartitionRequestType {
        private ManagedObjectReference _thisField;
        
        private HostScsiDiskPartition partitionField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public HostScsiDiskPartition partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryAvailablePartitionRequestType {
        private ManagedObjectReference _thisField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public ManagedObjectReference _this {
            get {
                return this._thisField;
            }
            set {
                this._thisField = value;
            }
        }
    }
}

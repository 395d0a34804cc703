using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
            
namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class CreateVvolDatastoreRequestType {
        private ManagedObjectReference _thisField;
        
        private HostDatastoreSystemVvolDatastoreSpec specField;
        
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
        public HostDatastoreSystemVvolDatastoreSpec spec {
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
    public class HostDatastoreSystemVvolDatastoreSpec : DynamicData {
        
        private string nameField;
        
        private string scIdField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string scId {
            get {
                return this.scIdField;
            }
            set {
                this.scIdField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class CreateLocalDatastoreRequestType {
        private ManagedObjectReference _thisField;
        
        private string nameField;
        
        private string pathField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class CreateNasDatastoreRequestType {
        private ManagedObjectReference _thisField;
        
        private HostNasVolumeSpec specField;
        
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
        public HostNasVolumeSpec spec {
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
    public class ExpandVmfsDatastoreRequestType {
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference datastoreField;
        
        private VmfsDatastoreExpandSpec specField;
        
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
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public VmfsDatastoreExpandSpec spec {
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
    public class VmfsDatastoreExpandSpec : VmfsDatastoreSpec {
        
        private HostDiskPartitionSpec partitionField;
        
        private HostScsiDiskPartition extentField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public HostDiskPartitionSpec partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public HostScsiDiskPartition extent {
            get {
                return this.extentField;
            }
            set {
                this.extentField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmfsDatastoreSpec : DynamicData {
        
        private string diskUuidField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string diskUuid {
            get {
                return this.diskUuidField;
            }
            set {
                this.diskUuidField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmfsDatastoreExtendSpec : VmfsDatastoreSpec {
        
        private HostDiskPartitionSpec partitionField;
        
        private HostScsiDiskPartition[] extentField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public HostDiskPartitionSpec partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("extent", Order=1)]
        public HostScsiDiskPartition[] extent {
            get {
                return this.extentField;
            }
            set {
                this.extentField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmfsDatastoreCreateSpec : VmfsDatastoreSpec {
        
        private HostDiskPartitionSpec partitionField;
        
        private HostVmfsSpec vmfsField;
        
        private HostScsiDiskPartition[] extentField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public HostDiskPartitionSpec partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public HostVmfsSpec vmfs {
            get {
                return this.vmfsField;
            }
            set {
                this.vmfsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("extent", Order=2)]
        public HostScsiDiskPartition[] extent {
            get {
                return this.extentField;
            }
            set {
                this.extentField = value;
            }
        }
    }
}

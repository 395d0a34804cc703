using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
            
namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class ConfigureDatastorePrincipalRequestType {
        private ManagedObjectReference _thisField;
        
        private string userNameField;
        
        private string passwordField;
        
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
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RemoveDatastoreExRequestType {
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference[] datastoreField;
        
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
        [XmlElementAttribute("datastore", Order=1)]
        public ManagedObjectReference[] datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryMaxQueueDepthRequestType {
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference datastoreField;
        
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
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class SetMaxQueueDepthRequestType {
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference datastoreField;
        
        private long maxQdepthField;
        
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
        public long maxQdepth {
            get {
                return this.maxQdepthField;
            }
            set {
                this.maxQdepthField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RemoveDatastoreRequestType {
        private ManagedObjectReference _thisField;
        
        private ManagedObjectReference datastoreField;
        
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
    }
}

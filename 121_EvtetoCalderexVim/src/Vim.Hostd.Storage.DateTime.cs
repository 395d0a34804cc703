using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
            
namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class TestTimeServiceRequestType {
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

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class RefreshDateTimeSystemRequestType {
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

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateDateTimeRequestType {
        private ManagedObjectReference _thisField;
        
        private System.DateTime dateTimeField;
        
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
        public System.DateTime dateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryDateTimeRequestType {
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

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryAvailableTimeZonesRequestType {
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

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class UpdateDateTimeConfigRequestType {
        private ManagedObjectReference _thisField;
        
        private HostDateTimeConfig configField;
        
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
        public HostDateTimeConfig config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
    }
}

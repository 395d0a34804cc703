using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
            
namespace Evteto.Calderex.Vim {
    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class ResignatureUnresolvedVmfsVolumeRequestType {
        private ManagedObjectReference _thisField;
        
        private HostUnresolvedVmfsResignatureSpec resolutionSpecField;
        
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
        public HostUnresolvedVmfsResignatureSpec resolutionSpec {
            get {
                return this.resolutionSpecField;
            }
            set {
                this.resolutionSpecField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostUnresolvedVmfsResignatureSpec : DynamicData {
        
        private string[] extentDevicePathField;
        
        /// <remarks/>
        [XmlElementAttribute("extentDevicePath", Order=0)]
        public string[] extentDevicePath {
            get {
                return this.extentDevicePathField;
            }
            set {
                this.extentDevicePathField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:vim25")]
    public class QueryUnresolvedVmfsVolumesRequestType {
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

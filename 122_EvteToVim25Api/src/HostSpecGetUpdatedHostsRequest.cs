using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using EvteTo.Vim25Api;

namespace EvteTo.Vim25Api {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostSpecGetUpdatedHosts", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostSpecGetUpdatedHostsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public string startChangeID;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public string endChangeID;
        
        /// <remarks/>
        public HostSpecGetUpdatedHostsRequest() {
        }
        
        /// <remarks/>
        public HostSpecGetUpdatedHostsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string startChangeID, string endChangeID) {
            this._this = _this;
            this.startChangeID = startChangeID;
            this.endChangeID = endChangeID;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostSpecGetUpdatedHostsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostSpecGetUpdatedHostsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ManagedObjectReference[] returnval;
        
        /// <remarks/>
        public HostSpecGetUpdatedHostsResponse() {
        }
        
        /// <remarks/>
        public HostSpecGetUpdatedHostsResponse(EvteTo.Vim25Api.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
}

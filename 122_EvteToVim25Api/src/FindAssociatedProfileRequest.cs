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
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAssociatedProfile", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindAssociatedProfileRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference entity;
        
        /// <remarks/>
        public FindAssociatedProfileRequest() {
        }
        
        /// <remarks/>
        public FindAssociatedProfileRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference entity) {
            this._this = _this;
            this.entity = entity;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindAssociatedProfileResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class FindAssociatedProfileResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ManagedObjectReference[] returnval;
        
        /// <remarks/>
        public FindAssociatedProfileResponse() {
        }
        
        /// <remarks/>
        public FindAssociatedProfileResponse(EvteTo.Vim25Api.ManagedObjectReference[] returnval) {
            this.returnval = returnval;
        }
    }
}

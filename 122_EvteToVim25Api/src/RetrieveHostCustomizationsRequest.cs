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
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveHostCustomizations", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveHostCustomizationsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("hosts")]
        public EvteTo.Vim25Api.ManagedObjectReference[] hosts;
        
        /// <remarks/>
        public RetrieveHostCustomizationsRequest() {
        }
        
        /// <remarks/>
        public RetrieveHostCustomizationsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] hosts) {
            this._this = _this;
            this.hosts = hosts;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveHostCustomizationsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class RetrieveHostCustomizationsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.StructuredCustomizations[] returnval;
        
        /// <remarks/>
        public RetrieveHostCustomizationsResponse() {
        }
        
        /// <remarks/>
        public RetrieveHostCustomizationsResponse(EvteTo.Vim25Api.StructuredCustomizations[] returnval) {
            this.returnval = returnval;
        }
    }
}

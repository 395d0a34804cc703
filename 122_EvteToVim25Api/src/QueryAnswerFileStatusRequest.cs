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
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryAnswerFileStatus", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryAnswerFileStatusRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public EvteTo.Vim25Api.ManagedObjectReference[] host;
        
        /// <remarks/>
        public QueryAnswerFileStatusRequest() {
        }
        
        /// <remarks/>
        public QueryAnswerFileStatusRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] host) {
            this._this = _this;
            this.host = host;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryAnswerFileStatusResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class QueryAnswerFileStatusResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.AnswerFileStatusResult[] returnval;
        
        /// <remarks/>
        public QueryAnswerFileStatusResponse() {
        }
        
        /// <remarks/>
        public QueryAnswerFileStatusResponse(EvteTo.Vim25Api.AnswerFileStatusResult[] returnval) {
            this.returnval = returnval;
        }
    }
}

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
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckAnswerFileStatus_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CheckAnswerFileStatus_TaskRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("host")]
        public EvteTo.Vim25Api.ManagedObjectReference[] host;
        
        /// <remarks/>
        public CheckAnswerFileStatus_TaskRequest() {
        }
        
        /// <remarks/>
        public CheckAnswerFileStatus_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] host) {
            this._this = _this;
            this.host = host;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckAnswerFileStatus_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class CheckAnswerFileStatus_TaskResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        /// <remarks/>
        public CheckAnswerFileStatus_TaskResponse() {
        }
        
        /// <remarks/>
        public CheckAnswerFileStatus_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
}

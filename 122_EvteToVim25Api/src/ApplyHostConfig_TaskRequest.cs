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
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyHostConfig_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ApplyHostConfig_TaskRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference host;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.HostConfigSpec configSpec;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("userInput")]
        public EvteTo.Vim25Api.ProfileDeferredPolicyOptionParameter[] userInput;
        
        /// <remarks/>
        public ApplyHostConfig_TaskRequest() {
        }
        
        /// <remarks/>
        public ApplyHostConfig_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.HostConfigSpec configSpec, EvteTo.Vim25Api.ProfileDeferredPolicyOptionParameter[] userInput) {
            this._this = _this;
            this.host = host;
            this.configSpec = configSpec;
            this.userInput = userInput;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyHostConfig_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ApplyHostConfig_TaskResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        /// <remarks/>
        public ApplyHostConfig_TaskResponse() {
        }
        
        /// <remarks/>
        public ApplyHostConfig_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
}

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
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteHostProfile", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ExecuteHostProfileRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference host;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("deferredParam")]
        public EvteTo.Vim25Api.ProfileDeferredPolicyOptionParameter[] deferredParam;
        
        /// <remarks/>
        public ExecuteHostProfileRequest() {
        }
        
        /// <remarks/>
        public ExecuteHostProfileRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ProfileDeferredPolicyOptionParameter[] deferredParam) {
            this._this = _this;
            this.host = host;
            this.deferredParam = deferredParam;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteHostProfileResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ExecuteHostProfileResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ProfileExecuteResult returnval;
        
        /// <remarks/>
        public ExecuteHostProfileResponse() {
        }
        
        /// <remarks/>
        public ExecuteHostProfileResponse(EvteTo.Vim25Api.ProfileExecuteResult returnval) {
            this.returnval = returnval;
        }
    }
}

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
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateHostConfigTaskSpec_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class GenerateHostConfigTaskSpec_TaskRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("hostsInfo")]
        public EvteTo.Vim25Api.StructuredCustomizations[] hostsInfo;
        
        /// <remarks/>
        public GenerateHostConfigTaskSpec_TaskRequest() {
        }
        
        /// <remarks/>
        public GenerateHostConfigTaskSpec_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.StructuredCustomizations[] hostsInfo) {
            this._this = _this;
            this.hostsInfo = hostsInfo;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateHostConfigTaskSpec_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class GenerateHostConfigTaskSpec_TaskResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        /// <remarks/>
        public GenerateHostConfigTaskSpec_TaskResponse() {
        }
        
        /// <remarks/>
        public GenerateHostConfigTaskSpec_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
}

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
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyEntitiesConfig_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ApplyEntitiesConfig_TaskRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("applyConfigSpecs")]
        public EvteTo.Vim25Api.ApplyHostProfileConfigurationSpec[] applyConfigSpecs;
        
        /// <remarks/>
        public ApplyEntitiesConfig_TaskRequest() {
        }
        
        /// <remarks/>
        public ApplyEntitiesConfig_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ApplyHostProfileConfigurationSpec[] applyConfigSpecs) {
            this._this = _this;
            this.applyConfigSpecs = applyConfigSpecs;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyEntitiesConfig_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ApplyEntitiesConfig_TaskResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        /// <remarks/>
        public ApplyEntitiesConfig_TaskResponse() {
        }
        
        /// <remarks/>
        public ApplyEntitiesConfig_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
}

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
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateHostProfileComposition_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ValidateHostProfileComposition_TaskRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference source;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("targets")]
        public EvteTo.Vim25Api.ManagedObjectReference[] targets;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public EvteTo.Vim25Api.HostApplyProfile toBeMerged;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public EvteTo.Vim25Api.HostApplyProfile toReplaceWith;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        public EvteTo.Vim25Api.HostApplyProfile toBeDeleted;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=6)]
        public EvteTo.Vim25Api.HostApplyProfile enableStatusToBeCopied;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=7)]
        public bool errorOnly;
        
        /// <remarks/>
        public ValidateHostProfileComposition_TaskRequest() {
        }
        
        /// <remarks/>
        public ValidateHostProfileComposition_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference source, EvteTo.Vim25Api.ManagedObjectReference[] targets, EvteTo.Vim25Api.HostApplyProfile toBeMerged, EvteTo.Vim25Api.HostApplyProfile toReplaceWith, EvteTo.Vim25Api.HostApplyProfile toBeDeleted, EvteTo.Vim25Api.HostApplyProfile enableStatusToBeCopied, bool errorOnly) {
            this._this = _this;
            this.source = source;
            this.targets = targets;
            this.toBeMerged = toBeMerged;
            this.toReplaceWith = toReplaceWith;
            this.toBeDeleted = toBeDeleted;
            this.enableStatusToBeCopied = enableStatusToBeCopied;
            this.errorOnly = errorOnly;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateHostProfileComposition_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class ValidateHostProfileComposition_TaskResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        /// <remarks/>
        public ValidateHostProfileComposition_TaskResponse() {
        }
        
        /// <remarks/>
        public ValidateHostProfileComposition_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
}

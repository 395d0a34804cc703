namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CheckClone_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckClone_TaskResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public CheckClone_TaskResponse() {
        }
        
        public CheckClone_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
}

namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="HostRetrieveVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HostRetrieveVStorageObjectResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.VStorageObject returnval;
        
        public HostRetrieveVStorageObjectResponse() {
        }
        
        public HostRetrieveVStorageObjectResponse(EvteTo.Vim25Api.VStorageObject returnval) {
            this.returnval = returnval;
        }
    }
}

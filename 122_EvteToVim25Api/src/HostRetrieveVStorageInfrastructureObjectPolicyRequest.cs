namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="HostRetrieveVStorageInfrastructureObjectPolicy", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HostRetrieveVStorageInfrastructureObjectPolicyRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        public HostRetrieveVStorageInfrastructureObjectPolicyRequest() {
        }
        
        public HostRetrieveVStorageInfrastructureObjectPolicyRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            this._this = _this;
            this.datastore = datastore;
        }
    }
}

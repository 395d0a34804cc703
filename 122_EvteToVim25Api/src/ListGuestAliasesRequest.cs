namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ListGuestAliases", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListGuestAliasesRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference vm;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.GuestAuthentication auth;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public string username;
        
        public ListGuestAliasesRequest() {
        }
        
        public ListGuestAliasesRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, string username) {
            this._this = _this;
            this.vm = vm;
            this.auth = auth;
            this.username = username;
        }
    }
}

namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ListGuestAliasesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListGuestAliasesResponse {

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.GuestAliases[] returnval;
        
        public ListGuestAliasesResponse() {
        }
        
        public ListGuestAliasesResponse(EvteTo.Vim25Api.GuestAliases[] returnval) {
            this.returnval = returnval;
        }
    }
}

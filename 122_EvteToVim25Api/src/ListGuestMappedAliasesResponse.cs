namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ListGuestMappedAliasesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListGuestMappedAliasesResponse {

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.GuestMappedAliases[] returnval;
        
        public ListGuestMappedAliasesResponse() {
        }
        
        public ListGuestMappedAliasesResponse(EvteTo.Vim25Api.GuestMappedAliases[] returnval) {
            this.returnval = returnval;
        }
    }
}

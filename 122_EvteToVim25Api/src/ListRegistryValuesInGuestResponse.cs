namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ListRegistryValuesInGuestResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListRegistryValuesInGuestResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.GuestRegValueSpec[] returnval;
        
        public ListRegistryValuesInGuestResponse() {
        }
        
        public ListRegistryValuesInGuestResponse(EvteTo.Vim25Api.GuestRegValueSpec[] returnval) {
            this.returnval = returnval;
        }
    }
}

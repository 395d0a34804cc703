namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ListProcessesInGuestResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListProcessesInGuestResponse {

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.GuestProcessInfo[] returnval;
        
        public ListProcessesInGuestResponse() {
        }
        
        public ListProcessesInGuestResponse(EvteTo.Vim25Api.GuestProcessInfo[] returnval) {
            this.returnval = returnval;
        }
    }
}

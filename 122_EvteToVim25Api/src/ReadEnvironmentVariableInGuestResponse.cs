namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ReadEnvironmentVariableInGuestResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ReadEnvironmentVariableInGuestResponse {

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string[] returnval;
        
        public ReadEnvironmentVariableInGuestResponse() {
        }
        
        public ReadEnvironmentVariableInGuestResponse(string[] returnval) {
            this.returnval = returnval;
        }
    }
}

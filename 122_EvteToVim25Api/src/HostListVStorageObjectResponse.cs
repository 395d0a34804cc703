namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="HostListVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HostListVStorageObjectResponse {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ID[] returnval;
        
        public HostListVStorageObjectResponse() {
        }
        
        public HostListVStorageObjectResponse(EvteTo.Vim25Api.ID[] returnval) {
            this.returnval = returnval;
        }
    }
}

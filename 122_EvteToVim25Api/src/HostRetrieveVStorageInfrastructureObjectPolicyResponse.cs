namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="HostRetrieveVStorageInfrastructureObjectPolicyResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HostRetrieveVStorageInfrastructureObjectPolicyResponse {

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.vslmInfrastructureObjectPolicy[] returnval;
        
        public HostRetrieveVStorageInfrastructureObjectPolicyResponse() {
        }
        
        public HostRetrieveVStorageInfrastructureObjectPolicyResponse(EvteTo.Vim25Api.vslmInfrastructureObjectPolicy[] returnval) {
            this.returnval = returnval;
        }
    }
}

namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="HostSetVStorageObjectControlFlagsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HostSetVStorageObjectControlFlagsResponse {
        
        public HostSetVStorageObjectControlFlagsResponse() {
        }
    }
}

namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CheckRelocate_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckRelocate_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference vm;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.VirtualMachineRelocateSpec spec;

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("testType")]
        public string[] testType;
        
        public CheckRelocate_TaskRequest() {
        }
        
        public CheckRelocate_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.VirtualMachineRelocateSpec spec, string[] testType) {
            this._this = _this;
            this.vm = vm;
            this.spec = spec;
            this.testType = testType;
        }
    }
}

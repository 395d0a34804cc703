namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CheckClone_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckClone_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference vm;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference folder;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public string name;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public EvteTo.Vim25Api.VirtualMachineCloneSpec spec;

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("testType")]
        public string[] testType;
        
        public CheckClone_TaskRequest() {
        }
        
        public CheckClone_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference folder, string name, EvteTo.Vim25Api.VirtualMachineCloneSpec spec, string[] testType) {
            this._this = _this;
            this.vm = vm;
            this.folder = folder;
            this.name = name;
            this.spec = spec;
            this.testType = testType;
        }
    }
}

namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CheckMigrate_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CheckMigrate_TaskRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference vm;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference host;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public EvteTo.Vim25Api.ManagedObjectReference pool;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public EvteTo.Vim25Api.VirtualMachinePowerState state;

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("testType")]
        public string[] testType;
        
        public CheckMigrate_TaskRequest() {
        }
        
        public CheckMigrate_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.ManagedObjectReference host, EvteTo.Vim25Api.ManagedObjectReference pool, EvteTo.Vim25Api.VirtualMachinePowerState state, string[] testType) {
            this._this = _this;
            this.vm = vm;
            this.host = host;
            this.pool = pool;
            this.state = state;
            this.testType = testType;
        }
    }
}

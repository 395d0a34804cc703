namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="HostRetrieveVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class HostRetrieveVStorageObjectRequest {
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;

        [MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("diskInfoFlags")]
        public string[] diskInfoFlags;
        
        public HostRetrieveVStorageObjectRequest() {
        }
        
        public HostRetrieveVStorageObjectRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] diskInfoFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.diskInfoFlags = diskInfoFlags;
        }
    }
}

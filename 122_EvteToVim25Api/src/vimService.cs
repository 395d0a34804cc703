namespace EvteTo.Vim25Api {
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListTagsAttachedToVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListTagsAttachedToVStorageObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        public ListTagsAttachedToVStorageObjectRequest() {
        }
        
        public ListTagsAttachedToVStorageObjectRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id) {
            this._this = _this;
            this.id = id;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListTagsAttachedToVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class ListTagsAttachedToVStorageObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.VslmTagEntry[] returnval;
        
        public ListTagsAttachedToVStorageObjectResponse() {
        }
        
        public ListTagsAttachedToVStorageObjectResponse(EvteTo.Vim25Api.VslmTagEntry[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateDiskFromSnapshot_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CreateDiskFromSnapshot_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public EvteTo.Vim25Api.ID snapshotId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=6)]
        public EvteTo.Vim25Api.CryptoSpec crypto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=7)]
        public string path;
        
        public CreateDiskFromSnapshot_TaskRequest() {
        }
        
        public CreateDiskFromSnapshot_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, string name, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile, EvteTo.Vim25Api.CryptoSpec crypto, string path) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.snapshotId = snapshotId;
            this.name = name;
            this.profile = profile;
            this.crypto = crypto;
            this.path = path;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateDiskFromSnapshot_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class CreateDiskFromSnapshot_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public CreateDiskFromSnapshot_TaskResponse() {
        }
        
        public CreateDiskFromSnapshot_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VCenterUpdateVStorageObjectMetadataEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class VCenterUpdateVStorageObjectMetadataEx_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("metadata")]
        public EvteTo.Vim25Api.KeyValue[] metadata;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("deleteKeys")]
        public string[] deleteKeys;
        
        public VCenterUpdateVStorageObjectMetadataEx_TaskRequest() {
        }
        
        public VCenterUpdateVStorageObjectMetadataEx_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.KeyValue[] metadata, string[] deleteKeys) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.metadata = metadata;
            this.deleteKeys = deleteKeys;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VCenterUpdateVStorageObjectMetadataEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class VCenterUpdateVStorageObjectMetadataEx_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public VCenterUpdateVStorageObjectMetadataEx_TaskResponse() {
        }
        
        public VCenterUpdateVStorageObjectMetadataEx_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveProperties", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrievePropertiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("specSet")]
        public EvteTo.Vim25Api.PropertyFilterSpec[] specSet;
        
        public RetrievePropertiesRequest() {
        }
        
        public RetrievePropertiesRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PropertyFilterSpec[] specSet) {
            this._this = _this;
            this.specSet = specSet;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePropertiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrievePropertiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ObjectContent[] returnval;
        
        public RetrievePropertiesResponse() {
        }
        
        public RetrievePropertiesResponse(EvteTo.Vim25Api.ObjectContent[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePropertiesEx", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrievePropertiesExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("specSet")]
        public EvteTo.Vim25Api.PropertyFilterSpec[] specSet;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.RetrieveOptions options;
        
        public RetrievePropertiesExRequest() {
        }
        
        public RetrievePropertiesExRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PropertyFilterSpec[] specSet, EvteTo.Vim25Api.RetrieveOptions options) {
            this._this = _this;
            this.specSet = specSet;
            this.options = options;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePropertiesExResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class RetrievePropertiesExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.RetrieveResult returnval;
        
        public RetrievePropertiesExResponse() {
        }
        
        public RetrievePropertiesExResponse(EvteTo.Vim25Api.RetrieveResult returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryServiceEndpointList", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryServiceEndpointListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        public QueryServiceEndpointListRequest() {
        }
        
        public QueryServiceEndpointListRequest(EvteTo.Vim25Api.ManagedObjectReference _this) {
            this._this = _this;
        }
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryServiceEndpointListResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public partial class QueryServiceEndpointListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ServiceEndpoint[] returnval;
        
        public QueryServiceEndpointListResponse() {
        }
        
        public QueryServiceEndpointListResponse(EvteTo.Vim25Api.ServiceEndpoint[] returnval) {
            this.returnval = returnval;
        }
    }
}

namespace EvteTo.Vim25Api {
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostClearVStorageObjectControlFlags", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostClearVStorageObjectControlFlagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("controlFlags")]
        public string[] controlFlags;
        
        public HostClearVStorageObjectControlFlagsRequest() {
        }
        
        public HostClearVStorageObjectControlFlagsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.controlFlags = controlFlags;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostClearVStorageObjectControlFlagsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostClearVStorageObjectControlFlagsResponse {
        
        public HostClearVStorageObjectControlFlagsResponse() {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostVStorageObjectCreateDiskFromSnapshot_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostVStorageObjectCreateDiskFromSnapshot_TaskRequest {
        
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
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=8)]
        public string provisioningType;
        
        public HostVStorageObjectCreateDiskFromSnapshot_TaskRequest() {
        }
        
        public HostVStorageObjectCreateDiskFromSnapshot_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, string name, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile, EvteTo.Vim25Api.CryptoSpec crypto, string path, string provisioningType) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.snapshotId = snapshotId;
            this.name = name;
            this.profile = profile;
            this.crypto = crypto;
            this.path = path;
            this.provisioningType = provisioningType;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostVStorageObjectCreateDiskFromSnapshot_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostVStorageObjectCreateDiskFromSnapshot_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public HostVStorageObjectCreateDiskFromSnapshot_TaskResponse() {
        }
        
        public HostVStorageObjectCreateDiskFromSnapshot_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostUpdateVStorageObjectMetadata_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostUpdateVStorageObjectMetadata_TaskRequest {
        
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
        
        public HostUpdateVStorageObjectMetadata_TaskRequest() {
        }
        
        public HostUpdateVStorageObjectMetadata_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.KeyValue[] metadata, string[] deleteKeys) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.metadata = metadata;
            this.deleteKeys = deleteKeys;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostUpdateVStorageObjectMetadata_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostUpdateVStorageObjectMetadata_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public HostUpdateVStorageObjectMetadata_TaskResponse() {
        }
        
        public HostUpdateVStorageObjectMetadata_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostRetrieveVStorageObjectMetadata", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostRetrieveVStorageObjectMetadataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public EvteTo.Vim25Api.ID snapshotId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public string prefix;
        
        public HostRetrieveVStorageObjectMetadataRequest() {
        }
        
        public HostRetrieveVStorageObjectMetadataRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, string prefix) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.snapshotId = snapshotId;
            this.prefix = prefix;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostRetrieveVStorageObjectMetadataResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostRetrieveVStorageObjectMetadataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.KeyValue[] returnval;
        
        public HostRetrieveVStorageObjectMetadataResponse() {
        }
        
        public HostRetrieveVStorageObjectMetadataResponse(EvteTo.Vim25Api.KeyValue[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostUpdateVStorageObjectMetadataEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostUpdateVStorageObjectMetadataEx_TaskRequest {
        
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
        
        public HostUpdateVStorageObjectMetadataEx_TaskRequest() {
        }
        
        public HostUpdateVStorageObjectMetadataEx_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.KeyValue[] metadata, string[] deleteKeys) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.metadata = metadata;
            this.deleteKeys = deleteKeys;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostUpdateVStorageObjectMetadataEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class HostUpdateVStorageObjectMetadataEx_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public HostUpdateVStorageObjectMetadataEx_TaskResponse() {
        }
        
        public HostUpdateVStorageObjectMetadataEx_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateVStorageObjectPolicy_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UpdateVStorageObjectPolicy_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile;
        
        public UpdateVStorageObjectPolicy_TaskRequest() {
        }
        
        public UpdateVStorageObjectPolicy_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.profile = profile;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateVStorageObjectPolicy_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UpdateVStorageObjectPolicy_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public UpdateVStorageObjectPolicy_TaskResponse() {
        }
        
        public UpdateVStorageObjectPolicy_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateVStorageObjectCrypto_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UpdateVStorageObjectCrypto_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public EvteTo.Vim25Api.DiskCryptoSpec disksCrypto;
        
        public UpdateVStorageObjectCrypto_TaskRequest() {
        }
        
        public UpdateVStorageObjectCrypto_TaskRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile, EvteTo.Vim25Api.DiskCryptoSpec disksCrypto) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.profile = profile;
            this.disksCrypto = disksCrypto;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateVStorageObjectCrypto_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class UpdateVStorageObjectCrypto_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference returnval;
        
        public UpdateVStorageObjectCrypto_TaskResponse() {
        }
        
        public UpdateVStorageObjectCrypto_TaskResponse(EvteTo.Vim25Api.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVStorageInfrastructureObjectPolicy", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RetrieveVStorageInfrastructureObjectPolicyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        public RetrieveVStorageInfrastructureObjectPolicyRequest() {
        }
        
        public RetrieveVStorageInfrastructureObjectPolicyRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            this._this = _this;
            this.datastore = datastore;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVStorageInfrastructureObjectPolicyResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RetrieveVStorageInfrastructureObjectPolicyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.vslmInfrastructureObjectPolicy[] returnval;
        
        public RetrieveVStorageInfrastructureObjectPolicyResponse() {
        }
        
        public RetrieveVStorageInfrastructureObjectPolicyResponse(EvteTo.Vim25Api.vslmInfrastructureObjectPolicy[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RetrieveVStorageObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("diskInfoFlags")]
        public string[] diskInfoFlags;
        
        public RetrieveVStorageObjectRequest() {
        }
        
        public RetrieveVStorageObjectRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] diskInfoFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.diskInfoFlags = diskInfoFlags;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RetrieveVStorageObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.VStorageObject returnval;
        
        public RetrieveVStorageObjectResponse() {
        }
        
        public RetrieveVStorageObjectResponse(EvteTo.Vim25Api.VStorageObject returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVStorageObjectAssociations", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RetrieveVStorageObjectAssociationsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ids")]
        public EvteTo.Vim25Api.RetrieveVStorageObjSpec[] ids;
        
        public RetrieveVStorageObjectAssociationsRequest() {
        }
        
        public RetrieveVStorageObjectAssociationsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.RetrieveVStorageObjSpec[] ids) {
            this._this = _this;
            this.ids = ids;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVStorageObjectAssociationsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RetrieveVStorageObjectAssociationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.VStorageObjectAssociations[] returnval;
        
        public RetrieveVStorageObjectAssociationsResponse() {
        }
        
        public RetrieveVStorageObjectAssociationsResponse(EvteTo.Vim25Api.VStorageObjectAssociations[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ListVStorageObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        public ListVStorageObjectRequest() {
        }
        
        public ListVStorageObjectRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            this._this = _this;
            this.datastore = datastore;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ListVStorageObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ID[] returnval;
        
        public ListVStorageObjectResponse() {
        }
        
        public ListVStorageObjectResponse(EvteTo.Vim25Api.ID[] returnval) {
            this.returnval = returnval;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetVStorageObjectControlFlags", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SetVStorageObjectControlFlagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("controlFlags")]
        public string[] controlFlags;
        
        public SetVStorageObjectControlFlagsRequest() {
        }
        
        public SetVStorageObjectControlFlagsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.controlFlags = controlFlags;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetVStorageObjectControlFlagsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SetVStorageObjectControlFlagsResponse {
        
        public SetVStorageObjectControlFlagsResponse() {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearVStorageObjectControlFlags", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ClearVStorageObjectControlFlagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public EvteTo.Vim25Api.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public EvteTo.Vim25Api.ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("controlFlags")]
        public string[] controlFlags;
        
        public ClearVStorageObjectControlFlagsRequest() {
        }
        
        public ClearVStorageObjectControlFlagsRequest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.controlFlags = controlFlags;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearVStorageObjectControlFlagsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ClearVStorageObjectControlFlagsResponse {
        
        public ClearVStorageObjectControlFlagsResponse() {
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListVStorageObjectsAttachedToTag", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ListVStorageObjectsAttachedToTagRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public EvteTo.Vim25Api.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public string category;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public string tag;
        
        public ListVStorageObjectsAttachedToTagRequest() {
        }
        
        public ListVStorageObjectsAttachedToTagRequest(EvteTo.Vim25Api.ManagedObjectReference _this, string category, string tag) {
            this._this = _this;
            this.category = category;
            this.tag = tag;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListVStorageObjectsAttachedToTagResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ListVStorageObjectsAttachedToTagResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public EvteTo.Vim25Api.ID[] returnval;
        
        public ListVStorageObjectsAttachedToTagResponse() {
        }
        
        public ListVStorageObjectsAttachedToTagResponse(EvteTo.Vim25Api.ID[] returnval) {
            this.returnval = returnval;
        }
    }
}

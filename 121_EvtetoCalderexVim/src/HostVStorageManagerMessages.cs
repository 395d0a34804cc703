using System.Xml.Serialization;
using System.ServiceModel;

namespace Evteto.Calderex.Vim {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostRetrieveVStorageInfrastructureObjectPolicy", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostRetrieveVStorageInfrastructureObjectPolicyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference datastore;
        
        public HostRetrieveVStorageInfrastructureObjectPolicyRequest() {
        }
        
        public HostRetrieveVStorageInfrastructureObjectPolicyRequest(ManagedObjectReference _this, ManagedObjectReference datastore) {
            this._this = _this;
            this.datastore = datastore;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostRetrieveVStorageInfrastructureObjectPolicyResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostRetrieveVStorageInfrastructureObjectPolicyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.vslmInfrastructureObjectPolicy[] returnval;
        
        public HostRetrieveVStorageInfrastructureObjectPolicyResponse() {
        }
        
        public HostRetrieveVStorageInfrastructureObjectPolicyResponse(Evteto.Calderex.Vim.vslmInfrastructureObjectPolicy[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostRetrieveVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostRetrieveVStorageObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("diskInfoFlags")]
        public string[] diskInfoFlags;
        
        public HostRetrieveVStorageObjectRequest() {
        }
        
        public HostRetrieveVStorageObjectRequest(ManagedObjectReference _this, Evteto.Calderex.Vim.ID id, ManagedObjectReference datastore, string[] diskInfoFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.diskInfoFlags = diskInfoFlags;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostRetrieveVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostRetrieveVStorageObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public Evteto.Calderex.Vim.VStorageObject returnval;
        
        public HostRetrieveVStorageObjectResponse() {
        }
        
        public HostRetrieveVStorageObjectResponse(Evteto.Calderex.Vim.VStorageObject returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostListVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostListVStorageObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference datastore;
        
        public HostListVStorageObjectRequest() {
        }
        
        public HostListVStorageObjectRequest(ManagedObjectReference _this, ManagedObjectReference datastore) {
            this._this = _this;
            this.datastore = datastore;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostListVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostListVStorageObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ID[] returnval;
        
        public HostListVStorageObjectResponse() {
        }
        
        public HostListVStorageObjectResponse(Evteto.Calderex.Vim.ID[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostSetVStorageObjectControlFlags", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostSetVStorageObjectControlFlagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("controlFlags")]
        public string[] controlFlags;
        
        public HostSetVStorageObjectControlFlagsRequest() {
        }
        
        public HostSetVStorageObjectControlFlagsRequest(ManagedObjectReference _this, Evteto.Calderex.Vim.ID id, ManagedObjectReference datastore, string[] controlFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.controlFlags = controlFlags;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostSetVStorageObjectControlFlagsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostSetVStorageObjectControlFlagsResponse {
        
        public HostSetVStorageObjectControlFlagsResponse() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostClearVStorageObjectControlFlags", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostClearVStorageObjectControlFlagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("controlFlags")]
        public string[] controlFlags;
        
        public HostClearVStorageObjectControlFlagsRequest() {
        }
        
        public HostClearVStorageObjectControlFlagsRequest(ManagedObjectReference _this, Evteto.Calderex.Vim.ID id, ManagedObjectReference datastore, string[] controlFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.controlFlags = controlFlags;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostClearVStorageObjectControlFlagsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostClearVStorageObjectControlFlagsResponse {
        
        public HostClearVStorageObjectControlFlagsResponse() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostVStorageObjectCreateDiskFromSnapshot_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostVStorageObjectCreateDiskFromSnapshot_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.ID snapshotId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public Evteto.Calderex.Vim.VirtualMachineProfileSpec[] profile;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=6)]
        public Evteto.Calderex.Vim.CryptoSpec crypto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=7)]
        public string path;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=8)]
        public string provisioningType;
        
        public HostVStorageObjectCreateDiskFromSnapshot_TaskRequest() {
        }
        
        public HostVStorageObjectCreateDiskFromSnapshot_TaskRequest(ManagedObjectReference _this, Evteto.Calderex.Vim.ID id, ManagedObjectReference datastore, Evteto.Calderex.Vim.ID snapshotId, string name, Evteto.Calderex.Vim.VirtualMachineProfileSpec[] profile, Evteto.Calderex.Vim.CryptoSpec crypto, string path, string provisioningType) {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostVStorageObjectCreateDiskFromSnapshot_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostVStorageObjectCreateDiskFromSnapshot_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public HostVStorageObjectCreateDiskFromSnapshot_TaskResponse() {
        }
        
        public HostVStorageObjectCreateDiskFromSnapshot_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostUpdateVStorageObjectMetadata_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostUpdateVStorageObjectMetadata_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("metadata")]
        public Evteto.Calderex.Vim.KeyValue[] metadata;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("deleteKeys")]
        public string[] deleteKeys;
        
        public HostUpdateVStorageObjectMetadata_TaskRequest() {
        }
        
        public HostUpdateVStorageObjectMetadata_TaskRequest(ManagedObjectReference _this, Evteto.Calderex.Vim.ID id, ManagedObjectReference datastore, Evteto.Calderex.Vim.KeyValue[] metadata, string[] deleteKeys) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.metadata = metadata;
            this.deleteKeys = deleteKeys;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostUpdateVStorageObjectMetadata_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostUpdateVStorageObjectMetadata_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public HostUpdateVStorageObjectMetadata_TaskResponse() {
        }
        
        public HostUpdateVStorageObjectMetadata_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostRetrieveVStorageObjectMetadata", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostRetrieveVStorageObjectMetadataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        public Evteto.Calderex.Vim.ID snapshotId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        public string prefix;
        
        public HostRetrieveVStorageObjectMetadataRequest() {
        }
        
        public HostRetrieveVStorageObjectMetadataRequest(ManagedObjectReference _this, Evteto.Calderex.Vim.ID id, ManagedObjectReference datastore, Evteto.Calderex.Vim.ID snapshotId, string prefix) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.snapshotId = snapshotId;
            this.prefix = prefix;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostRetrieveVStorageObjectMetadataResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostRetrieveVStorageObjectMetadataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.KeyValue[] returnval;
        
        public HostRetrieveVStorageObjectMetadataResponse() {
        }
        
        public HostRetrieveVStorageObjectMetadataResponse(Evteto.Calderex.Vim.KeyValue[] returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostUpdateVStorageObjectMetadataEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostUpdateVStorageObjectMetadataEx_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("metadata")]
        public Evteto.Calderex.Vim.KeyValue[] metadata;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("deleteKeys")]
        public string[] deleteKeys;
        
        public HostUpdateVStorageObjectMetadataEx_TaskRequest() {
        }
        
        public HostUpdateVStorageObjectMetadataEx_TaskRequest(ManagedObjectReference _this, Evteto.Calderex.Vim.ID id, ManagedObjectReference datastore, Evteto.Calderex.Vim.KeyValue[] metadata, string[] deleteKeys) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.metadata = metadata;
            this.deleteKeys = deleteKeys;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="HostUpdateVStorageObjectMetadataEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class HostUpdateVStorageObjectMetadataEx_TaskResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public HostUpdateVStorageObjectMetadataEx_TaskResponse() {
        }
        
        public HostUpdateVStorageObjectMetadataEx_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateVStorageObjectPolicy_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    public class UpdateVStorageObjectPolicy_TaskRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=1)]
        public Evteto.Calderex.Vim.ID id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public Evteto.Calderex.Vim.VirtualMachineProfileSpec[] profile;
        
        public UpdateVStorageObjectPolicy_TaskRequest() {
        }
        
        public UpdateVStorageObjectPolicy_TaskRequest(ManagedObjectReference _this, Evteto.Calderex.Vim.ID id, ManagedObjectReference datastore, Evteto.Calderex.Vim.VirtualMachineProfileSpec[] profile) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.profile = profile;
        }
    }
}

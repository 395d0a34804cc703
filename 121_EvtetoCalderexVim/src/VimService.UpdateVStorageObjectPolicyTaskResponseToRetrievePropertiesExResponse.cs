using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Evteto.Calderex.Vim {
    [MessageContract(WrapperName="UpdateVStorageObjectPolicy_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class UpdateVStorageObjectPolicy_TaskResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public UpdateVStorageObjectPolicy_TaskResponse() {
        }
        
        public UpdateVStorageObjectPolicy_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="UpdateVStorageObjectCrypto_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class UpdateVStorageObjectCrypto_TaskRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ID id;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public VirtualMachineProfileSpec[] profile;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public DiskCryptoSpec disksCrypto;
        
        public UpdateVStorageObjectCrypto_TaskRequest() {
        }
        
        public UpdateVStorageObjectCrypto_TaskRequest(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VirtualMachineProfileSpec[] profile, DiskCryptoSpec disksCrypto) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.profile = profile;
            this.disksCrypto = disksCrypto;
        }
    }

    [MessageContract(WrapperName="UpdateVStorageObjectCrypto_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class UpdateVStorageObjectCrypto_TaskResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public UpdateVStorageObjectCrypto_TaskResponse() {
        }
        
        public UpdateVStorageObjectCrypto_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="RetrieveVStorageInfrastructureObjectPolicy", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrieveVStorageInfrastructureObjectPolicyRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference datastore;
        
        public RetrieveVStorageInfrastructureObjectPolicyRequest() {
        }
        
        public RetrieveVStorageInfrastructureObjectPolicyRequest(ManagedObjectReference _this, ManagedObjectReference datastore) {
            this._this = _this;
            this.datastore = datastore;
        }
    }

    [MessageContract(WrapperName="RetrieveVStorageInfrastructureObjectPolicyResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrieveVStorageInfrastructureObjectPolicyResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public vslmInfrastructureObjectPolicy[] returnval;
        
        public RetrieveVStorageInfrastructureObjectPolicyResponse() {
        }
        
        public RetrieveVStorageInfrastructureObjectPolicyResponse(vslmInfrastructureObjectPolicy[] returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="RetrieveVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrieveVStorageObjectRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ID id;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("diskInfoFlags")]
        public string[] diskInfoFlags;
        
        public RetrieveVStorageObjectRequest() {
        }
        
        public RetrieveVStorageObjectRequest(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] diskInfoFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.diskInfoFlags = diskInfoFlags;
        }
    }

    [MessageContract(WrapperName="RetrieveVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrieveVStorageObjectResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public VStorageObject returnval;
        
        public RetrieveVStorageObjectResponse() {
        }
        
        public RetrieveVStorageObjectResponse(VStorageObject returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="RetrieveVStorageObjectAssociations", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrieveVStorageObjectAssociationsRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ids")]
        public RetrieveVStorageObjSpec[] ids;
        
        public RetrieveVStorageObjectAssociationsRequest() {
        }
        
        public RetrieveVStorageObjectAssociationsRequest(ManagedObjectReference _this, RetrieveVStorageObjSpec[] ids) {
            this._this = _this;
            this.ids = ids;
        }
    }

    [MessageContract(WrapperName="RetrieveVStorageObjectAssociationsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrieveVStorageObjectAssociationsResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VStorageObjectAssociations[] returnval;
        
        public RetrieveVStorageObjectAssociationsResponse() {
        }
        
        public RetrieveVStorageObjectAssociationsResponse(VStorageObjectAssociations[] returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="ListVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class ListVStorageObjectRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ManagedObjectReference datastore;
        
        public ListVStorageObjectRequest() {
        }
        
        public ListVStorageObjectRequest(ManagedObjectReference _this, ManagedObjectReference datastore) {
            this._this = _this;
            this.datastore = datastore;
        }
    }

    [MessageContract(WrapperName="ListVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class ListVStorageObjectResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ID[] returnval;
        
        public ListVStorageObjectResponse() {
        }
        
        public ListVStorageObjectResponse(ID[] returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="SetVStorageObjectControlFlags", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class SetVStorageObjectControlFlagsRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ID id;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("controlFlags")]
        public string[] controlFlags;
        
        public SetVStorageObjectControlFlagsRequest() {
        }
        
        public SetVStorageObjectControlFlagsRequest(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.controlFlags = controlFlags;
        }
    }

    [MessageContract(WrapperName="SetVStorageObjectControlFlagsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class SetVStorageObjectControlFlagsResponse {
        
        public SetVStorageObjectControlFlagsResponse() {
        }
    }

    [MessageContract(WrapperName="ClearVStorageObjectControlFlags", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class ClearVStorageObjectControlFlagsRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ID id;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("controlFlags")]
        public string[] controlFlags;
        
        public ClearVStorageObjectControlFlagsRequest() {
        }
        
        public ClearVStorageObjectControlFlagsRequest(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.controlFlags = controlFlags;
        }
    }

    [MessageContract(WrapperName="ClearVStorageObjectControlFlagsResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class ClearVStorageObjectControlFlagsResponse {
        
        public ClearVStorageObjectControlFlagsResponse() {
        }
    }

    [MessageContract(WrapperName="ListVStorageObjectsAttachedToTag", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class ListVStorageObjectsAttachedToTagRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public string category;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public string tag;
        
        public ListVStorageObjectsAttachedToTagRequest() {
        }
        
        public ListVStorageObjectsAttachedToTagRequest(ManagedObjectReference _this, string category, string tag) {
            this._this = _this;
            this.category = category;
            this.tag = tag;
        }
    }

    [MessageContract(WrapperName="ListVStorageObjectsAttachedToTagResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class ListVStorageObjectsAttachedToTagResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ID[] returnval;
        
        public ListVStorageObjectsAttachedToTagResponse() {
        }
        
        public ListVStorageObjectsAttachedToTagResponse(ID[] returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="ListTagsAttachedToVStorageObject", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class ListTagsAttachedToVStorageObjectRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ID id;
        
        public ListTagsAttachedToVStorageObjectRequest() {
        }
        
        public ListTagsAttachedToVStorageObjectRequest(ManagedObjectReference _this, ID id) {
            this._this = _this;
            this.id = id;
        }
    }

    [MessageContract(WrapperName="ListTagsAttachedToVStorageObjectResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class ListTagsAttachedToVStorageObjectResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VslmTagEntry[] returnval;
        
        public ListTagsAttachedToVStorageObjectResponse() {
        }
        
        public ListTagsAttachedToVStorageObjectResponse(VslmTagEntry[] returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="CreateDiskFromSnapshot_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CreateDiskFromSnapshot_TaskRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ID id;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        public ID snapshotId;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        public string name;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("profile")]
        public VirtualMachineProfileSpec[] profile;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=6)]
        public CryptoSpec crypto;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=7)]
        public string path;
        
        public CreateDiskFromSnapshot_TaskRequest() {
        }
        
        public CreateDiskFromSnapshot_TaskRequest(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string name, VirtualMachineProfileSpec[] profile, CryptoSpec crypto, string path) {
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

    [MessageContract(WrapperName="CreateDiskFromSnapshot_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class CreateDiskFromSnapshot_TaskResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public CreateDiskFromSnapshot_TaskResponse() {
        }
        
        public CreateDiskFromSnapshot_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="VCenterUpdateVStorageObjectMetadataEx_Task", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class VCenterUpdateVStorageObjectMetadataEx_TaskRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        public ID id;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public ManagedObjectReference datastore;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("metadata")]
        public KeyValue[] metadata;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("deleteKeys")]
        public string[] deleteKeys;
        
        public VCenterUpdateVStorageObjectMetadataEx_TaskRequest() {
        }
        
        public VCenterUpdateVStorageObjectMetadataEx_TaskRequest(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            this._this = _this;
            this.id = id;
            this.datastore = datastore;
            this.metadata = metadata;
            this.deleteKeys = deleteKeys;
        }
    }

    [MessageContract(WrapperName="VCenterUpdateVStorageObjectMetadataEx_TaskResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class VCenterUpdateVStorageObjectMetadataEx_TaskResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference returnval;
        
        public VCenterUpdateVStorageObjectMetadataEx_TaskResponse() {
        }
        
        public VCenterUpdateVStorageObjectMetadataEx_TaskResponse(ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="RetrieveProperties", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrievePropertiesRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("specSet")]
        public PropertyFilterSpec[] specSet;
        
        public RetrievePropertiesRequest() {
        }
        
        public RetrievePropertiesRequest(ManagedObjectReference _this, PropertyFilterSpec[] specSet) {
            this._this = _this;
            this.specSet = specSet;
        }
    }

    [MessageContract(WrapperName="RetrievePropertiesResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrievePropertiesResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ObjectContent[] returnval;
        
        public RetrievePropertiesResponse() {
        }
        
        public RetrievePropertiesResponse(ObjectContent[] returnval) {
            this.returnval = returnval;
        }
    }

    [MessageContract(WrapperName="RetrievePropertiesEx", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrievePropertiesExRequest {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public ManagedObjectReference _this;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("specSet")]
        public PropertyFilterSpec[] specSet;
        
        [MessageBodyMember(Namespace="urn:vim25", Order=2)]
        public RetrieveOptions options;
        
        public RetrievePropertiesExRequest() {
        }
        
        public RetrievePropertiesExRequest(ManagedObjectReference _this, PropertyFilterSpec[] specSet, RetrieveOptions options) {
            this._this = _this;
            this.specSet = specSet;
            this.options = options;
        }
    }

    [MessageContract(WrapperName="RetrievePropertiesExResponse", WrapperNamespace="urn:vim25", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public partial class RetrievePropertiesExResponse {
        
        [MessageBodyMember(Namespace="urn:vim25", Order=0)]
        public RetrieveResult returnval;
        
        public RetrievePropertiesExResponse() {
        }
        
        public RetrievePropertiesExResponse(RetrieveResult returnval) {
            this.returnval = returnval;
        }
    }
}

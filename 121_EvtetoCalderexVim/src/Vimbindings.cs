namespace Evteto.Calderex.Vim {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        public Task<ClearVStorageObjectControlFlagsResponse> ClearVStorageObjectControlFlagsAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string[] controlFlags) {
            ClearVStorageObjectControlFlagsRequest inValue = new ClearVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            return ((VimPortType)(this)).ClearVStorageObjectControlFlagsAsync(inValue);
        }
        
        public void AttachTagToVStorageObject(ManagedObjectReference _this, ID id, string category, string tag) {
            base.Channel.AttachTagToVStorageObject(_this, id, category, tag);
        }
        
        public System.Threading.Tasks.Task AttachTagToVStorageObjectAsync(ManagedObjectReference _this, ID id, string category, string tag) {
            return base.Channel.AttachTagToVStorageObjectAsync(_this, id, category, tag);
        }
        
        public void DetachTagFromVStorageObject(ManagedObjectReference _this, ID id, string category, string tag) {
            base.Channel.DetachTagFromVStorageObject(_this, id, category, tag);
        }
        
        public System.Threading.Tasks.Task DetachTagFromVStorageObjectAsync(ManagedObjectReference _this, ID id, string category, string tag) {
            return base.Channel.DetachTagFromVStorageObjectAsync(_this, id, category, tag);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ListVStorageObjectsAttachedToTagResponse VimPortType.ListVStorageObjectsAttachedToTag(ListVStorageObjectsAttachedToTagRequest request) {
            return base.Channel.ListVStorageObjectsAttachedToTag(request);
        }
        
        public ID[] ListVStorageObjectsAttachedToTag(ManagedObjectReference _this, string category, string tag) {
            ListVStorageObjectsAttachedToTagRequest inValue = new ListVStorageObjectsAttachedToTagRequest();
            inValue._this = _this;
            inValue.category = category;
            inValue.tag = tag;
            return ((VimPortType)(this)).ListVStorageObjectsAttachedToTag(inValue).returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<ListVStorageObjectsAttachedToTagResponse> VimPortType.ListVStorageObjectsAttachedToTagAsync(ListVStorageObjectsAttachedToTagRequest request) {
            return base.Channel.ListVStorageObjectsAttachedToTagAsync(request);
        }
        
        public Task<ListVStorageObjectsAttachedToTagResponse> ListVStorageObjectsAttachedToTagAsync(ManagedObjectReference _this, string category, string tag) {
            ListVStorageObjectsAttachedToTagRequest inValue = new ListVStorageObjectsAttachedToTagRequest();
            inValue._this = _this;
            inValue.category = category;
            inValue.tag = tag;
            return ((VimPortType)(this)).ListVStorageObjectsAttachedToTagAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ListTagsAttachedToVStorageObjectResponse VimPortType.ListTagsAttachedToVStorageObject(ListTagsAttachedToVStorageObjectRequest request) {
            return base.Channel.ListTagsAttachedToVStorageObject(request);
        }
        
        public VslmTagEntry[] ListTagsAttachedToVStorageObject(ManagedObjectReference _this, ID id) {
            ListTagsAttachedToVStorageObjectRequest inValue = new ListTagsAttachedToVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            return ((VimPortType)(this)).ListTagsAttachedToVStorageObject(inValue).returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<ListTagsAttachedToVStorageObjectResponse> VimPortType.ListTagsAttachedToVStorageObjectAsync(ListTagsAttachedToVStorageObjectRequest request) {
            return base.Channel.ListTagsAttachedToVStorageObjectAsync(request);
        }
        
        public Task<ListTagsAttachedToVStorageObjectResponse> ListTagsAttachedToVStorageObjectAsync(ManagedObjectReference _this, ID id) {
            ListTagsAttachedToVStorageObjectRequest inValue = new ListTagsAttachedToVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            return ((VimPortType)(this)).ListTagsAttachedToVStorageObjectAsync(inValue);
        }
        
        public ManagedObjectReference ReconcileDatastoreInventory_Task(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing) {
            return base.Channel.ReconcileDatastoreInventory_Task(_this, datastore, deepCleansing);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ReconcileDatastoreInventory_TaskAsync(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing) {
            return base.Channel.ReconcileDatastoreInventory_TaskAsync(_this, datastore, deepCleansing);
        }
        
        public void ScheduleReconcileDatastoreInventory(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing) {
            base.Channel.ScheduleReconcileDatastoreInventory(_this, datastore, deepCleansing);
        }
        
        public System.Threading.Tasks.Task ScheduleReconcileDatastoreInventoryAsync(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing) {
            return base.Channel.ScheduleReconcileDatastoreInventoryAsync(_this, datastore, deepCleansing);
        }
        
        public ManagedObjectReference VStorageObjectCreateSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description) {
            return base.Channel.VStorageObjectCreateSnapshot_Task(_this, id, datastore, description);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> VStorageObjectCreateSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description) {
            return base.Channel.VStorageObjectCreateSnapshot_TaskAsync(_this, id, datastore, description);
        }
        
        public ManagedObjectReference DeleteSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.DeleteSnapshot_Task(_this, id, datastore, snapshotId);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DeleteSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.DeleteSnapshot_TaskAsync(_this, id, datastore, snapshotId);
        }
        
        public VStorageObjectSnapshotInfo RetrieveSnapshotInfo(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.RetrieveSnapshotInfo(_this, id, datastore);
        }
        
        public System.Threading.Tasks.Task<VStorageObjectSnapshotInfo> RetrieveSnapshotInfoAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.RetrieveSnapshotInfoAsync(_this, id, datastore);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        CreateDiskFromSnapshot_TaskResponse VimPortType.CreateDiskFromSnapshot_Task(CreateDiskFromSnapshot_TaskRequest request) {
            return base.Channel.CreateDiskFromSnapshot_Task(request);
        }
        
        public ManagedObjectReference CreateDiskFromSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string name, VirtualMachineProfileSpec[] profile, CryptoSpec crypto, string path) {
            CreateDiskFromSnapshot_TaskRequest inValue = new CreateDiskFromSnapshot_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.name = name;
            inValue.profile = profile;
            inValue.crypto = crypto;
            inValue.path = path;
            return ((VimPortType)(this)).CreateDiskFromSnapshot_Task(inValue).returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<CreateDiskFromSnapshot_TaskResponse> VimPortType.CreateDiskFromSnapshot_TaskAsync(CreateDiskFromSnapshot_TaskRequest request) {
            return base.Channel.CreateDiskFromSnapshot_TaskAsync(request);
        }
        
        public Task<CreateDiskFromSnapshot_TaskResponse> CreateDiskFromSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string name, VirtualMachineProfileSpec[] profile, CryptoSpec crypto, string path) {
            CreateDiskFromSnapshot_TaskRequest inValue = new CreateDiskFromSnapshot_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.name = name;
            inValue.profile = profile;
            inValue.crypto = crypto;
            inValue.path = path;
            return ((VimPortType)(this)).CreateDiskFromSnapshot_TaskAsync(inValue);
        }
        
        public ManagedObjectReference RevertVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.RevertVStorageObject_Task(_this, id, datastore, snapshotId);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> RevertVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.RevertVStorageObject_TaskAsync(_this, id, datastore, snapshotId);
        }
        
        public VStorageObjectSnapshotDetails RetrieveSnapshotDetails(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.RetrieveSnapshotDetails(_this, id, datastore, snapshotId);
        }
        
        public System.Threading.Tasks.Task<VStorageObjectSnapshotDetails> RetrieveSnapshotDetailsAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId) {
            return base.Channel.RetrieveSnapshotDetailsAsync(_this, id, datastore, snapshotId);
        }
        
        public DiskChangeInfo VstorageObjectVCenterQueryChangedDiskAreas(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, long startOffset, string changeId) {
            return base.Channel.VstorageObjectVCenterQueryChangedDiskAreas(_this, id, datastore, snapshotId, startOffset, changeId);
        }
        
        public System.Threading.Tasks.Task<DiskChangeInfo> VstorageObjectVCenterQueryChangedDiskAreasAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, long startOffset, string changeId) {
            return base.Channel.VstorageObjectVCenterQueryChangedDiskAreasAsync(_this, id, datastore, snapshotId, startOffset, changeId);
        }
        
        public ManagedObjectReference DeleteVStorageObjectEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.DeleteVStorageObjectEx_Task(_this, id, datastore);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DeleteVStorageObjectEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore) {
            return base.Channel.DeleteVStorageObjectEx_TaskAsync(_this, id, datastore);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        VCenterUpdateVStorageObjectMetadataEx_TaskResponse VimPortType.VCenterUpdateVStorageObjectMetadataEx_Task(VCenterUpdateVStorageObjectMetadataEx_TaskRequest request) {
            return base.Channel.VCenterUpdateVStorageObjectMetadataEx_Task(request);
        }
        
        public ManagedObjectReference VCenterUpdateVStorageObjectMetadataEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            VCenterUpdateVStorageObjectMetadataEx_TaskRequest inValue = new VCenterUpdateVStorageObjectMetadataEx_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            return ((VimPortType)(this)).VCenterUpdateVStorageObjectMetadataEx_Task(inValue).returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<VCenterUpdateVStorageObjectMetadataEx_TaskResponse> VimPortType.VCenterUpdateVStorageObjectMetadataEx_TaskAsync(VCenterUpdateVStorageObjectMetadataEx_TaskRequest request) {
            return base.Channel.VCenterUpdateVStorageObjectMetadataEx_TaskAsync(request);
        }
        
        public Task<VCenterUpdateVStorageObjectMetadataEx_TaskResponse> VCenterUpdateVStorageObjectMetadataEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, KeyValue[] metadata, string[] deleteKeys) {
            VCenterUpdateVStorageObjectMetadataEx_TaskRequest inValue = new VCenterUpdateVStorageObjectMetadataEx_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            return ((VimPortType)(this)).VCenterUpdateVStorageObjectMetadataEx_TaskAsync(inValue);
        }
        
        public ManagedObjectReference SetVirtualDiskUuidEx_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string uuid) {
            return base.Channel.SetVirtualDiskUuidEx_Task(_this, name, datacenter, uuid);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> SetVirtualDiskUuidEx_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string uuid) {
            return base.Channel.SetVirtualDiskUuidEx_TaskAsync(_this, name, datacenter, uuid);
        }
        
        public string QueryVirtualDiskUuidEx(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskUuidEx(_this, name, datacenter);
        }
        
        public System.Threading.Tasks.Task<string> QueryVirtualDiskUuidExAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskUuidExAsync(_this, name, datacenter);
        }
        
        public ManagedObjectReference ReconcileDatastoreInventoryEx_Task(ManagedObjectReference _this, VStorageObjectReconcileSpec spec) {
            return base.Channel.ReconcileDatastoreInventoryEx_Task(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ReconcileDatastoreInventoryEx_TaskAsync(ManagedObjectReference _this, VStorageObjectReconcileSpec spec) {
            return base.Channel.ReconcileDatastoreInventoryEx_TaskAsync(_this, spec);
        }
        
        public ManagedObjectReference CreateFilter(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates) {
            return base.Channel.CreateFilter(_this, spec, partialUpdates);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateFilterAsync(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates) {
            return base.Channel.CreateFilterAsync(_this, spec, partialUpdates);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        RetrievePropertiesResponse VimPortType.RetrieveProperties(RetrievePropertiesRequest request) {
            return base.Channel.RetrieveProperties(request);
        }
        
        public ObjectContent[] RetrieveProperties(ManagedObjectReference _this, PropertyFilterSpec[] specSet) {
            RetrievePropertiesRequest inValue = new RetrievePropertiesRequest();
            inValue._this = _this;
            inValue.specSet = specSet;
            return ((VimPortType)(this)).RetrieveProperties(inValue).returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<RetrievePropertiesResponse> VimPortType.RetrievePropertiesAsync(RetrievePropertiesRequest request) {
            return base.Channel.RetrievePropertiesAsync(request);
        }
        
        public Task<RetrievePropertiesResponse> RetrievePropertiesAsync(ManagedObjectReference _this, PropertyFilterSpec[] specSet) {
            RetrievePropertiesRequest inValue = new RetrievePropertiesRequest();
            inValue._this = _this;
            inValue.specSet = specSet;
            return ((VimPortType)(this)).RetrievePropertiesAsync(inValue);
        }
        
        public UpdateSet CheckForUpdates(ManagedObjectReference _this, string version) {
            return base.Channel.CheckForUpdates(_this, version);
        }
        
        public System.Threading.Tasks.Task<UpdateSet> CheckForUpdatesAsync(ManagedObjectReference _this, string version) {
            return base.Channel.CheckForUpdatesAsync(_this, version);
        }
        
        public UpdateSet WaitForUpdates(ManagedObjectReference _this, string version) {
            return base.Channel.WaitForUpdates(_this, version);
        }
        
        public System.Threading.Tasks.Task<UpdateSet> WaitForUpdatesAsync(ManagedObjectReference _this, string version) {
            return base.Channel.WaitForUpdatesAsync(_this, version);
        }
        
        public void CancelWaitForUpdates(ManagedObjectReference _this) {
            base.Channel.CancelWaitForUpdates(_this);
        }
        
        public System.Threading.Tasks.Task CancelWaitForUpdatesAsync(ManagedObjectReference _this) {
            return base.Channel.CancelWaitForUpdatesAsync(_this);
        }
        
        public UpdateSet WaitForUpdatesEx(ManagedObjectReference _this, string version, WaitOptions options) {
            return base.Channel.WaitForUpdatesEx(_this, version, options);
        }
        
        public System.Threading.Tasks.Task<UpdateSet> WaitForUpdatesExAsync(ManagedObjectReference _this, string version, WaitOptions options) {
            return base.Channel.WaitForUpdatesExAsync(_this, version, options);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        RetrievePropertiesExResponse VimPortType.RetrievePropertiesEx(RetrievePropertiesExRequest request) {
            return base.Channel.RetrievePropertiesEx(request);
        }
        
        public RetrieveResult RetrievePropertiesEx(ManagedObjectReference _this, PropertyFilterSpec[] specSet, RetrieveOptions options) {
            RetrievePropertiesExRequest inValue = new RetrievePropertiesExRequest();
            inValue._this = _this;
            inValue.specSet = specSet;
            inValue.options = options;
            return ((VimPortType)(this)).RetrievePropertiesEx(inValue).returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<RetrievePropertiesExResponse> VimPortType.RetrievePropertiesExAsync(RetrievePropertiesExRequest request) {
            return base.Channel.RetrievePropertiesExAsync(request);
        }
        
        public Task<RetrievePropertiesExResponse> RetrievePropertiesExAsync(ManagedObjectReference _this, PropertyFilterSpec[] specSet, RetrieveOptions options) {
            RetrievePropertiesExRequest inValue = new RetrievePropertiesExRequest();
            inValue._this = _this;
            inValue.specSet = specSet;
            inValue.options = options;
            return ((VimPortType)(this)).RetrievePropertiesExAsync(inValue);
        }
        
        public RetrieveResult ContinueRetrievePropertiesEx(ManagedObjectReference _this, string token) {
            return base.Channel.ContinueRetrievePropertiesEx(_this, token);
        }
        
        public System.Threading.Tasks.Task<RetrieveResult> ContinueRetrievePropertiesExAsync(ManagedObjectReference _this, string token) {
            return base.Channel.ContinueRetrievePropertiesExAsync(_this, token);
        }
        
        public void CancelRetrievePropertiesEx(ManagedObjectReference _this, string token) {
            base.Channel.CancelRetrievePropertiesEx(_this, token);
        }
        
        public System.Threading.Tasks.Task CancelRetrievePropertiesExAsync(ManagedObjectReference _this, string token) {
            return base.Channel.CancelRetrievePropertiesExAsync(_this, token);
        }
        
        public ManagedObjectReference CreatePropertyCollector(ManagedObjectReference _this) {
            return base.Channel.CreatePropertyCollector(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreatePropertyCollectorAsync(ManagedObjectReference _this) {
            return base.Channel.CreatePropertyCollectorAsync(_this);
        }
        
        public void DestroyPropertyCollector(ManagedObjectReference _this) {
            base.Channel.DestroyPropertyCollector(_this);
        }
        
        public System.Threading.Tasks.Task DestroyPropertyCollectorAsync(ManagedObjectReference _this) {
            return base.Channel.DestroyPropertyCollectorAsync(_this);
        }
        
        public void DestroyPropertyFilter(ManagedObjectReference _this) {
            base.Channel.DestroyPropertyFilter(_this);
        }
        
        public System.Threading.Tasks.Task DestroyPropertyFilterAsync(ManagedObjectReference _this) {
            return base.Channel.DestroyPropertyFilterAsync(_this);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        public enum EndpointConfiguration
        {
            
            VimPort,
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(VimPortTypeClient.EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == VimPortTypeClient.EndpointConfiguration.VimPort))
            {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = ((long)(2147483647));
                result.AllowCookies = true;
                result.Security.Mode = BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(VimPortTypeClient.EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == VimPortTypeClient.EndpointConfiguration.VimPort))
            {
                return new System.ServiceModel.EndpointAddress("https://localhost/sdk");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding()
        {
            return VimPortTypeClient.GetBindingForEndpoint(VimPortTypeClient.EndpointConfiguration.VimPort);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
        {
            return VimPortTypeClient.GetEndpointAddress(VimPortTypeClient.EndpointConfiguration.VimPort);
        }
    }
    
    /// Wrapper class for the Input to the VsanRetrieveProperties method
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanRetrieveProperties", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanRetrievePropertiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("massCollectorSpecs")]
        public VsanMassCollectorSpec[] massCollectorSpecs;
        
        public VsanRetrievePropertiesRequest() {
        }
        
        public VsanRetrievePropertiesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, VsanMassCollectorSpec[] massCollectorSpecs) {
            this._this = _this;
            this.massCollectorSpecs = massCollectorSpecs;
        }
    }
    
    /// Wrapper class for the output from the VsanRetrieveProperties method
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanRetrievePropertiesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanRetrievePropertiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.ObjectContent[] returnval;
        
        public VsanRetrievePropertiesResponse() {
        }
        
        public VsanRetrievePropertiesResponse(Evteto.Calderex.Vim.ObjectContent[] returnval) {
            this.returnval = returnval;
        }
    }
    
    /// Wrapper class for the Input to the PerformVsanUpgradeEx method
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PerformVsanUpgradeEx", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class PerformVsanUpgradeExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        public Evteto.Calderex.Vim.ManagedObjectReference cluster;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=2)]
        public bool performObjectUpgrade;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=3)]
        public bool downgradeFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=4)]
        public bool allowReducedRedundancy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("excludeHosts")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] excludeHosts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=6)]
        public VsanDiskFormatConversionSpec spec;
        
        public PerformVsanUpgradeExRequest() {
        }
        
        public PerformVsanUpgradeExRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, Evteto.Calderex.Vim.ManagedObjectReference[] excludeHosts, VsanDiskFormatConversionSpec spec) {
            this._this = _this;
            this.cluster = cluster;
            this.performObjectUpgrade = performObjectUpgrade;
            this.downgradeFormat = downgradeFormat;
            this.allowReducedRedundancy = allowReducedRedundancy;
            this.excludeHosts = excludeHosts;
            this.spec = spec;
        }
    }
    
    /// Wrapper class for the output from the PerformVsanUpgradeEx method
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PerformVsanUpgradeExResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class PerformVsanUpgradeExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference returnval;
        
        public PerformVsanUpgradeExResponse() {
        }
        
        public PerformVsanUpgradeExResponse(Evteto.Calderex.Vim.ManagedObjectReference returnval) {
            this.returnval = returnval;
        }
    }
    
    /// Wrapper class for the Input to the VsanGetCapabilities method
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanGetCapabilities", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanGetCapabilitiesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        public Evteto.Calderex.Vim.ManagedObjectReference _this;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("targets")]
        public Evteto.Calderex.Vim.ManagedObjectReference[] targets;
        
        public VsanGetCapabilitiesRequest() {
        }
        
        public VsanGetCapabilitiesRequest(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference[] targets) {
            this._this = _this;
            this.targets = targets;
        }
    }
    
    /// Wrapper class for the output from the VsanGetCapabilities method
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VsanGetCapabilitiesResponse", WrapperNamespace="urn:vsan", IsWrapped=true)]
    public partial class VsanGetCapabilitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:vsan", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Evteto.Calderex.Vim.VsanCapability[] returnval;
        
        public VsanGetCapabilitiesResponse() {
        }
        
        public VsanGetCapabilitiesResponse(Evteto.Calderex.Vim.VsanCapability[] returnval) {
            this.returnval = returnval;
        }
    }
}

namespace Evteto.Calderex.Vim {
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// Service contract of the vSphere Web Services API (vim25 port, /sdk).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [ServiceContract(Namespace="urn:vim25", ConfigurationName="Evteto.Calderex.Vim.VimPortType")]
    [XmlSerializerFormat(SupportFaults=true)]
    [ServiceKnownType("GetKnownTypes", typeof(VimKnownTypes))]
    public interface VimPortType {

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference AddHost_Task(ManagedObjectReference _this, HostConnectSpec spec, bool asConnected, ManagedObjectReference resourcePool, string license);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> AddHost_TaskAsync(ManagedObjectReference _this, HostConnectSpec spec, bool asConnected, ManagedObjectReference resourcePool, string license);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        MoveInto_TaskResponse MoveInto_Task(MoveInto_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<MoveInto_TaskResponse> MoveInto_TaskAsync(MoveInto_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MoveHostInto_Task(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MoveHostInto_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshRecommendation(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshRecommendationAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference EvcManager(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> EvcManagerAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ClusterDasAdvancedRuntimeInfo RetrieveDasAdvancedRuntimeInfo(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ClusterDasAdvancedRuntimeInfo> RetrieveDasAdvancedRuntimeInfoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ClusterEnterMaintenanceModeResponse ClusterEnterMaintenanceMode(ClusterEnterMaintenanceModeRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ClusterEnterMaintenanceModeResponse> ClusterEnterMaintenanceModeAsync(ClusterEnterMaintenanceModeRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        PlacementResult PlaceVm(ManagedObjectReference _this, PlacementSpec placementSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<PlacementResult> PlaceVmAsync(ManagedObjectReference _this, PlacementSpec placementSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FindRulesForVmResponse FindRulesForVm(FindRulesForVmRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FindRulesForVmResponse> FindRulesForVmAsync(FindRulesForVmRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference StampAllRulesWithUuid_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> StampAllRulesWithUuid_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ClusterResourceUsageSummary GetResourceUsage(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ClusterResourceUsageSummary> GetResourceUsageAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetCryptoMode(ManagedObjectReference _this, string cryptoMode, ClusterComputeResourceCryptoModePolicy policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetCryptoModeAsync(ManagedObjectReference _this, string cryptoMode, ClusterComputeResourceCryptoModePolicy policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        GetSystemVMsRestrictedDatastoresResponse GetSystemVMsRestrictedDatastores(GetSystemVMsRestrictedDatastoresRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<GetSystemVMsRestrictedDatastoresResponse> GetSystemVMsRestrictedDatastoresAsync(GetSystemVMsRestrictedDatastoresRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference EnableNetworkBoot_Task(ManagedObjectReference _this, string networkBootMode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> EnableNetworkBoot_TaskAsync(ManagedObjectReference _this, string networkBootMode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DisableNetworkBoot_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DisableNetworkBoot_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconfigureComputeResource_Task(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconfigureComputeResource_TaskAsync(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        CustomFieldDef AddCustomFieldDef(ManagedObjectReference _this, string name, string moType, PrivilegePolicyDef fieldDefPolicy, PrivilegePolicyDef fieldPolicy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<CustomFieldDef> AddCustomFieldDefAsync(ManagedObjectReference _this, string name, string moType, PrivilegePolicyDef fieldDefPolicy, PrivilegePolicyDef fieldPolicy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveCustomFieldDef(ManagedObjectReference _this, int key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveCustomFieldDefAsync(ManagedObjectReference _this, int key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RenameCustomFieldDef(ManagedObjectReference _this, int key, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RenameCustomFieldDefAsync(ManagedObjectReference _this, int key, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetFieldAsync(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool DoesCustomizationSpecExist(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> DoesCustomizationSpecExistAsync(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        CustomizationSpecItem GetCustomizationSpec(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<CustomizationSpecItem> GetCustomizationSpecAsync(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CreateCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CreateCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpecItem item);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void OverwriteCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task OverwriteCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpecItem item);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteCustomizationSpec(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteCustomizationSpecAsync(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DuplicateCustomizationSpec(ManagedObjectReference _this, string name, string newName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DuplicateCustomizationSpecAsync(ManagedObjectReference _this, string name, string newName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RenameCustomizationSpec(ManagedObjectReference _this, string name, string newName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RenameCustomizationSpecAsync(ManagedObjectReference _this, string name, string newName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string CustomizationSpecItemToXml(ManagedObjectReference _this, CustomizationSpecItem item);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> CustomizationSpecItemToXmlAsync(ManagedObjectReference _this, CustomizationSpecItem item);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        CustomizationSpecItem XmlToCustomizationSpecItem(ManagedObjectReference _this, string specItemXml);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<CustomizationSpecItem> XmlToCustomizationSpecItemAsync(ManagedObjectReference _this, string specItemXml);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CheckCustomizationResources(ManagedObjectReference _this, string guestOs);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CheckCustomizationResourcesAsync(ManagedObjectReference _this, string guestOs);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool IsGuestOsCustomizable(ManagedObjectReference _this, string guestId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> IsGuestOsCustomizableAsync(ManagedObjectReference _this, string guestId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        BatchQueryConnectInfoResponse BatchQueryConnectInfo(BatchQueryConnectInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<BatchQueryConnectInfoResponse> BatchQueryConnectInfoAsync(BatchQueryConnectInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostConnectInfo QueryConnectionInfo(ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint, string sslCertificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostConnectInfo> QueryConnectionInfoAsync(ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint, string sslCertificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostConnectInfo QueryConnectionInfoViaSpec(ManagedObjectReference _this, HostConnectSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostConnectInfo> QueryConnectionInfoViaSpecAsync(ManagedObjectReference _this, HostConnectSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        PowerOnMultiVM_TaskResponse PowerOnMultiVM_Task(PowerOnMultiVM_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<PowerOnMultiVM_TaskResponse> PowerOnMultiVM_TaskAsync(PowerOnMultiVM_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        queryDatacenterConfigOptionDescriptorResponse queryDatacenterConfigOptionDescriptor(queryDatacenterConfigOptionDescriptorRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<queryDatacenterConfigOptionDescriptorResponse> queryDatacenterConfigOptionDescriptorAsync(queryDatacenterConfigOptionDescriptorRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconfigureDatacenter_Task(ManagedObjectReference _this, DatacenterConfigSpec spec, bool modify);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconfigureDatacenter_TaskAsync(ManagedObjectReference _this, DatacenterConfigSpec spec, bool modify);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshDatastore(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshDatastoreAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshDatastoreStorageInfo(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshDatastoreStorageInfoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateVirtualMachineFiles_TaskResponse UpdateVirtualMachineFiles_Task(UpdateVirtualMachineFiles_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateVirtualMachineFiles_TaskResponse> UpdateVirtualMachineFiles_TaskAsync(UpdateVirtualMachineFiles_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RenameDatastore(ManagedObjectReference _this, string newName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RenameDatastoreAsync(ManagedObjectReference _this, string newName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyDatastore(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyDatastoreAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        StoragePlacementResult DatastoreEnterMaintenanceMode(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<StoragePlacementResult> DatastoreEnterMaintenanceModeAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DatastoreExitMaintenanceMode_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DatastoreExitMaintenanceMode_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool IsClusteredVmdkEnabled(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> IsClusteredVmdkEnabledAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateVVolVirtualMachineFiles_TaskResponse UpdateVVolVirtualMachineFiles_Task(UpdateVVolVirtualMachineFiles_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateVVolVirtualMachineFiles_TaskResponse> UpdateVVolVirtualMachineFiles_TaskAsync(UpdateVVolVirtualMachineFiles_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string CreateDirectory(ManagedObjectReference _this, ManagedObjectReference datastore, string displayName, string policy, long size);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> CreateDirectoryAsync(ManagedObjectReference _this, ManagedObjectReference datastore, string displayName, string policy, long size);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteDirectory(ManagedObjectReference _this, ManagedObjectReference datacenter, string datastorePath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteDirectoryAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string datastorePath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string ConvertNamespacePathToUuidPath(ManagedObjectReference _this, ManagedObjectReference datacenter, string namespaceUrl);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> ConvertNamespacePathToUuidPathAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string namespaceUrl);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void IncreaseDirectorySize(ManagedObjectReference _this, ManagedObjectReference datacenter, string stableName, long size);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task IncreaseDirectorySizeAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string stableName, long size);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference LookupDvPortGroup(ManagedObjectReference _this, string portgroupKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> LookupDvPortGroupAsync(ManagedObjectReference _this, string portgroupKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryConfigOptionDescriptorResponse QueryConfigOptionDescriptor(QueryConfigOptionDescriptorRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryConfigOptionDescriptorResponse> QueryConfigOptionDescriptorAsync(QueryConfigOptionDescriptorRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VirtualMachineConfigOption QueryConfigOption(ManagedObjectReference _this, string key, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VirtualMachineConfigOption> QueryConfigOptionAsync(ManagedObjectReference _this, string key, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VirtualMachineConfigOption QueryConfigOptionEx(ManagedObjectReference _this, EnvironmentBrowserConfigOptionQuerySpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VirtualMachineConfigOption> QueryConfigOptionExAsync(ManagedObjectReference _this, EnvironmentBrowserConfigOptionQuerySpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ConfigTarget QueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ConfigTarget> QueryConfigTargetAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostCapability QueryTargetCapabilities(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostCapability> QueryTargetCapabilitiesAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void setCustomValue(ManagedObjectReference _this, string key, string value);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task setCustomValueAsync(ManagedObjectReference _this, string key, string value);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnregisterExtension(ManagedObjectReference _this, string extensionKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnregisterExtensionAsync(ManagedObjectReference _this, string extensionKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Extension FindExtension(ManagedObjectReference _this, string extensionKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<Extension> FindExtensionAsync(ManagedObjectReference _this, string extensionKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RegisterExtension(ManagedObjectReference _this, Extension extension);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RegisterExtensionAsync(ManagedObjectReference _this, Extension extension);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateExtension(ManagedObjectReference _this, Extension extension);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateExtensionAsync(ManagedObjectReference _this, Extension extension);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string GetPublicKey(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> GetPublicKeyAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetPublicKey(ManagedObjectReference _this, string extensionKey, string publicKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetPublicKeyAsync(ManagedObjectReference _this, string extensionKey, string publicKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetExtensionCertificate(ManagedObjectReference _this, string extensionKey, string certificatePem);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetExtensionCertificateAsync(ManagedObjectReference _this, string extensionKey, string certificatePem);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetServiceAccount(ManagedObjectReference _this, string extensionKey, string serviceAccount);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetServiceAccountAsync(ManagedObjectReference _this, string extensionKey, string serviceAccount);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryManagedByResponse QueryManagedBy(QueryManagedByRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryManagedByResponse> QueryManagedByAsync(QueryManagedByRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryExtensionIpAllocationUsageResponse QueryExtensionIpAllocationUsage(QueryExtensionIpAllocationUsageRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryExtensionIpAllocationUsageResponse> QueryExtensionIpAllocationUsageAsync(QueryExtensionIpAllocationUsageRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MoveDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MoveDatastoreFile_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CopyDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CopyDatastoreFile_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DeleteDatastoreFile_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MakeDirectoryAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ChangeOwner(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string owner);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ChangeOwnerAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string owner);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        FileLockInfoResult QueryFileLockInfo(ManagedObjectReference _this, string path, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<FileLockInfoResult> QueryFileLockInfoAsync(ManagedObjectReference _this, string path, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateFolder(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateFolderAsync(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        MoveIntoFolder_TaskResponse MoveIntoFolder_Task(MoveIntoFolder_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<MoveIntoFolder_TaskResponse> MoveIntoFolder_TaskAsync(MoveIntoFolder_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateVM_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RegisterVM_Task(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RegisterVM_TaskAsync(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateCluster(ManagedObjectReference _this, string name, ClusterConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateClusterAsync(ManagedObjectReference _this, string name, ClusterConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateClusterEx(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateClusterExAsync(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference AddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, string license);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> AddStandaloneHost_TaskAsync(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, string license);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateDatacenter(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateDatacenterAsync(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UnregisterAndDestroy_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UnregisterAndDestroy_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateDVS_Task(ManagedObjectReference _this, DVSCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateDVS_TaskAsync(ManagedObjectReference _this, DVSCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateStoragePod(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateStoragePodAsync(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        BatchAddStandaloneHosts_TaskResponse BatchAddStandaloneHosts_Task(BatchAddStandaloneHosts_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<BatchAddStandaloneHosts_TaskResponse> BatchAddStandaloneHosts_TaskAsync(BatchAddStandaloneHosts_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        BatchAddHostsToCluster_TaskResponse BatchAddHostsToCluster_Task(BatchAddHostsToCluster_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<BatchAddHostsToCluster_TaskResponse> BatchAddHostsToCluster_TaskAsync(BatchAddHostsToCluster_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RegisterHealthUpdateProviderResponse RegisterHealthUpdateProvider(RegisterHealthUpdateProviderRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RegisterHealthUpdateProviderResponse> RegisterHealthUpdateProviderAsync(RegisterHealthUpdateProviderRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnregisterHealthUpdateProvider(ManagedObjectReference _this, string providerId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnregisterHealthUpdateProviderAsync(ManagedObjectReference _this, string providerId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryProviderListResponse QueryProviderList(QueryProviderListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryProviderListResponse> QueryProviderListAsync(QueryProviderListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool HasProvider(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> HasProviderAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string QueryProviderName(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> QueryProviderNameAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryHealthUpdateInfosResponse QueryHealthUpdateInfos(QueryHealthUpdateInfosRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryHealthUpdateInfosResponse> QueryHealthUpdateInfosAsync(QueryHealthUpdateInfosRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddMonitoredEntitiesResponse AddMonitoredEntities(AddMonitoredEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddMonitoredEntitiesResponse> AddMonitoredEntitiesAsync(AddMonitoredEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveMonitoredEntitiesResponse RemoveMonitoredEntities(RemoveMonitoredEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveMonitoredEntitiesResponse> RemoveMonitoredEntitiesAsync(RemoveMonitoredEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        NotifyAffectedServicesResponse NotifyAffectedServices(NotifyAffectedServicesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<NotifyAffectedServicesResponse> NotifyAffectedServicesAsync(NotifyAffectedServicesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListCACertificatesResponse ListCACertificates(ListCACertificatesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListCACertificatesResponse> ListCACertificatesAsync(ListCACertificatesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListCACertificateRevocationListsResponse ListCACertificateRevocationLists(ListCACertificateRevocationListsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListCACertificateRevocationListsResponse> ListCACertificateRevocationListsAsync(ListCACertificateRevocationListsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableHyperThreading(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableHyperThreadingAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DisableHyperThreading(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DisableHyperThreadingAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> SearchDatastore_TaskAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference SearchDatastoreSubFolders_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> SearchDatastoreSubFolders_TaskAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteFile(ManagedObjectReference _this, string datastorePath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteFileAsync(ManagedObjectReference _this, string datastorePath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateLocalSwapDatastore(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateLocalSwapDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryAvailableDisksForVmfsResponse QueryAvailableDisksForVmfs(QueryAvailableDisksForVmfsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryAvailableDisksForVmfsResponse> QueryAvailableDisksForVmfsAsync(QueryAvailableDisksForVmfsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVmfsDatastoreCreateOptionsResponse QueryVmfsDatastoreCreateOptions(QueryVmfsDatastoreCreateOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVmfsDatastoreCreateOptionsResponse> QueryVmfsDatastoreCreateOptionsAsync(QueryVmfsDatastoreCreateOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateVmfsDatastore(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateVmfsDatastoreAsync(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVmfsDatastoreExtendOptionsResponse QueryVmfsDatastoreExtendOptions(QueryVmfsDatastoreExtendOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVmfsDatastoreExtendOptionsResponse> QueryVmfsDatastoreExtendOptionsAsync(QueryVmfsDatastoreExtendOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVmfsDatastoreExpandOptionsResponse QueryVmfsDatastoreExpandOptions(QueryVmfsDatastoreExpandOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVmfsDatastoreExpandOptionsResponse> QueryVmfsDatastoreExpandOptionsAsync(QueryVmfsDatastoreExpandOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExtendVmfsDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExtendVmfsDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableClusteredVmdkSupport(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableClusteredVmdkSupportAsync(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DisableClusteredVmdkSupport(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DisableClusteredVmdkSupportAsync(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExpandVmfsDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExpandSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExpandVmfsDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExpandSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateNasDatastore(ManagedObjectReference _this, HostNasVolumeSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateNasDatastoreAsync(ManagedObjectReference _this, HostNasVolumeSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateLocalDatastore(ManagedObjectReference _this, string name, string path);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateLocalDatastoreAsync(ManagedObjectReference _this, string name, string path);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateVvolDatastore(ManagedObjectReference _this, HostDatastoreSystemVvolDatastoreSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateVvolDatastoreAsync(ManagedObjectReference _this, HostDatastoreSystemVvolDatastoreSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveDatastore(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetMaxQueueDepth(ManagedObjectReference _this, ManagedObjectReference datastore, long maxQdepth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetMaxQueueDepthAsync(ManagedObjectReference _this, ManagedObjectReference datastore, long maxQdepth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        long QueryMaxQueueDepth(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<long> QueryMaxQueueDepthAsync(ManagedObjectReference _this, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveDatastoreEx_TaskResponse RemoveDatastoreEx_Task(RemoveDatastoreEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveDatastoreEx_TaskResponse> RemoveDatastoreEx_TaskAsync(RemoveDatastoreEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ConfigureDatastorePrincipal(ManagedObjectReference _this, string userName, string password);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ConfigureDatastorePrincipalAsync(ManagedObjectReference _this, string userName, string password);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryUnresolvedVmfsVolumesResponse QueryUnresolvedVmfsVolumes(QueryUnresolvedVmfsVolumesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryUnresolvedVmfsVolumesResponse> QueryUnresolvedVmfsVolumesAsync(QueryUnresolvedVmfsVolumesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ResignatureUnresolvedVmfsVolume_Task(ManagedObjectReference _this, HostUnresolvedVmfsResignatureSpec resolutionSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ResignatureUnresolvedVmfsVolume_TaskAsync(ManagedObjectReference _this, HostUnresolvedVmfsResignatureSpec resolutionSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateDateTimeConfig(ManagedObjectReference _this, HostDateTimeConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateDateTimeConfigAsync(ManagedObjectReference _this, HostDateTimeConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryAvailableTimeZonesResponse QueryAvailableTimeZones(QueryAvailableTimeZonesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryAvailableTimeZonesResponse> QueryAvailableTimeZonesAsync(QueryAvailableTimeZonesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        System.DateTime QueryDateTime(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<System.DateTime> QueryDateTimeAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateDateTime(ManagedObjectReference _this, System.DateTime dateTime);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateDateTimeAsync(ManagedObjectReference _this, System.DateTime dateTime);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshDateTimeSystem(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshDateTimeSystemAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostDateTimeSystemServiceTestResult TestTimeService(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostDateTimeSystemServiceTestResult> TestTimeServiceAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryAvailablePartitionResponse QueryAvailablePartition(QueryAvailablePartitionRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryAvailablePartitionResponse> QueryAvailablePartitionAsync(QueryAvailablePartitionRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SelectActivePartition(ManagedObjectReference _this, HostScsiDiskPartition partition);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SelectActivePartitionAsync(ManagedObjectReference _this, HostScsiDiskPartition partition);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryPartitionCreateOptionsResponse QueryPartitionCreateOptions(QueryPartitionCreateOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryPartitionCreateOptionsResponse> QueryPartitionCreateOptionsAsync(QueryPartitionCreateOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostDiagnosticPartitionCreateDescription QueryPartitionCreateDesc(ManagedObjectReference _this, string diskUuid, string diagnosticType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostDiagnosticPartitionCreateDescription> QueryPartitionCreateDescAsync(ManagedObjectReference _this, string diskUuid, string diagnosticType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CreateDiagnosticPartition(ManagedObjectReference _this, HostDiagnosticPartitionCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CreateDiagnosticPartitionAsync(ManagedObjectReference _this, HostDiagnosticPartitionCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EsxAgentHostManagerUpdateConfig(ManagedObjectReference _this, HostEsxAgentHostManagerConfigInfo configInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EsxAgentHostManagerUpdateConfigAsync(ManagedObjectReference _this, HostEsxAgentHostManagerConfigInfo configInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateDefaultPolicy(ManagedObjectReference _this, HostFirewallDefaultPolicy defaultPolicy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateDefaultPolicyAsync(ManagedObjectReference _this, HostFirewallDefaultPolicy defaultPolicy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableRuleset(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableRulesetAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DisableRuleset(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DisableRulesetAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateRuleset(ManagedObjectReference _this, string id, HostFirewallRulesetRulesetSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateRulesetAsync(ManagedObjectReference _this, string id, HostFirewallRulesetRulesetSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshFirewall(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshFirewallAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ResetFirmwareToFactoryDefaults(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ResetFirmwareToFactoryDefaultsAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string BackupFirmwareConfiguration(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> BackupFirmwareConfigurationAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string QueryFirmwareConfigUploadURL(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> QueryFirmwareConfigUploadURLAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RestoreFirmwareConfiguration(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RestoreFirmwareConfigurationAsync(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveVgpuDeviceInfoResponse RetrieveVgpuDeviceInfo(RetrieveVgpuDeviceInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveVgpuDeviceInfoResponse> RetrieveVgpuDeviceInfoAsync(RetrieveVgpuDeviceInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveVgpuProfileInfoResponse RetrieveVgpuProfileInfo(RetrieveVgpuProfileInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveVgpuProfileInfoResponse> RetrieveVgpuProfileInfoAsync(RetrieveVgpuProfileInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshGraphicsManager(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshGraphicsManagerAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool IsSharedGraphicsActive(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> IsSharedGraphicsActiveAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateGraphicsConfig(ManagedObjectReference _this, HostGraphicsConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateGraphicsConfigAsync(ManagedObjectReference _this, HostGraphicsConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshHealthStatusSystem(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshHealthStatusSystemAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ResetSystemHealthInfo(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ResetSystemHealthInfoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ClearSystemEventLog(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ClearSystemEventLogAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FetchSystemEventLogResponse FetchSystemEventLog(FetchSystemEventLogRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FetchSystemEventLogResponse> FetchSystemEventLogAsync(FetchSystemEventLogRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveHostAccessControlEntriesResponse RetrieveHostAccessControlEntries(RetrieveHostAccessControlEntriesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveHostAccessControlEntriesResponse> RetrieveHostAccessControlEntriesAsync(RetrieveHostAccessControlEntriesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ChangeAccessMode(ManagedObjectReference _this, string principal, bool isGroup, HostAccessMode accessMode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ChangeAccessModeAsync(ManagedObjectReference _this, string principal, bool isGroup, HostAccessMode accessMode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QuerySystemUsersResponse QuerySystemUsers(QuerySystemUsersRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QuerySystemUsersResponse> QuerySystemUsersAsync(QuerySystemUsersRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateSystemUsersResponse UpdateSystemUsers(UpdateSystemUsersRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateSystemUsersResponse> UpdateSystemUsersAsync(UpdateSystemUsersRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryLockdownExceptionsResponse QueryLockdownExceptions(QueryLockdownExceptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryLockdownExceptionsResponse> QueryLockdownExceptionsAsync(QueryLockdownExceptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateLockdownExceptionsResponse UpdateLockdownExceptions(UpdateLockdownExceptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateLockdownExceptionsResponse> UpdateLockdownExceptionsAsync(UpdateLockdownExceptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ChangeLockdownMode(ManagedObjectReference _this, HostLockdownMode mode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ChangeLockdownModeAsync(ManagedObjectReference _this, HostLockdownMode mode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string HostImageConfigGetAcceptance(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> HostImageConfigGetAcceptanceAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostImageProfileSummary HostImageConfigGetProfile(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostImageProfileSummary> HostImageConfigGetProfileAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateHostImageAcceptanceLevel(ManagedObjectReference _this, string newAcceptanceLevel);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateHostImageAcceptanceLevelAsync(ManagedObjectReference _this, string newAcceptanceLevel);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        fetchSoftwarePackagesResponse fetchSoftwarePackages(fetchSoftwarePackagesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<fetchSoftwarePackagesResponse> fetchSoftwarePackagesAsync(fetchSoftwarePackagesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        System.DateTime installDate(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<System.DateTime> installDateAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        IscsiStatus QueryVnicStatus(ManagedObjectReference _this, string vnicDevice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<IscsiStatus> QueryVnicStatusAsync(ManagedObjectReference _this, string vnicDevice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        IscsiStatus QueryPnicStatus(ManagedObjectReference _this, string pnicDevice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<IscsiStatus> QueryPnicStatusAsync(ManagedObjectReference _this, string pnicDevice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryBoundVnicsResponse QueryBoundVnics(QueryBoundVnicsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryBoundVnicsResponse> QueryBoundVnicsAsync(QueryBoundVnicsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryCandidateNicsResponse QueryCandidateNics(QueryCandidateNicsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryCandidateNicsResponse> QueryCandidateNicsAsync(QueryCandidateNicsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void BindVnic(ManagedObjectReference _this, string iScsiHbaName, string vnicDevice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task BindVnicAsync(ManagedObjectReference _this, string iScsiHbaName, string vnicDevice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnbindVnic(ManagedObjectReference _this, string iScsiHbaName, string vnicDevice, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnbindVnicAsync(ManagedObjectReference _this, string iScsiHbaName, string vnicDevice, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryMigrationDependenciesResponse QueryMigrationDependencies(QueryMigrationDependenciesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryMigrationDependenciesResponse> QueryMigrationDependenciesAsync(QueryMigrationDependenciesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryModulesResponse QueryModules(QueryModulesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryModulesResponse> QueryModulesAsync(QueryModulesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateModuleOptionString(ManagedObjectReference _this, string name, string options);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateModuleOptionStringAsync(ManagedObjectReference _this, string name, string options);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string QueryConfiguredModuleOptionString(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> QueryConfiguredModuleOptionStringAsync(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CreateUser(ManagedObjectReference _this, HostAccountSpec user);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CreateUserAsync(ManagedObjectReference _this, HostAccountSpec user);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateUser(ManagedObjectReference _this, HostAccountSpec user);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateUserAsync(ManagedObjectReference _this, HostAccountSpec user);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CreateGroup(ManagedObjectReference _this, HostAccountSpec group);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CreateGroupAsync(ManagedObjectReference _this, HostAccountSpec group);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveUser(ManagedObjectReference _this, string userName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveUserAsync(ManagedObjectReference _this, string userName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveGroup(ManagedObjectReference _this, string groupName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveGroupAsync(ManagedObjectReference _this, string groupName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AssignUserToGroup(ManagedObjectReference _this, string user, string group);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AssignUserToGroupAsync(ManagedObjectReference _this, string user, string group);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnassignUserFromGroup(ManagedObjectReference _this, string user, string group);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnassignUserFromGroupAsync(ManagedObjectReference _this, string user, string group);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ChangePassword(ManagedObjectReference _this, string user, string oldPassword, string newPassword);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ChangePasswordAsync(ManagedObjectReference _this, string user, string oldPassword, string newPassword);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReconfigureServiceConsoleReservation(ManagedObjectReference _this, long cfgBytes);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReconfigureServiceConsoleReservationAsync(ManagedObjectReference _this, long cfgBytes);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReconfigureVirtualMachineReservation(ManagedObjectReference _this, VirtualMachineMemoryReservationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReconfigureVirtualMachineReservationAsync(ManagedObjectReference _this, VirtualMachineMemoryReservationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostNetworkConfigResult UpdateNetworkConfig(ManagedObjectReference _this, HostNetworkConfig config, string changeMode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostNetworkConfigResult> UpdateNetworkConfigAsync(ManagedObjectReference _this, HostNetworkConfig config, string changeMode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateDnsConfig(ManagedObjectReference _this, HostDnsConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateDnsConfigAsync(ManagedObjectReference _this, HostDnsConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateIpRouteConfig(ManagedObjectReference _this, HostIpRouteConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateIpRouteConfigAsync(ManagedObjectReference _this, HostIpRouteConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateConsoleIpRouteConfig(ManagedObjectReference _this, HostIpRouteConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateConsoleIpRouteConfigAsync(ManagedObjectReference _this, HostIpRouteConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateIpRouteTableConfig(ManagedObjectReference _this, HostIpRouteTableConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateIpRouteTableConfigAsync(ManagedObjectReference _this, HostIpRouteTableConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AddVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AddVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveVirtualSwitch(ManagedObjectReference _this, string vswitchName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AddPortGroup(ManagedObjectReference _this, HostPortGroupSpec portgrp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AddPortGroupAsync(ManagedObjectReference _this, HostPortGroupSpec portgrp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemovePortGroup(ManagedObjectReference _this, string pgName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemovePortGroupAsync(ManagedObjectReference _this, string pgName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdatePortGroup(ManagedObjectReference _this, string pgName, HostPortGroupSpec portgrp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdatePortGroupAsync(ManagedObjectReference _this, string pgName, HostPortGroupSpec portgrp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdatePhysicalNicLinkSpeed(ManagedObjectReference _this, string device, PhysicalNicLinkInfo linkSpeed);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdatePhysicalNicLinkSpeedAsync(ManagedObjectReference _this, string device, PhysicalNicLinkInfo linkSpeed);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryNetworkHintResponse QueryNetworkHint(QueryNetworkHintRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryNetworkHintResponse> QueryNetworkHintAsync(QueryNetworkHintRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string AddVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> AddVirtualNicAsync(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveVirtualNic(ManagedObjectReference _this, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveVirtualNicAsync(ManagedObjectReference _this, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateVirtualNicAsync(ManagedObjectReference _this, string device, HostVirtualNicSpec nic);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string AddServiceConsoleVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> AddServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveServiceConsoleVirtualNic(ManagedObjectReference _this, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateServiceConsoleVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device, HostVirtualNicSpec nic);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RestartServiceConsoleVirtualNic(ManagedObjectReference _this, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RestartServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshNetworkSystem(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshNetworkSystemAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void startDpuFailover(ManagedObjectReference _this, string dvsName, string targetDpuAlias);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task startDpuFailoverAsync(ManagedObjectReference _this, string dvsName, string targetDpuAlias);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateNvdimmNamespace_Task(ManagedObjectReference _this, NvdimmNamespaceCreateSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateNvdimmNamespace_TaskAsync(ManagedObjectReference _this, NvdimmNamespaceCreateSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateNvdimmPMemNamespace_Task(ManagedObjectReference _this, NvdimmPMemNamespaceCreateSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateNvdimmPMemNamespace_TaskAsync(ManagedObjectReference _this, NvdimmPMemNamespaceCreateSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DeleteNvdimmNamespace_Task(ManagedObjectReference _this, NvdimmNamespaceDeleteSpec deleteSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DeleteNvdimmNamespace_TaskAsync(ManagedObjectReference _this, NvdimmNamespaceDeleteSpec deleteSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DeleteNvdimmBlockNamespaces_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DeleteNvdimmBlockNamespaces_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckHostPatch_TaskResponse CheckHostPatch_Task(CheckHostPatch_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckHostPatch_TaskResponse> CheckHostPatch_TaskAsync(CheckHostPatch_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ScanHostPatch_TaskResponse ScanHostPatch_Task(ScanHostPatch_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ScanHostPatch_TaskResponse> ScanHostPatch_TaskAsync(ScanHostPatch_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ScanHostPatchV2_TaskResponse ScanHostPatchV2_Task(ScanHostPatchV2_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ScanHostPatchV2_TaskResponse> ScanHostPatchV2_TaskAsync(ScanHostPatchV2_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        StageHostPatch_TaskResponse StageHostPatch_Task(StageHostPatch_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<StageHostPatch_TaskResponse> StageHostPatch_TaskAsync(StageHostPatch_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference InstallHostPatch_Task(ManagedObjectReference _this, HostPatchManagerLocator repository, string updateID, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> InstallHostPatch_TaskAsync(ManagedObjectReference _this, HostPatchManagerLocator repository, string updateID, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        InstallHostPatchV2_TaskResponse InstallHostPatchV2_Task(InstallHostPatchV2_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<InstallHostPatchV2_TaskResponse> InstallHostPatchV2_TaskAsync(InstallHostPatchV2_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UninstallHostPatch_TaskResponse UninstallHostPatch_Task(UninstallHostPatch_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UninstallHostPatch_TaskResponse> UninstallHostPatch_TaskAsync(UninstallHostPatch_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference QueryHostPatch_Task(ManagedObjectReference _this, HostPatchManagerPatchManagerOperationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> QueryHostPatch_TaskAsync(ManagedObjectReference _this, HostPatchManagerPatchManagerOperationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void Refresh(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdatePassthruConfigResponse UpdatePassthruConfig(UpdatePassthruConfigRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdatePassthruConfigResponse> UpdatePassthruConfigAsync(UpdatePassthruConfigRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ConfigurePowerPolicy(ManagedObjectReference _this, int key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ConfigurePowerPolicyAsync(ManagedObjectReference _this, int key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateServicePolicy(ManagedObjectReference _this, string id, string policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateServicePolicyAsync(ManagedObjectReference _this, string id, string policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void StartService(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task StartServiceAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void StopService(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task StopServiceAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RestartService(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RestartServiceAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UninstallService(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UninstallServiceAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshServices(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshServicesAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReconfigureSnmpAgent(ManagedObjectReference _this, HostSnmpConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReconfigureSnmpAgentAsync(ManagedObjectReference _this, HostSnmpConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SendTestNotification(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SendTestNotificationAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveDiskPartitionInfoResponse RetrieveDiskPartitionInfo(RetrieveDiskPartitionInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveDiskPartitionInfoResponse> RetrieveDiskPartitionInfoAsync(RetrieveDiskPartitionInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostDiskPartitionInfo ComputeDiskPartitionInfo(ManagedObjectReference _this, string devicePath, HostDiskPartitionLayout layout, string partitionFormat);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostDiskPartitionInfo> ComputeDiskPartitionInfoAsync(ManagedObjectReference _this, string devicePath, HostDiskPartitionLayout layout, string partitionFormat);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostDiskPartitionInfo ComputeDiskPartitionInfoForResize(ManagedObjectReference _this, HostScsiDiskPartition partition, HostDiskPartitionBlockRange blockRange, string partitionFormat);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostDiskPartitionInfo> ComputeDiskPartitionInfoForResizeAsync(ManagedObjectReference _this, HostScsiDiskPartition partition, HostDiskPartitionBlockRange blockRange, string partitionFormat);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateDiskPartitions(ManagedObjectReference _this, string devicePath, HostDiskPartitionSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateDiskPartitionsAsync(ManagedObjectReference _this, string devicePath, HostDiskPartitionSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostVmfsVolume FormatVmfs(ManagedObjectReference _this, HostVmfsSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostVmfsVolume> FormatVmfsAsync(ManagedObjectReference _this, HostVmfsSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MountVmfsVolume(ManagedObjectReference _this, string vmfsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MountVmfsVolumeAsync(ManagedObjectReference _this, string vmfsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnmountVmfsVolume(ManagedObjectReference _this, string vmfsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnmountVmfsVolumeAsync(ManagedObjectReference _this, string vmfsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UnmountVmfsVolumeEx_TaskResponse UnmountVmfsVolumeEx_Task(UnmountVmfsVolumeEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UnmountVmfsVolumeEx_TaskResponse> UnmountVmfsVolumeEx_TaskAsync(UnmountVmfsVolumeEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        MountVmfsVolumeEx_TaskResponse MountVmfsVolumeEx_Task(MountVmfsVolumeEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<MountVmfsVolumeEx_TaskResponse> MountVmfsVolumeEx_TaskAsync(MountVmfsVolumeEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UnmapVmfsVolumeEx_TaskResponse UnmapVmfsVolumeEx_Task(UnmapVmfsVolumeEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UnmapVmfsVolumeEx_TaskResponse> UnmapVmfsVolumeEx_TaskAsync(UnmapVmfsVolumeEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteVmfsVolumeState(ManagedObjectReference _this, string vmfsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteVmfsVolumeStateAsync(ManagedObjectReference _this, string vmfsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RescanVmfs(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RescanVmfsAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AttachVmfsExtent(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AttachVmfsExtentAsync(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ExpandVmfsExtent(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ExpandVmfsExtentAsync(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpgradeVmfs(ManagedObjectReference _this, string vmfsPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpgradeVmfsAsync(ManagedObjectReference _this, string vmfsPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpgradeVmLayout(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpgradeVmLayoutAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryUnresolvedVmfsVolumeResponse QueryUnresolvedVmfsVolume(QueryUnresolvedVmfsVolumeRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryUnresolvedVmfsVolumeResponse> QueryUnresolvedVmfsVolumeAsync(QueryUnresolvedVmfsVolumeRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ResolveMultipleUnresolvedVmfsVolumesResponse ResolveMultipleUnresolvedVmfsVolumes(ResolveMultipleUnresolvedVmfsVolumesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ResolveMultipleUnresolvedVmfsVolumesResponse> ResolveMultipleUnresolvedVmfsVolumesAsync(ResolveMultipleUnresolvedVmfsVolumesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse ResolveMultipleUnresolvedVmfsVolumesEx_Task(ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse> ResolveMultipleUnresolvedVmfsVolumesEx_TaskAsync(ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnmountForceMountedVmfsVolume(ManagedObjectReference _this, string vmfsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnmountForceMountedVmfsVolumeAsync(ManagedObjectReference _this, string vmfsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RescanHba(ManagedObjectReference _this, string hbaDevice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RescanHbaAsync(ManagedObjectReference _this, string hbaDevice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RescanAllHba(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RescanAllHbaAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateSoftwareInternetScsiEnabled(ManagedObjectReference _this, bool enabled);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateSoftwareInternetScsiEnabledAsync(ManagedObjectReference _this, bool enabled);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateInternetScsiDiscoveryProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaDiscoveryProperties discoveryProperties);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateInternetScsiDiscoveryPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaDiscoveryProperties discoveryProperties);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateInternetScsiAuthenticationProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaAuthenticationProperties authenticationProperties, HostInternetScsiHbaTargetSet targetSet);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateInternetScsiAuthenticationPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaAuthenticationProperties authenticationProperties, HostInternetScsiHbaTargetSet targetSet);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateInternetScsiDigestProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaTargetSet targetSet, HostInternetScsiHbaDigestProperties digestProperties);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateInternetScsiDigestPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaTargetSet targetSet, HostInternetScsiHbaDigestProperties digestProperties);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateInternetScsiAdvancedOptionsResponse UpdateInternetScsiAdvancedOptions(UpdateInternetScsiAdvancedOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateInternetScsiAdvancedOptionsResponse> UpdateInternetScsiAdvancedOptionsAsync(UpdateInternetScsiAdvancedOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateInternetScsiIPProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaIPProperties ipProperties);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateInternetScsiIPPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaIPProperties ipProperties);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateInternetScsiName(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateInternetScsiNameAsync(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateInternetScsiAlias(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateInternetScsiAliasAsync(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddInternetScsiSendTargetsResponse AddInternetScsiSendTargets(AddInternetScsiSendTargetsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddInternetScsiSendTargetsResponse> AddInternetScsiSendTargetsAsync(AddInternetScsiSendTargetsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveInternetScsiSendTargetsResponse RemoveInternetScsiSendTargets(RemoveInternetScsiSendTargetsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveInternetScsiSendTargetsResponse> RemoveInternetScsiSendTargetsAsync(RemoveInternetScsiSendTargetsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddInternetScsiStaticTargetsResponse AddInternetScsiStaticTargets(AddInternetScsiStaticTargetsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddInternetScsiStaticTargetsResponse> AddInternetScsiStaticTargetsAsync(AddInternetScsiStaticTargetsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveInternetScsiStaticTargetsResponse RemoveInternetScsiStaticTargets(RemoveInternetScsiStaticTargetsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveInternetScsiStaticTargetsResponse> RemoveInternetScsiStaticTargetsAsync(RemoveInternetScsiStaticTargetsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableMultipathPath(ManagedObjectReference _this, string pathName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableMultipathPathAsync(ManagedObjectReference _this, string pathName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DisableMultipathPath(ManagedObjectReference _this, string pathName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DisableMultipathPathAsync(ManagedObjectReference _this, string pathName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetMultipathLunPolicyAsync(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateHppMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoHppLogicalUnitPolicy policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateHppMultipathLunPolicyAsync(ManagedObjectReference _this, string lunId, HostMultipathInfoHppLogicalUnitPolicy policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryPathSelectionPolicyOptionsResponse QueryPathSelectionPolicyOptions(QueryPathSelectionPolicyOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryPathSelectionPolicyOptionsResponse> QueryPathSelectionPolicyOptionsAsync(QueryPathSelectionPolicyOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryStorageArrayTypePolicyOptionsResponse QueryStorageArrayTypePolicyOptions(QueryStorageArrayTypePolicyOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryStorageArrayTypePolicyOptionsResponse> QueryStorageArrayTypePolicyOptionsAsync(QueryStorageArrayTypePolicyOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateScsiLunDisplayName(ManagedObjectReference _this, string lunUuid, string displayName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateScsiLunDisplayNameAsync(ManagedObjectReference _this, string lunUuid, string displayName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DetachScsiLun(ManagedObjectReference _this, string lunUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DetachScsiLunAsync(ManagedObjectReference _this, string lunUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DetachScsiLunEx_TaskResponse DetachScsiLunEx_Task(DetachScsiLunEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DetachScsiLunEx_TaskResponse> DetachScsiLunEx_TaskAsync(DetachScsiLunEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteScsiLunState(ManagedObjectReference _this, string lunCanonicalName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteScsiLunStateAsync(ManagedObjectReference _this, string lunCanonicalName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AttachScsiLun(ManagedObjectReference _this, string lunUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AttachScsiLunAsync(ManagedObjectReference _this, string lunUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AttachScsiLunEx_TaskResponse AttachScsiLunEx_Task(AttachScsiLunEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AttachScsiLunEx_TaskResponse> AttachScsiLunEx_TaskAsync(AttachScsiLunEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshStorageSystem(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshStorageSystemAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DiscoverFcoeHbas(ManagedObjectReference _this, FcoeConfigFcoeSpecification fcoeSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DiscoverFcoeHbasAsync(ManagedObjectReference _this, FcoeConfigFcoeSpecification fcoeSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MarkForRemoval(ManagedObjectReference _this, string hbaName, bool remove);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MarkForRemovalAsync(ManagedObjectReference _this, string hbaName, bool remove);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostVffsVolume FormatVffs(ManagedObjectReference _this, HostVffsSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostVffsVolume> FormatVffsAsync(ManagedObjectReference _this, HostVffsSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ExtendVffs(ManagedObjectReference _this, string vffsPath, string devicePath, HostDiskPartitionSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ExtendVffsAsync(ManagedObjectReference _this, string vffsPath, string devicePath, HostDiskPartitionSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyVffs(ManagedObjectReference _this, string vffsPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyVffsAsync(ManagedObjectReference _this, string vffsPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MountVffsVolume(ManagedObjectReference _this, string vffsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MountVffsVolumeAsync(ManagedObjectReference _this, string vffsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnmountVffsVolume(ManagedObjectReference _this, string vffsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnmountVffsVolumeAsync(ManagedObjectReference _this, string vffsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteVffsVolumeState(ManagedObjectReference _this, string vffsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteVffsVolumeStateAsync(ManagedObjectReference _this, string vffsUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RescanVffs(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RescanVffsAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryAvailableSsdsResponse QueryAvailableSsds(QueryAvailableSsdsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryAvailableSsdsResponse> QueryAvailableSsdsAsync(QueryAvailableSsdsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetNFSUser(ManagedObjectReference _this, string user, string password);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetNFSUserAsync(ManagedObjectReference _this, string user, string password);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ChangeNFSUserPassword(ManagedObjectReference _this, string password);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ChangeNFSUserPasswordAsync(ManagedObjectReference _this, string password);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostNasVolumeUserInfo QueryNFSUser(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostNasVolumeUserInfo> QueryNFSUserAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ClearNFSUser(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ClearNFSUserAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        TurnDiskLocatorLedOn_TaskResponse TurnDiskLocatorLedOn_Task(TurnDiskLocatorLedOn_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<TurnDiskLocatorLedOn_TaskResponse> TurnDiskLocatorLedOn_TaskAsync(TurnDiskLocatorLedOn_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        TurnDiskLocatorLedOff_TaskResponse TurnDiskLocatorLedOff_Task(TurnDiskLocatorLedOff_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<TurnDiskLocatorLedOff_TaskResponse> TurnDiskLocatorLedOff_TaskAsync(TurnDiskLocatorLedOff_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MarkAsSsd_Task(ManagedObjectReference _this, string scsiDiskUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MarkAsSsd_TaskAsync(ManagedObjectReference _this, string scsiDiskUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MarkAsNonSsd_Task(ManagedObjectReference _this, string scsiDiskUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MarkAsNonSsd_TaskAsync(ManagedObjectReference _this, string scsiDiskUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MarkAsLocal_Task(ManagedObjectReference _this, string scsiDiskUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MarkAsLocal_TaskAsync(ManagedObjectReference _this, string scsiDiskUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MarkAsNonLocal_Task(ManagedObjectReference _this, string scsiDiskUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MarkAsNonLocal_TaskAsync(ManagedObjectReference _this, string scsiDiskUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateVmfsUnmapPriority(ManagedObjectReference _this, string vmfsUuid, string unmapPriority);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateVmfsUnmapPriorityAsync(ManagedObjectReference _this, string vmfsUuid, string unmapPriority);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateVmfsUnmapBandwidth(ManagedObjectReference _this, string vmfsUuid, VmfsUnmapBandwidthSpec unmapBandwidthSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateVmfsUnmapBandwidthAsync(ManagedObjectReference _this, string vmfsUuid, VmfsUnmapBandwidthSpec unmapBandwidthSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVmfsConfigOptionResponse QueryVmfsConfigOption(QueryVmfsConfigOptionRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVmfsConfigOptionResponse> QueryVmfsConfigOptionAsync(QueryVmfsConfigOptionRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MarkPerenniallyReserved(ManagedObjectReference _this, string lunUuid, bool state);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MarkPerenniallyReservedAsync(ManagedObjectReference _this, string lunUuid, bool state);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        MarkPerenniallyReservedEx_TaskResponse MarkPerenniallyReservedEx_Task(MarkPerenniallyReservedEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<MarkPerenniallyReservedEx_TaskResponse> MarkPerenniallyReservedEx_TaskAsync(MarkPerenniallyReservedEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CreateNvmeOverRdmaAdapter(ManagedObjectReference _this, string rdmaDeviceName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CreateNvmeOverRdmaAdapterAsync(ManagedObjectReference _this, string rdmaDeviceName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveNvmeOverRdmaAdapter(ManagedObjectReference _this, string hbaDeviceName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveNvmeOverRdmaAdapterAsync(ManagedObjectReference _this, string hbaDeviceName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CreateSoftwareAdapter(ManagedObjectReference _this, HostHbaCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CreateSoftwareAdapterAsync(ManagedObjectReference _this, HostHbaCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveSoftwareAdapter(ManagedObjectReference _this, string hbaDeviceName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveSoftwareAdapterAsync(ManagedObjectReference _this, string hbaDeviceName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostNvmeDiscoveryLog DiscoverNvmeControllers(ManagedObjectReference _this, HostNvmeDiscoverSpec discoverSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostNvmeDiscoveryLog> DiscoverNvmeControllersAsync(ManagedObjectReference _this, HostNvmeDiscoverSpec discoverSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ConnectNvmeController(ManagedObjectReference _this, HostNvmeConnectSpec connectSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ConnectNvmeControllerAsync(ManagedObjectReference _this, HostNvmeConnectSpec connectSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DisconnectNvmeController(ManagedObjectReference _this, HostNvmeDisconnectSpec disconnectSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DisconnectNvmeControllerAsync(ManagedObjectReference _this, HostNvmeDisconnectSpec disconnectSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ConnectNvmeControllerEx_TaskResponse ConnectNvmeControllerEx_Task(ConnectNvmeControllerEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ConnectNvmeControllerEx_TaskResponse> ConnectNvmeControllerEx_TaskAsync(ConnectNvmeControllerEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DisconnectNvmeControllerEx_TaskResponse DisconnectNvmeControllerEx_Task(DisconnectNvmeControllerEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DisconnectNvmeControllerEx_TaskResponse> DisconnectNvmeControllerEx_TaskAsync(DisconnectNvmeControllerEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ConfigureVFlashResourceEx_TaskResponse ConfigureVFlashResourceEx_Task(ConfigureVFlashResourceEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ConfigureVFlashResourceEx_TaskResponse> ConfigureVFlashResourceEx_TaskAsync(ConfigureVFlashResourceEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HostConfigureVFlashResource(ManagedObjectReference _this, HostVFlashManagerVFlashResourceConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HostConfigureVFlashResourceAsync(ManagedObjectReference _this, HostVFlashManagerVFlashResourceConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HostRemoveVFlashResource(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HostRemoveVFlashResourceAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HostConfigVFlashCache(ManagedObjectReference _this, HostVFlashManagerVFlashCacheConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HostConfigVFlashCacheAsync(ManagedObjectReference _this, HostVFlashManagerVFlashCacheConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VirtualDiskVFlashCacheConfigInfo HostGetVFlashModuleDefaultConfig(ManagedObjectReference _this, string vFlashModule);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VirtualDiskVFlashCacheConfigInfo> HostGetVFlashModuleDefaultConfigAsync(ManagedObjectReference _this, string vFlashModule);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateIpConfig(ManagedObjectReference _this, HostIpConfig ipConfig);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateIpConfigAsync(ManagedObjectReference _this, HostIpConfig ipConfig);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SelectVnic(ManagedObjectReference _this, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SelectVnicAsync(ManagedObjectReference _this, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeselectVnic(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeselectVnicAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VirtualNicManagerNetConfig QueryNetConfig(ManagedObjectReference _this, string nicType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VirtualNicManagerNetConfig> QueryNetConfigAsync(ManagedObjectReference _this, string nicType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SelectVnicForNicType(ManagedObjectReference _this, string nicType, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SelectVnicForNicTypeAsync(ManagedObjectReference _this, string nicType, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeselectVnicForNicType(ManagedObjectReference _this, string nicType, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeselectVnicForNicTypeAsync(ManagedObjectReference _this, string nicType, string device);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryCmmdsResponse QueryCmmds(QueryCmmdsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryCmmdsResponse> QueryCmmdsAsync(QueryCmmdsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryPhysicalVsanDisksResponse QueryPhysicalVsanDisks(QueryPhysicalVsanDisksRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryPhysicalVsanDisksResponse> QueryPhysicalVsanDisksAsync(QueryPhysicalVsanDisksRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVsanObjectsResponse QueryVsanObjects(QueryVsanObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVsanObjectsResponse> QueryVsanObjectsAsync(QueryVsanObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryObjectsOnPhysicalVsanDiskResponse QueryObjectsOnPhysicalVsanDisk(QueryObjectsOnPhysicalVsanDiskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryObjectsOnPhysicalVsanDiskResponse> QueryObjectsOnPhysicalVsanDiskAsync(QueryObjectsOnPhysicalVsanDiskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AbdicateDomOwnershipResponse AbdicateDomOwnership(AbdicateDomOwnershipRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AbdicateDomOwnershipResponse> AbdicateDomOwnershipAsync(AbdicateDomOwnershipRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVsanStatisticsResponse QueryVsanStatistics(QueryVsanStatisticsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVsanStatisticsResponse> QueryVsanStatisticsAsync(QueryVsanStatisticsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReconfigureDomObject(ManagedObjectReference _this, string uuid, string policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReconfigureDomObjectAsync(ManagedObjectReference _this, string uuid, string policy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QuerySyncingVsanObjectsResponse QuerySyncingVsanObjects(QuerySyncingVsanObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QuerySyncingVsanObjectsResponse> QuerySyncingVsanObjectsAsync(QuerySyncingVsanObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RunVsanPhysicalDiskDiagnosticsResponse RunVsanPhysicalDiskDiagnostics(RunVsanPhysicalDiskDiagnosticsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RunVsanPhysicalDiskDiagnosticsResponse> RunVsanPhysicalDiskDiagnosticsAsync(RunVsanPhysicalDiskDiagnosticsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        GetVsanObjExtAttrsResponse GetVsanObjExtAttrs(GetVsanObjExtAttrsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<GetVsanObjExtAttrsResponse> GetVsanObjExtAttrsAsync(GetVsanObjExtAttrsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReconfigurationSatisfiableResponse ReconfigurationSatisfiable(ReconfigurationSatisfiableRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReconfigurationSatisfiableResponse> ReconfigurationSatisfiableAsync(ReconfigurationSatisfiableRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CanProvisionObjectsResponse CanProvisionObjects(CanProvisionObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CanProvisionObjectsResponse> CanProvisionObjectsAsync(CanProvisionObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DeleteVsanObjectsResponse DeleteVsanObjects(DeleteVsanObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DeleteVsanObjectsResponse> DeleteVsanObjectsAsync(DeleteVsanObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpgradeVsanObjectsResponse UpgradeVsanObjects(UpgradeVsanObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpgradeVsanObjectsResponse> UpgradeVsanObjectsAsync(UpgradeVsanObjectsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVsanObjectUuidsByFilterResponse QueryVsanObjectUuidsByFilter(QueryVsanObjectUuidsByFilterRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVsanObjectUuidsByFilterResponse> QueryVsanObjectUuidsByFilterAsync(QueryVsanObjectUuidsByFilterRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryDisksForVsanResponse QueryDisksForVsan(QueryDisksForVsanRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryDisksForVsanResponse> QueryDisksForVsanAsync(QueryDisksForVsanRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddDisks_TaskResponse AddDisks_Task(AddDisks_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddDisks_TaskResponse> AddDisks_TaskAsync(AddDisks_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        InitializeDisks_TaskResponse InitializeDisks_Task(InitializeDisks_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<InitializeDisks_TaskResponse> InitializeDisks_TaskAsync(InitializeDisks_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveDisk_TaskResponse RemoveDisk_Task(RemoveDisk_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveDisk_TaskResponse> RemoveDisk_TaskAsync(RemoveDisk_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveDiskMapping_TaskResponse RemoveDiskMapping_Task(RemoveDiskMapping_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveDiskMapping_TaskResponse> RemoveDiskMapping_TaskAsync(RemoveDiskMapping_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UnmountDiskMapping_TaskResponse UnmountDiskMapping_Task(UnmountDiskMapping_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UnmountDiskMapping_TaskResponse> UnmountDiskMapping_TaskAsync(UnmountDiskMapping_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UpdateVsan_Task(ManagedObjectReference _this, VsanHostConfigInfo config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UpdateVsan_TaskAsync(ManagedObjectReference _this, VsanHostConfigInfo config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanHostClusterStatus QueryHostStatus(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanHostClusterStatus> QueryHostStatusAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference EvacuateVsanNode_Task(ManagedObjectReference _this, HostMaintenanceSpec maintenanceSpec, int timeout);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> EvacuateVsanNode_TaskAsync(ManagedObjectReference _this, HostMaintenanceSpec maintenanceSpec, int timeout);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RecommissionVsanNode_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RecommissionVsanNode_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryOptionsResponse QueryOptions(QueryOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryOptionsResponse> QueryOptionsAsync(QueryOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateOptionsResponse UpdateOptions(UpdateOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateOptionsResponse> UpdateOptionsAsync(UpdateOptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckCompliance_TaskResponse CheckCompliance_Task(CheckCompliance_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckCompliance_TaskResponse> CheckCompliance_TaskAsync(CheckCompliance_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryComplianceStatusResponse QueryComplianceStatus(QueryComplianceStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryComplianceStatusResponse> QueryComplianceStatusAsync(QueryComplianceStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ClearComplianceStatusResponse ClearComplianceStatus(ClearComplianceStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ClearComplianceStatusResponse> ClearComplianceStatusAsync(ClearComplianceStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryExpressionMetadataResponse QueryExpressionMetadata(QueryExpressionMetadataRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryExpressionMetadataResponse> QueryExpressionMetadataAsync(QueryExpressionMetadataRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ProfileDescription RetrieveDescription(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ProfileDescription> RetrieveDescriptionAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyProfile(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyProfileAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AssociateProfileResponse AssociateProfile(AssociateProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AssociateProfileResponse> AssociateProfileAsync(AssociateProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DissociateProfileResponse DissociateProfile(DissociateProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DissociateProfileResponse> DissociateProfileAsync(DissociateProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckProfileCompliance_TaskResponse CheckProfileCompliance_Task(CheckProfileCompliance_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckProfileCompliance_TaskResponse> CheckProfileCompliance_TaskAsync(CheckProfileCompliance_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string ExportProfile(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> ExportProfileAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateProfile(ManagedObjectReference _this, ProfileCreateSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateProfileAsync(ManagedObjectReference _this, ProfileCreateSpec createSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryPolicyMetadataResponse QueryPolicyMetadata(QueryPolicyMetadataRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryPolicyMetadataResponse> QueryPolicyMetadataAsync(QueryPolicyMetadataRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FindAssociatedProfileResponse FindAssociatedProfile(FindAssociatedProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FindAssociatedProfileResponse> FindAssociatedProfileAsync(FindAssociatedProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateClusterProfile(ManagedObjectReference _this, ClusterProfileConfigSpec config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateClusterProfileAsync(ManagedObjectReference _this, ClusterProfileConfigSpec config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HostProfileResetValidationState(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HostProfileResetValidationStateAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateReferenceHost(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateReferenceHostAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateHostProfile(ManagedObjectReference _this, HostProfileConfigSpec config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateHostProfileAsync(ManagedObjectReference _this, HostProfileConfigSpec config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ExecuteHostProfileResponse ExecuteHostProfile(ExecuteHostProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ExecuteHostProfileResponse> ExecuteHostProfileAsync(ExecuteHostProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateHostSpecification(ManagedObjectReference _this, ManagedObjectReference host, HostSpecification hostSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateHostSpecificationAsync(ManagedObjectReference _this, ManagedObjectReference host, HostSpecification hostSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateHostSubSpecification(ManagedObjectReference _this, ManagedObjectReference host, HostSubSpecification hostSubSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateHostSubSpecificationAsync(ManagedObjectReference _this, ManagedObjectReference host, HostSubSpecification hostSubSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostSpecification RetrieveHostSpecification(ManagedObjectReference _this, ManagedObjectReference host, bool fromHost);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostSpecification> RetrieveHostSpecificationAsync(ManagedObjectReference _this, ManagedObjectReference host, bool fromHost);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteHostSubSpecification(ManagedObjectReference _this, ManagedObjectReference host, string subSpecName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteHostSubSpecificationAsync(ManagedObjectReference _this, ManagedObjectReference host, string subSpecName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteHostSpecification(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteHostSpecificationAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostSpecGetUpdatedHostsResponse HostSpecGetUpdatedHosts(HostSpecGetUpdatedHostsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostSpecGetUpdatedHostsResponse> HostSpecGetUpdatedHostsAsync(HostSpecGetUpdatedHostsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ApplyHostConfig_TaskResponse ApplyHostConfig_Task(ApplyHostConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ApplyHostConfig_TaskResponse> ApplyHostConfig_TaskAsync(ApplyHostConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostProfileManagerConfigTaskList GenerateConfigTaskList(ManagedObjectReference _this, HostConfigSpec configSpec, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostProfileManagerConfigTaskList> GenerateConfigTaskListAsync(ManagedObjectReference _this, HostConfigSpec configSpec, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference GenerateHostProfileTaskList_Task(ManagedObjectReference _this, HostConfigSpec configSpec, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> GenerateHostProfileTaskList_TaskAsync(ManagedObjectReference _this, HostConfigSpec configSpec, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryHostProfileMetadataResponse QueryHostProfileMetadata(QueryHostProfileMetadataRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryHostProfileMetadataResponse> QueryHostProfileMetadataAsync(QueryHostProfileMetadataRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ProfileProfileStructure QueryProfileStructure(ManagedObjectReference _this, ManagedObjectReference profile);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ProfileProfileStructure> QueryProfileStructureAsync(ManagedObjectReference _this, ManagedObjectReference profile);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ApplyProfile CreateDefaultProfile(ManagedObjectReference _this, string profileType, string profileTypeName, ManagedObjectReference profile);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ApplyProfile> CreateDefaultProfileAsync(ManagedObjectReference _this, string profileType, string profileTypeName, ManagedObjectReference profile);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UpdateAnswerFile_Task(ManagedObjectReference _this, ManagedObjectReference host, AnswerFileCreateSpec configSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UpdateAnswerFile_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, AnswerFileCreateSpec configSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        AnswerFile RetrieveAnswerFile(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<AnswerFile> RetrieveAnswerFileAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        AnswerFile RetrieveAnswerFileForProfile(ManagedObjectReference _this, ManagedObjectReference host, HostApplyProfile applyProfile);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<AnswerFile> RetrieveAnswerFileForProfileAsync(ManagedObjectReference _this, ManagedObjectReference host, HostApplyProfile applyProfile);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExportAnswerFile_Task(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExportAnswerFile_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckAnswerFileStatus_TaskResponse CheckAnswerFileStatus_Task(CheckAnswerFileStatus_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckAnswerFileStatus_TaskResponse> CheckAnswerFileStatus_TaskAsync(CheckAnswerFileStatus_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryAnswerFileStatusResponse QueryAnswerFileStatus(QueryAnswerFileStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryAnswerFileStatusResponse> QueryAnswerFileStatusAsync(QueryAnswerFileStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveHostCustomizationsResponse RetrieveHostCustomizations(RetrieveHostCustomizationsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveHostCustomizationsResponse> RetrieveHostCustomizationsAsync(RetrieveHostCustomizationsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveHostCustomizationsForProfileResponse RetrieveHostCustomizationsForProfile(RetrieveHostCustomizationsForProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveHostCustomizationsForProfileResponse> RetrieveHostCustomizationsForProfileAsync(RetrieveHostCustomizationsForProfileRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        GenerateHostConfigTaskSpec_TaskResponse GenerateHostConfigTaskSpec_Task(GenerateHostConfigTaskSpec_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<GenerateHostConfigTaskSpec_TaskResponse> GenerateHostConfigTaskSpec_TaskAsync(GenerateHostConfigTaskSpec_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ApplyEntitiesConfig_TaskResponse ApplyEntitiesConfig_Task(ApplyEntitiesConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ApplyEntitiesConfig_TaskResponse> ApplyEntitiesConfig_TaskAsync(ApplyEntitiesConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ValidateHostProfileComposition_TaskResponse ValidateHostProfileComposition_Task(ValidateHostProfileComposition_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ValidateHostProfileComposition_TaskResponse> ValidateHostProfileComposition_TaskAsync(ValidateHostProfileComposition_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CompositeHostProfile_TaskResponse CompositeHostProfile_Task(CompositeHostProfile_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CompositeHostProfile_TaskResponse> CompositeHostProfile_TaskAsync(CompositeHostProfile_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveScheduledTask(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveScheduledTaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReconfigureScheduledTask(ManagedObjectReference _this, ScheduledTaskSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReconfigureScheduledTaskAsync(ManagedObjectReference _this, ScheduledTaskSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RunScheduledTask(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RunScheduledTaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveEntityScheduledTaskResponse RetrieveEntityScheduledTask(RetrieveEntityScheduledTaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveEntityScheduledTaskResponse> RetrieveEntityScheduledTaskAsync(RetrieveEntityScheduledTaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateObjectScheduledTask(ManagedObjectReference _this, ManagedObjectReference obj, ScheduledTaskSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateObjectScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference obj, ScheduledTaskSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveObjectScheduledTaskResponse RetrieveObjectScheduledTask(RetrieveObjectScheduledTaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveObjectScheduledTaskResponse> RetrieveObjectScheduledTaskAsync(RetrieveObjectScheduledTaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        MarkServiceProviderEntitiesResponse MarkServiceProviderEntities(MarkServiceProviderEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<MarkServiceProviderEntitiesResponse> MarkServiceProviderEntitiesAsync(MarkServiceProviderEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UnmarkServiceProviderEntitiesResponse UnmarkServiceProviderEntities(UnmarkServiceProviderEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UnmarkServiceProviderEntitiesResponse> UnmarkServiceProviderEntitiesAsync(UnmarkServiceProviderEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveServiceProviderEntitiesResponse RetrieveServiceProviderEntities(RetrieveServiceProviderEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveServiceProviderEntitiesResponse> RetrieveServiceProviderEntitiesAsync(RetrieveServiceProviderEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference prepareVcha_Task(ManagedObjectReference _this, VchaClusterNetworkSpec networkSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> prepareVcha_TaskAsync(ManagedObjectReference _this, VchaClusterNetworkSpec networkSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference deployVcha_Task(ManagedObjectReference _this, VchaClusterDeploymentSpec deploymentSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> deployVcha_TaskAsync(ManagedObjectReference _this, VchaClusterDeploymentSpec deploymentSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference configureVcha_Task(ManagedObjectReference _this, VchaClusterConfigSpec configSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> configureVcha_TaskAsync(ManagedObjectReference _this, VchaClusterConfigSpec configSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference createPassiveNode_Task(ManagedObjectReference _this, PassiveNodeDeploymentSpec passiveDeploymentSpec, SourceNodeSpec sourceVcSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> createPassiveNode_TaskAsync(ManagedObjectReference _this, PassiveNodeDeploymentSpec passiveDeploymentSpec, SourceNodeSpec sourceVcSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference createWitnessNode_Task(ManagedObjectReference _this, NodeDeploymentSpec witnessDeploymentSpec, SourceNodeSpec sourceVcSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> createWitnessNode_TaskAsync(ManagedObjectReference _this, NodeDeploymentSpec witnessDeploymentSpec, SourceNodeSpec sourceVcSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VchaClusterConfigInfo getVchaConfig(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VchaClusterConfigInfo> getVchaConfigAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference destroyVcha_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> destroyVcha_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference setClusterMode_Task(ManagedObjectReference _this, string mode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> setClusterMode_TaskAsync(ManagedObjectReference _this, string mode);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string getClusterMode(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> getClusterModeAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VchaClusterHealth GetVchaClusterHealth(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VchaClusterHealth> GetVchaClusterHealthAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference initiateFailover_Task(ManagedObjectReference _this, bool planned);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> initiateFailover_TaskAsync(ManagedObjectReference _this, bool planned);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        OpenInventoryViewFolderResponse OpenInventoryViewFolder(OpenInventoryViewFolderRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<OpenInventoryViewFolderResponse> OpenInventoryViewFolderAsync(OpenInventoryViewFolderRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CloseInventoryViewFolderResponse CloseInventoryViewFolder(CloseInventoryViewFolderRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CloseInventoryViewFolderResponse> CloseInventoryViewFolderAsync(CloseInventoryViewFolderRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ModifyListViewResponse ModifyListView(ModifyListViewRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ModifyListViewResponse> ModifyListViewAsync(ModifyListViewRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ResetListViewResponse ResetListView(ResetListViewRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ResetListViewResponse> ResetListViewAsync(ResetListViewRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ResetListViewFromView(ManagedObjectReference _this, ManagedObjectReference view);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ResetListViewFromViewAsync(ManagedObjectReference _this, ManagedObjectReference view);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyView(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyViewAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateInventoryView(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateInventoryViewAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CreateContainerViewResponse CreateContainerView(CreateContainerViewRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CreateContainerViewResponse> CreateContainerViewAsync(CreateContainerViewRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CreateListViewResponse CreateListView(CreateListViewRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CreateListViewResponse> CreateListViewAsync(CreateListViewRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateListViewFromView(ManagedObjectReference _this, ManagedObjectReference view);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateListViewFromViewAsync(ManagedObjectReference _this, ManagedObjectReference view);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CustomizeGuest_TaskResponse CustomizeGuest_Task(CustomizeGuest_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CustomizeGuest_TaskResponse> CustomizeGuest_TaskAsync(CustomizeGuest_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference StartGuestNetwork_Task(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> StartGuestNetwork_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference AbortCustomization_Task(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> AbortCustomization_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RevertToSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RevertToSnapshot_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RemoveSnapshot_Task(ManagedObjectReference _this, bool removeChildren, bool consolidate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RemoveSnapshot_TaskAsync(ManagedObjectReference _this, bool removeChildren, bool consolidate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RenameSnapshot(ManagedObjectReference _this, string name, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RenameSnapshotAsync(ManagedObjectReference _this, string name, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExportSnapshot(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExportSnapshotAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckCompatibility_TaskResponse CheckCompatibility_Task(CheckCompatibility_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckCompatibility_TaskResponse> CheckCompatibility_TaskAsync(CheckCompatibility_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckVmConfig_TaskResponse CheckVmConfig_Task(CheckVmConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckVmConfig_TaskResponse> CheckVmConfig_TaskAsync(CheckVmConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckPowerOn_TaskResponse CheckPowerOn_Task(CheckPowerOn_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckPowerOn_TaskResponse> CheckPowerOn_TaskAsync(CheckPowerOn_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVMotionCompatibilityEx_TaskResponse QueryVMotionCompatibilityEx_Task(QueryVMotionCompatibilityEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVMotionCompatibilityEx_TaskResponse> QueryVMotionCompatibilityEx_TaskAsync(QueryVMotionCompatibilityEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckMigrate_TaskResponse CheckMigrate_Task(CheckMigrate_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckMigrate_TaskResponse> CheckMigrate_TaskAsync(CheckMigrate_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckRelocate_TaskResponse CheckRelocate_Task(CheckRelocate_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckRelocate_TaskResponse> CheckRelocate_TaskAsync(CheckRelocate_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckClone_TaskResponse CheckClone_Task(CheckClone_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckClone_TaskResponse> CheckClone_TaskAsync(CheckClone_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CheckInstantClone_TaskResponse CheckInstantClone_Task(CheckInstantClone_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CheckInstantClone_TaskResponse> CheckInstantClone_TaskAsync(CheckInstantClone_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AddGuestAlias(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, bool mapCert, string base64Cert, GuestAuthAliasInfo aliasInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AddGuestAliasAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, bool mapCert, string base64Cert, GuestAuthAliasInfo aliasInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveGuestAlias(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, string base64Cert, GuestAuthSubject subject);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveGuestAliasAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, string base64Cert, GuestAuthSubject subject);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveGuestAliasByCert(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, string base64Cert);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveGuestAliasByCertAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string username, string base64Cert);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListGuestAliasesResponse ListGuestAliases(ListGuestAliasesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListGuestAliasesResponse> ListGuestAliasesAsync(ListGuestAliasesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListGuestMappedAliasesResponse ListGuestMappedAliases(ListGuestMappedAliasesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListGuestMappedAliasesResponse> ListGuestMappedAliasesAsync(ListGuestMappedAliasesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ValidateCredentialsInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ValidateCredentialsInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        GuestAuthentication AcquireCredentialsInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication requestedAuth, long sessionID);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<GuestAuthentication> AcquireCredentialsInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication requestedAuth, long sessionID);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReleaseCredentialsInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReleaseCredentialsInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MakeDirectoryInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string directoryPath, bool createParentDirectories);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MakeDirectoryInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string directoryPath, bool createParentDirectories);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteFileInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string filePath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteFileInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string filePath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteDirectoryInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string directoryPath, bool recursive);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteDirectoryInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string directoryPath, bool recursive);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MoveDirectoryInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string srcDirectoryPath, string dstDirectoryPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MoveDirectoryInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string srcDirectoryPath, string dstDirectoryPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MoveFileInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string srcFilePath, string dstFilePath, bool overwrite);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MoveFileInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string srcFilePath, string dstFilePath, bool overwrite);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string CreateTemporaryFileInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string prefix, string suffix, string directoryPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> CreateTemporaryFileInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string prefix, string suffix, string directoryPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string CreateTemporaryDirectoryInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string prefix, string suffix, string directoryPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> CreateTemporaryDirectoryInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string prefix, string suffix, string directoryPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        GuestListFileInfo ListFilesInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string filePath, int index, int maxResults, string matchPattern);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<GuestListFileInfo> ListFilesInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string filePath, int index, int maxResults, string matchPattern);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ChangeFileAttributesInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ChangeFileAttributesInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        FileTransferInformation InitiateFileTransferFromGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<FileTransferInformation> InitiateFileTransferFromGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string InitiateFileTransferToGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes, long fileSize, bool overwrite);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> InitiateFileTransferToGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, string guestFilePath, GuestFileAttributes fileAttributes, long fileSize, bool overwrite);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        long StartProgramInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestProgramSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<long> StartProgramInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestProgramSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListProcessesInGuestResponse ListProcessesInGuest(ListProcessesInGuestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListProcessesInGuestResponse> ListProcessesInGuestAsync(ListProcessesInGuestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void TerminateProcessInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, long pid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task TerminateProcessInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, long pid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReadEnvironmentVariableInGuestResponse ReadEnvironmentVariableInGuest(ReadEnvironmentVariableInGuestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReadEnvironmentVariableInGuestResponse> ReadEnvironmentVariableInGuestAsync(ReadEnvironmentVariableInGuestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CreateRegistryKeyInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool isVolatile, string classType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CreateRegistryKeyInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool isVolatile, string classType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListRegistryKeysInGuestResponse ListRegistryKeysInGuest(ListRegistryKeysInGuestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListRegistryKeysInGuestResponse> ListRegistryKeysInGuestAsync(ListRegistryKeysInGuestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteRegistryKeyInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool recursive);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteRegistryKeyInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegKeyNameSpec keyName, bool recursive);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetRegistryValueInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegValueSpec value);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetRegistryValueInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegValueSpec value);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListRegistryValuesInGuestResponse ListRegistryValuesInGuest(ListRegistryValuesInGuestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListRegistryValuesInGuestResponse> ListRegistryValuesInGuestAsync(ListRegistryValuesInGuestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DeleteRegistryValueInGuest(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegValueNameSpec valueName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DeleteRegistryValueInGuestAsync(ManagedObjectReference _this, ManagedObjectReference vm, GuestAuthentication auth, GuestRegValueNameSpec valueName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VStorageObjectExtendDiskEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VStorageObjectExtendDiskEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        vslmVClockInfo RenameVStorageObjectEx(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<vslmVClockInfo> RenameVStorageObjectExAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VStorageObjectCreateSnapshotEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VStorageObjectCreateSnapshotEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VStorageObjectDeleteSnapshotEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VStorageObjectDeleteSnapshotEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VStorageObjectDeleteSnapshotEx2_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VStorageObjectDeleteSnapshotEx2_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RevertVStorageObjectEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RevertVStorageObjectEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostCreateDisk_Task(ManagedObjectReference _this, VslmCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostCreateDisk_TaskAsync(ManagedObjectReference _this, VslmCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VStorageObject HostRegisterDisk(ManagedObjectReference _this, string path, string name, bool modifyControlFlags);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VStorageObject> HostRegisterDiskAsync(ManagedObjectReference _this, string path, string name, bool modifyControlFlags);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostExtendDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostExtendDisk_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostInflateDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostInflateDisk_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HostRenameVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HostRenameVStorageObjectAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostRetrieveVStorageInfrastructureObjectPolicyResponse HostRetrieveVStorageInfrastructureObjectPolicy(HostRetrieveVStorageInfrastructureObjectPolicyRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostRetrieveVStorageInfrastructureObjectPolicyResponse> HostRetrieveVStorageInfrastructureObjectPolicyAsync(HostRetrieveVStorageInfrastructureObjectPolicyRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostDeleteVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostDeleteVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostRetrieveVStorageObjectResponse HostRetrieveVStorageObject(HostRetrieveVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostRetrieveVStorageObjectResponse> HostRetrieveVStorageObjectAsync(HostRetrieveVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VStorageObjectStateInfo HostRetrieveVStorageObjectState(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VStorageObjectStateInfo> HostRetrieveVStorageObjectStateAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostListVStorageObjectResponse HostListVStorageObject(HostListVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostListVStorageObjectResponse> HostListVStorageObjectAsync(HostListVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostCloneVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostCloneVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostRelocateVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostRelocateVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostSetVStorageObjectControlFlagsResponse HostSetVStorageObjectControlFlags(HostSetVStorageObjectControlFlagsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostSetVStorageObjectControlFlagsResponse> HostSetVStorageObjectControlFlagsAsync(HostSetVStorageObjectControlFlagsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostClearVStorageObjectControlFlagsResponse HostClearVStorageObjectControlFlags(HostClearVStorageObjectControlFlagsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostClearVStorageObjectControlFlagsResponse> HostClearVStorageObjectControlFlagsAsync(HostClearVStorageObjectControlFlagsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostReconcileDatastoreInventory_Task(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostReconcileDatastoreInventory_TaskAsync(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HostScheduleReconcileDatastoreInventory(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HostScheduleReconcileDatastoreInventoryAsync(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryMonitoredEntitiesResponse QueryMonitoredEntities(QueryMonitoredEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryMonitoredEntitiesResponse> QueryMonitoredEntitiesAsync(QueryMonitoredEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool HasMonitoredEntity(ManagedObjectReference _this, string providerId, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> HasMonitoredEntityAsync(ManagedObjectReference _this, string providerId, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryUnmonitoredHostsResponse QueryUnmonitoredHosts(QueryUnmonitoredHostsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryUnmonitoredHostsResponse> QueryUnmonitoredHostsAsync(QueryUnmonitoredHostsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        PostHealthUpdatesResponse PostHealthUpdates(PostHealthUpdatesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<PostHealthUpdatesResponse> PostHealthUpdatesAsync(PostHealthUpdatesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryHealthUpdatesResponse QueryHealthUpdates(QueryHealthUpdatesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryHealthUpdatesResponse> QueryHealthUpdatesAsync(QueryHealthUpdatesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddFilterResponse AddFilter(AddFilterRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddFilterResponse> AddFilterAsync(AddFilterRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryFilterListResponse QueryFilterList(QueryFilterListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryFilterListResponse> QueryFilterListAsync(QueryFilterListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string QueryFilterName(ManagedObjectReference _this, string filterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> QueryFilterNameAsync(ManagedObjectReference _this, string filterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryFilterInfoIdsResponse QueryFilterInfoIds(QueryFilterInfoIdsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryFilterInfoIdsResponse> QueryFilterInfoIdsAsync(QueryFilterInfoIdsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryFilterEntitiesResponse QueryFilterEntities(QueryFilterEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryFilterEntitiesResponse> QueryFilterEntitiesAsync(QueryFilterEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddFilterEntitiesResponse AddFilterEntities(AddFilterEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddFilterEntitiesResponse> AddFilterEntitiesAsync(AddFilterEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveFilterEntitiesResponse RemoveFilterEntities(RemoveFilterEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveFilterEntitiesResponse> RemoveFilterEntitiesAsync(RemoveFilterEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveFilter(ManagedObjectReference _this, string filterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveFilterAsync(ManagedObjectReference _this, string filterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetCollectorPageSize(ManagedObjectReference _this, int maxCount);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetCollectorPageSizeAsync(ManagedObjectReference _this, int maxCount);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RewindCollector(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RewindCollectorAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ResetCollector(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ResetCollectorAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyCollector(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyCollectorAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostTpmAttestationReport QueryTpmAttestationReport(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostTpmAttestationReport> QueryTpmAttestationReportAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostConnectInfo QueryHostConnectionInfo(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostConnectInfo> QueryHostConnectionInfoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateSystemResources(ManagedObjectReference _this, HostSystemResourceInfo resourceInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateSystemResourcesAsync(ManagedObjectReference _this, HostSystemResourceInfo resourceInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateSystemSwapConfiguration(ManagedObjectReference _this, HostSystemSwapConfiguration sysSwapConfig);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateSystemSwapConfigurationAsync(ManagedObjectReference _this, HostSystemSwapConfiguration sysSwapConfig);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconnectHost_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec, HostSystemReconnectSpec reconnectSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconnectHost_TaskAsync(ManagedObjectReference _this, HostConnectSpec cnxSpec, HostSystemReconnectSpec reconnectSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DisconnectHost_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DisconnectHost_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference EnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, HostMaintenanceSpec maintenanceSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> EnterMaintenanceMode_TaskAsync(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, HostMaintenanceSpec maintenanceSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExitMaintenanceMode_TaskAsync(ManagedObjectReference _this, int timeout);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RebootHost_Task(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RebootHost_TaskAsync(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ShutdownHost_Task(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ShutdownHost_TaskAsync(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PowerDownHostToStandBy_Task(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PowerDownHostToStandBy_TaskAsync(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PowerUpHostFromStandBy_Task(ManagedObjectReference _this, int timeoutSec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PowerUpHostFromStandBy_TaskAsync(ManagedObjectReference _this, int timeoutSec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        long QueryMemoryOverhead(ManagedObjectReference _this, long memorySize, int videoRamSize, int numVcpus);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<long> QueryMemoryOverheadAsync(ManagedObjectReference _this, long memorySize, int videoRamSize, int numVcpus);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        long QueryMemoryOverheadEx(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<long> QueryMemoryOverheadExAsync(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconfigureHostForDAS_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconfigureHostForDAS_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateFlags(ManagedObjectReference _this, HostFlagInfo flagInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateFlagsAsync(ManagedObjectReference _this, HostFlagInfo flagInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnterLockdownMode(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnterLockdownModeAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ExitLockdownMode(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ExitLockdownModeAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostServiceTicket AcquireCimServicesTicket(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostServiceTicket> AcquireCimServicesTicketAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateIpmi(ManagedObjectReference _this, HostIpmiInfo ipmiInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateIpmiAsync(ManagedObjectReference _this, HostIpmiInfo ipmiInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        long RetrieveHardwareUptime(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<long> RetrieveHardwareUptimeAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void PrepareCrypto(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task PrepareCryptoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableCrypto(ManagedObjectReference _this, CryptoKeyPlain keyPlain);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableCryptoAsync(ManagedObjectReference _this, CryptoKeyPlain keyPlain);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ConfigureCryptoKey(ManagedObjectReference _this, CryptoKeyId keyId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ConfigureCryptoKeyAsync(ManagedObjectReference _this, CryptoKeyId keyId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string QueryProductLockerLocation(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> QueryProductLockerLocationAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UpdateProductLockerLocation_Task(ManagedObjectReference _this, string path);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UpdateProductLockerLocation_TaskAsync(ManagedObjectReference _this, string path);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        long RetrieveFreeEpcMemory(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<long> RetrieveFreeEpcMemoryAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HttpNfcLeaseGetManifestResponse HttpNfcLeaseGetManifest(HttpNfcLeaseGetManifestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HttpNfcLeaseGetManifestResponse> HttpNfcLeaseGetManifestAsync(HttpNfcLeaseGetManifestRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HttpNfcLeaseSetManifestChecksumTypeResponse HttpNfcLeaseSetManifestChecksumType(HttpNfcLeaseSetManifestChecksumTypeRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HttpNfcLeaseSetManifestChecksumTypeResponse> HttpNfcLeaseSetManifestChecksumTypeAsync(HttpNfcLeaseSetManifestChecksumTypeRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HttpNfcLeaseComplete(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HttpNfcLeaseCompleteAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HttpNfcLeaseAbort(ManagedObjectReference _this, LocalizedMethodFault fault);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HttpNfcLeaseAbortAsync(ManagedObjectReference _this, LocalizedMethodFault fault);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void HttpNfcLeaseProgress(ManagedObjectReference _this, int percent);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task HttpNfcLeaseProgressAsync(ManagedObjectReference _this, int percent);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostVStorageObjectCreateSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostVStorageObjectCreateSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostVStorageObjectDeleteSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostVStorageObjectDeleteSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VStorageObjectSnapshotInfo HostVStorageObjectRetrieveSnapshotInfo(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VStorageObjectSnapshotInfo> HostVStorageObjectRetrieveSnapshotInfoAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostVStorageObjectCreateDiskFromSnapshot_TaskResponse HostVStorageObjectCreateDiskFromSnapshot_Task(HostVStorageObjectCreateDiskFromSnapshot_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostVStorageObjectCreateDiskFromSnapshot_TaskResponse> HostVStorageObjectCreateDiskFromSnapshot_TaskAsync(HostVStorageObjectCreateDiskFromSnapshot_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostVStorageObjectRevert_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostVStorageObjectRevert_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostUpdateVStorageObjectMetadata_TaskResponse HostUpdateVStorageObjectMetadata_Task(HostUpdateVStorageObjectMetadata_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostUpdateVStorageObjectMetadata_TaskResponse> HostUpdateVStorageObjectMetadata_TaskAsync(HostUpdateVStorageObjectMetadata_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostRetrieveVStorageObjectMetadataResponse HostRetrieveVStorageObjectMetadata(HostRetrieveVStorageObjectMetadataRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostRetrieveVStorageObjectMetadataResponse> HostRetrieveVStorageObjectMetadataAsync(HostRetrieveVStorageObjectMetadataRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string HostRetrieveVStorageObjectMetadataValue(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> HostRetrieveVStorageObjectMetadataValueAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostDeleteVStorageObjectEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostDeleteVStorageObjectEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HostUpdateVStorageObjectMetadataEx_TaskResponse HostUpdateVStorageObjectMetadataEx_Task(HostUpdateVStorageObjectMetadataEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HostUpdateVStorageObjectMetadataEx_TaskResponse> HostUpdateVStorageObjectMetadataEx_TaskAsync(HostUpdateVStorageObjectMetadataEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference HostSetVirtualDiskUuid_Task(ManagedObjectReference _this, string name, string uuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> HostSetVirtualDiskUuid_TaskAsync(ManagedObjectReference _this, string name, string uuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string HostQueryVirtualDiskUuid(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> HostQueryVirtualDiskUuidAsync(ManagedObjectReference _this, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateDisk_Task(ManagedObjectReference _this, VslmCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateDisk_TaskAsync(ManagedObjectReference _this, VslmCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VStorageObject RegisterDisk(ManagedObjectReference _this, string path, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VStorageObject> RegisterDiskAsync(ManagedObjectReference _this, string path, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExtendDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExtendDisk_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, long newCapacityInMB);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference InflateDisk_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> InflateDisk_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RenameVStorageObject(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RenameVStorageObjectAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateVStorageObjectPolicy_TaskResponse UpdateVStorageObjectPolicy_Task(UpdateVStorageObjectPolicy_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateVStorageObjectPolicy_TaskResponse> UpdateVStorageObjectPolicy_TaskAsync(UpdateVStorageObjectPolicy_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateVStorageObjectCrypto_TaskResponse UpdateVStorageObjectCrypto_Task(UpdateVStorageObjectCrypto_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateVStorageObjectCrypto_TaskResponse> UpdateVStorageObjectCrypto_TaskAsync(UpdateVStorageObjectCrypto_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UpdateVStorageInfrastructureObjectPolicy_Task(ManagedObjectReference _this, vslmInfrastructureObjectPolicySpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UpdateVStorageInfrastructureObjectPolicy_TaskAsync(ManagedObjectReference _this, vslmInfrastructureObjectPolicySpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveVStorageInfrastructureObjectPolicyResponse RetrieveVStorageInfrastructureObjectPolicy(RetrieveVStorageInfrastructureObjectPolicyRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveVStorageInfrastructureObjectPolicyResponse> RetrieveVStorageInfrastructureObjectPolicyAsync(RetrieveVStorageInfrastructureObjectPolicyRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DeleteVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DeleteVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveVStorageObjectResponse RetrieveVStorageObject(RetrieveVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveVStorageObjectResponse> RetrieveVStorageObjectAsync(RetrieveVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VStorageObjectStateInfo RetrieveVStorageObjectState(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VStorageObjectStateInfo> RetrieveVStorageObjectStateAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveVStorageObjectAssociationsResponse RetrieveVStorageObjectAssociations(RetrieveVStorageObjectAssociationsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveVStorageObjectAssociationsResponse> RetrieveVStorageObjectAssociationsAsync(RetrieveVStorageObjectAssociationsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListVStorageObjectResponse ListVStorageObject(ListVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListVStorageObjectResponse> ListVStorageObjectAsync(ListVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CloneVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CloneVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RelocateVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RelocateVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, VslmRelocateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        SetVStorageObjectControlFlagsResponse SetVStorageObjectControlFlags(SetVStorageObjectControlFlagsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<SetVStorageObjectControlFlagsResponse> SetVStorageObjectControlFlagsAsync(SetVStorageObjectControlFlagsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ClearVStorageObjectControlFlagsResponse ClearVStorageObjectControlFlags(ClearVStorageObjectControlFlagsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ClearVStorageObjectControlFlagsResponse> ClearVStorageObjectControlFlagsAsync(ClearVStorageObjectControlFlagsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HttpNfcLeasePullFromUrls_TaskResponse HttpNfcLeasePullFromUrls_Task(HttpNfcLeasePullFromUrls_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HttpNfcLeasePullFromUrls_TaskResponse> HttpNfcLeasePullFromUrls_TaskAsync(HttpNfcLeasePullFromUrls_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HttpNfcLeaseProbeUrlsResponse HttpNfcLeaseProbeUrls(HttpNfcLeaseProbeUrlsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HttpNfcLeaseProbeUrlsResponse> HttpNfcLeaseProbeUrlsAsync(HttpNfcLeaseProbeUrlsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference InstallIoFilter_Task(ManagedObjectReference _this, string vibUrl, ManagedObjectReference compRes, IoFilterManagerSslTrust vibSslTrust);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> InstallIoFilter_TaskAsync(ManagedObjectReference _this, string vibUrl, ManagedObjectReference compRes, IoFilterManagerSslTrust vibSslTrust);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UninstallIoFilter_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UninstallIoFilter_TaskAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UpgradeIoFilter_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, string vibUrl, IoFilterManagerSslTrust vibSslTrust);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UpgradeIoFilter_TaskAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, string vibUrl, IoFilterManagerSslTrust vibSslTrust);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        IoFilterQueryIssueResult QueryIoFilterIssues(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<IoFilterQueryIssueResult> QueryIoFilterIssuesAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryIoFilterInfoResponse QueryIoFilterInfo(QueryIoFilterInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryIoFilterInfoResponse> QueryIoFilterInfoAsync(QueryIoFilterInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ResolveInstallationErrorsOnHost_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ResolveInstallationErrorsOnHost_TaskAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ResolveInstallationErrorsOnCluster_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ResolveInstallationErrorsOnCluster_TaskAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryDisksUsingFilterResponse QueryDisksUsingFilter(QueryDisksUsingFilterRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryDisksUsingFilterResponse> QueryDisksUsingFilterAsync(QueryDisksUsingFilterRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference InitiateTransitionToVLCM_Task(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> InitiateTransitionToVLCM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryIpPoolsResponse QueryIpPools(QueryIpPoolsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryIpPoolsResponse> QueryIpPoolsAsync(QueryIpPoolsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        int CreateIpPool(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<int> CreateIpPoolAsync(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateIpPool(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateIpPoolAsync(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyIpPool(ManagedObjectReference _this, ManagedObjectReference dc, int id, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyIpPoolAsync(ManagedObjectReference _this, ManagedObjectReference dc, int id, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string AllocateIpv4Address(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> AllocateIpv4AddressAsync(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string AllocateIpv6Address(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> AllocateIpv6AddressAsync(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReleaseIpAllocation(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReleaseIpAllocationAsync(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryIPAllocationsResponse QueryIPAllocations(QueryIPAllocationsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryIPAllocationsResponse> QueryIPAllocationsAsync(QueryIPAllocationsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        LicenseManagerLicenseInfo UpdateAssignedLicense(ManagedObjectReference _this, string entity, string licenseKey, string entityDisplayName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<LicenseManagerLicenseInfo> UpdateAssignedLicenseAsync(ManagedObjectReference _this, string entity, string licenseKey, string entityDisplayName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveAssignedLicense(ManagedObjectReference _this, string entityId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveAssignedLicenseAsync(ManagedObjectReference _this, string entityId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryAssignedLicensesResponse QueryAssignedLicenses(QueryAssignedLicensesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryAssignedLicensesResponse> QueryAssignedLicensesAsync(QueryAssignedLicensesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QuerySupportedFeaturesResponse QuerySupportedFeatures(QuerySupportedFeaturesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QuerySupportedFeaturesResponse> QuerySupportedFeaturesAsync(QuerySupportedFeaturesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryLicenseSourceAvailabilityResponse QueryLicenseSourceAvailability(QueryLicenseSourceAvailabilityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryLicenseSourceAvailabilityResponse> QueryLicenseSourceAvailabilityAsync(QueryLicenseSourceAvailabilityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        LicenseUsageInfo QueryLicenseUsage(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<LicenseUsageInfo> QueryLicenseUsageAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetLicenseEdition(ManagedObjectReference _this, ManagedObjectReference host, string featureKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetLicenseEditionAsync(ManagedObjectReference _this, ManagedObjectReference host, string featureKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool CheckLicenseFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> CheckLicenseFeatureAsync(ManagedObjectReference _this, ManagedObjectReference host, string featureKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool EnableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> EnableFeatureAsync(ManagedObjectReference _this, ManagedObjectReference host, string featureKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool DisableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> DisableFeatureAsync(ManagedObjectReference _this, ManagedObjectReference host, string featureKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ConfigureLicenseSource(ManagedObjectReference _this, ManagedObjectReference host, LicenseSource licenseSource);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ConfigureLicenseSourceAsync(ManagedObjectReference _this, ManagedObjectReference host, LicenseSource licenseSource);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateLicenseResponse UpdateLicense(UpdateLicenseRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateLicenseResponse> UpdateLicenseAsync(UpdateLicenseRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddLicenseResponse AddLicense(AddLicenseRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddLicenseResponse> AddLicenseAsync(AddLicenseRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveLicense(ManagedObjectReference _this, string licenseKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveLicenseAsync(ManagedObjectReference _this, string licenseKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        LicenseManagerLicenseInfo DecodeLicense(ManagedObjectReference _this, string licenseKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<LicenseManagerLicenseInfo> DecodeLicenseAsync(ManagedObjectReference _this, string licenseKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateLicenseLabel(ManagedObjectReference _this, string licenseKey, string labelKey, string labelValue);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateLicenseLabelAsync(ManagedObjectReference _this, string licenseKey, string labelKey, string labelValue);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveLicenseLabel(ManagedObjectReference _this, string licenseKey, string labelKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveLicenseLabelAsync(ManagedObjectReference _this, string licenseKey, string labelKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void Reload(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReloadAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference Rename_Task(ManagedObjectReference _this, string newName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> Rename_TaskAsync(ManagedObjectReference _this, string newName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference Destroy_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> Destroy_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyNetwork(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyNetworkAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        long LookupVmOverheadMemory(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<long> LookupVmOverheadMemoryAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        OvfValidateHostResult ValidateHost(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<OvfValidateHostResult> ValidateHostAsync(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        OvfParseDescriptorResult ParseDescriptor(ManagedObjectReference _this, string ovfDescriptor, OvfParseDescriptorParams pdp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<OvfParseDescriptorResult> ParseDescriptorAsync(ManagedObjectReference _this, string ovfDescriptor, OvfParseDescriptorParams pdp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        OvfCreateImportSpecResult CreateImportSpec(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<OvfCreateImportSpecResult> CreateImportSpecAsync(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        OvfCreateDescriptorResult CreateDescriptor(ManagedObjectReference _this, ManagedObjectReference obj, OvfCreateDescriptorParams cdp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<OvfCreateDescriptorResult> CreateDescriptorAsync(ManagedObjectReference _this, ManagedObjectReference obj, OvfCreateDescriptorParams cdp);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        PerfProviderSummary QueryPerfProviderSummary(ManagedObjectReference _this, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<PerfProviderSummary> QueryPerfProviderSummaryAsync(ManagedObjectReference _this, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryAvailablePerfMetricResponse QueryAvailablePerfMetric(QueryAvailablePerfMetricRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryAvailablePerfMetricResponse> QueryAvailablePerfMetricAsync(QueryAvailablePerfMetricRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryPerfCounterResponse QueryPerfCounter(QueryPerfCounterRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryPerfCounterResponse> QueryPerfCounterAsync(QueryPerfCounterRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryPerfCounterByLevelResponse QueryPerfCounterByLevel(QueryPerfCounterByLevelRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryPerfCounterByLevelResponse> QueryPerfCounterByLevelAsync(QueryPerfCounterByLevelRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryPerfResponse QueryPerf(QueryPerfRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryPerfResponse> QueryPerfAsync(QueryPerfRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        PerfCompositeMetric QueryPerfComposite(ManagedObjectReference _this, PerfQuerySpec querySpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<PerfCompositeMetric> QueryPerfCompositeAsync(ManagedObjectReference _this, PerfQuerySpec querySpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CreatePerfInterval(ManagedObjectReference _this, PerfInterval intervalId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CreatePerfIntervalAsync(ManagedObjectReference _this, PerfInterval intervalId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemovePerfInterval(ManagedObjectReference _this, int samplePeriod);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemovePerfIntervalAsync(ManagedObjectReference _this, int samplePeriod);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdatePerfInterval(ManagedObjectReference _this, PerfInterval interval);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdatePerfIntervalAsync(ManagedObjectReference _this, PerfInterval interval);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateCounterLevelMappingResponse UpdateCounterLevelMapping(UpdateCounterLevelMappingRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateCounterLevelMappingResponse> UpdateCounterLevelMappingAsync(UpdateCounterLevelMappingRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ResetCounterLevelMappingResponse ResetCounterLevelMapping(ResetCounterLevelMappingRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ResetCounterLevelMappingResponse> ResetCounterLevelMappingAsync(ResetCounterLevelMappingRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        DatabaseSizeEstimate EstimateDatabaseSize(ManagedObjectReference _this, DatabaseSizeParam dbSizeParam);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<DatabaseSizeEstimate> EstimateDatabaseSizeAsync(ManagedObjectReference _this, DatabaseSizeParam dbSizeParam);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateConfig(ManagedObjectReference _this, string name, ResourceConfigSpec config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateConfigAsync(ManagedObjectReference _this, string name, ResourceConfigSpec config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        MoveIntoResourcePoolResponse MoveIntoResourcePool(MoveIntoResourcePoolRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<MoveIntoResourcePoolResponse> MoveIntoResourcePoolAsync(MoveIntoResourcePoolRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateChildResourceConfigurationResponse UpdateChildResourceConfiguration(UpdateChildResourceConfigurationRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateChildResourceConfigurationResponse> UpdateChildResourceConfigurationAsync(UpdateChildResourceConfigurationRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateResourcePool(ManagedObjectReference _this, string name, ResourceConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateResourcePoolAsync(ManagedObjectReference _this, string name, ResourceConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyChildren(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyChildrenAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateVApp(ManagedObjectReference _this, string name, ResourceConfigSpec resSpec, VAppConfigSpec configSpec, ManagedObjectReference vmFolder);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateVAppAsync(ManagedObjectReference _this, string name, ResourceConfigSpec resSpec, VAppConfigSpec configSpec, ManagedObjectReference vmFolder);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateChildVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateChildVM_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RegisterChildVM_Task(ManagedObjectReference _this, string path, string name, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RegisterChildVM_TaskAsync(ManagedObjectReference _this, string path, string name, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ImportVApp(ManagedObjectReference _this, ImportSpec spec, ManagedObjectReference folder, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ImportVAppAsync(ManagedObjectReference _this, ImportSpec spec, ManagedObjectReference folder, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ResourceConfigOption QueryResourceConfigOption(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ResourceConfigOption> QueryResourceConfigOptionAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshRuntime(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshRuntimeAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference FindByUuid(ManagedObjectReference _this, ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> FindByUuidAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference FindByDatastorePath(ManagedObjectReference _this, ManagedObjectReference datacenter, string path);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> FindByDatastorePathAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string path);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference FindByDnsName(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> FindByDnsNameAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference FindByIp(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> FindByIpAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference FindByInventoryPath(ManagedObjectReference _this, string inventoryPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> FindByInventoryPathAsync(ManagedObjectReference _this, string inventoryPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference FindChild(ManagedObjectReference _this, ManagedObjectReference entity, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> FindChildAsync(ManagedObjectReference _this, ManagedObjectReference entity, string name);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FindAllByUuidResponse FindAllByUuid(FindAllByUuidRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FindAllByUuidResponse> FindAllByUuidAsync(FindAllByUuidRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FindAllByDnsNameResponse FindAllByDnsName(FindAllByDnsNameRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FindAllByDnsNameResponse> FindAllByDnsNameAsync(FindAllByDnsNameRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FindAllByIpResponse FindAllByIp(FindAllByIpRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FindAllByIpResponse> FindAllByIpAsync(FindAllByIpRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        System.DateTime CurrentTime(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<System.DateTime> CurrentTimeAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ServiceContent RetrieveServiceContent(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ServiceContent> RetrieveServiceContentAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ValidateMigrationResponse ValidateMigration(ValidateMigrationRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ValidateMigrationResponse> ValidateMigrationAsync(ValidateMigrationRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryVMotionCompatibilityResponse QueryVMotionCompatibility(QueryVMotionCompatibilityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryVMotionCompatibilityResponse> QueryVMotionCompatibilityAsync(QueryVMotionCompatibilityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveProductComponentsResponse RetrieveProductComponents(RetrieveProductComponentsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveProductComponentsResponse> RetrieveProductComponentsAsync(RetrieveProductComponentsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryServiceListResponse QueryServiceList(QueryServiceListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryServiceListResponse> QueryServiceListAsync(QueryServiceListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateServiceMessage(ManagedObjectReference _this, string message);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateServiceMessageAsync(ManagedObjectReference _this, string message);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UserSession LoginByToken(ManagedObjectReference _this, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UserSession> LoginByTokenAsync(ManagedObjectReference _this, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UserSession Login(ManagedObjectReference _this, string userName, string password, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UserSession> LoginAsync(ManagedObjectReference _this, string userName, string password, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UserSession LoginBySSPI(ManagedObjectReference _this, string base64Token, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UserSession> LoginBySSPIAsync(ManagedObjectReference _this, string base64Token, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void Logout(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task LogoutAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        SessionManagerLocalTicket AcquireLocalTicket(ManagedObjectReference _this, string userName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<SessionManagerLocalTicket> AcquireLocalTicketAsync(ManagedObjectReference _this, string userName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        SessionManagerGenericServiceTicket AcquireGenericServiceTicket(ManagedObjectReference _this, SessionManagerServiceRequestSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<SessionManagerGenericServiceTicket> AcquireGenericServiceTicketAsync(ManagedObjectReference _this, SessionManagerServiceRequestSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        TerminateSessionResponse TerminateSession(TerminateSessionRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<TerminateSessionResponse> TerminateSessionAsync(TerminateSessionRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetLocale(ManagedObjectReference _this, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetLocaleAsync(ManagedObjectReference _this, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UserSession LoginExtensionBySubjectName(ManagedObjectReference _this, string extensionKey, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UserSession> LoginExtensionBySubjectNameAsync(ManagedObjectReference _this, string extensionKey, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UserSession LoginExtensionByCertificate(ManagedObjectReference _this, string extensionKey, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UserSession> LoginExtensionByCertificateAsync(ManagedObjectReference _this, string extensionKey, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UserSession ImpersonateUser(ManagedObjectReference _this, string userName, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UserSession> ImpersonateUserAsync(ManagedObjectReference _this, string userName, string locale);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool SessionIsActive(ManagedObjectReference _this, string sessionID, string userName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> SessionIsActiveAsync(ManagedObjectReference _this, string sessionID, string userName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string AcquireCloneTicket(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> AcquireCloneTicketAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UserSession CloneSession(ManagedObjectReference _this, string cloneTicket);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UserSession> CloneSessionAsync(ManagedObjectReference _this, string cloneTicket);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ExecuteSimpleCommandResponse ExecuteSimpleCommand(ExecuteSimpleCommandRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ExecuteSimpleCommandResponse> ExecuteSimpleCommandAsync(ExecuteSimpleCommandRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        SiteInfo GetSiteInfo(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<SiteInfo> GetSiteInfoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryHostsWithAttachedLunResponse QueryHostsWithAttachedLun(QueryHostsWithAttachedLunRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryHostsWithAttachedLunResponse> QueryHostsWithAttachedLunAsync(QueryHostsWithAttachedLunRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ConfigureDatastoreIORM_Task(ManagedObjectReference _this, ManagedObjectReference datastore, StorageIORMConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ConfigureDatastoreIORM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference datastore, StorageIORMConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        StorageIORMConfigOption QueryIORMConfigOption(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<StorageIORMConfigOption> QueryIORMConfigOptionAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryDatastorePerformanceSummaryResponse QueryDatastorePerformanceSummary(QueryDatastorePerformanceSummaryRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryDatastorePerformanceSummaryResponse> QueryDatastorePerformanceSummaryAsync(QueryDatastorePerformanceSummaryRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ApplyStorageDrsRecommendationToPod_Task(ManagedObjectReference _this, ManagedObjectReference pod, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ApplyStorageDrsRecommendationToPod_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pod, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ApplyStorageDrsRecommendation_TaskResponse ApplyStorageDrsRecommendation_Task(ApplyStorageDrsRecommendation_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ApplyStorageDrsRecommendation_TaskResponse> ApplyStorageDrsRecommendation_TaskAsync(ApplyStorageDrsRecommendation_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CancelStorageDrsRecommendationResponse CancelStorageDrsRecommendation(CancelStorageDrsRecommendationRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CancelStorageDrsRecommendationResponse> CancelStorageDrsRecommendationAsync(CancelStorageDrsRecommendationRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshStorageDrsRecommendation(ManagedObjectReference _this, ManagedObjectReference pod);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshStorageDrsRecommendationAsync(ManagedObjectReference _this, ManagedObjectReference pod);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RefreshStorageDrsRecommendationsForPod_Task(ManagedObjectReference _this, ManagedObjectReference pod);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RefreshStorageDrsRecommendationsForPod_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pod);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ConfigureStorageDrsForPod_Task(ManagedObjectReference _this, ManagedObjectReference pod, StorageDrsConfigSpec spec, bool modify);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ConfigureStorageDrsForPod_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pod, StorageDrsConfigSpec spec, bool modify);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        LocalizedMethodFault ValidateStoragePodConfig(ManagedObjectReference _this, ManagedObjectReference pod, StorageDrsConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<LocalizedMethodFault> ValidateStoragePodConfigAsync(ManagedObjectReference _this, ManagedObjectReference pod, StorageDrsConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        StoragePlacementResult RecommendDatastores(ManagedObjectReference _this, StoragePlacementSpec storageSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<StoragePlacementResult> RecommendDatastoresAsync(ManagedObjectReference _this, StoragePlacementSpec storageSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CancelTask(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CancelTaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateProgress(ManagedObjectReference _this, int percentDone);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateProgressAsync(ManagedObjectReference _this, int percentDone);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetTaskState(ManagedObjectReference _this, TaskInfoState state, object result, LocalizedMethodFault fault);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetTaskStateAsync(ManagedObjectReference _this, TaskInfoState state, object result, LocalizedMethodFault fault);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetTaskDescription(ManagedObjectReference _this, LocalizableMessage description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetTaskDescriptionAsync(ManagedObjectReference _this, LocalizableMessage description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReadNextTasksResponse ReadNextTasks(ReadNextTasksRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReadNextTasksResponse> ReadNextTasksAsync(ReadNextTasksRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReadPreviousTasksResponse ReadPreviousTasks(ReadPreviousTasksRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReadPreviousTasksResponse> ReadPreviousTasksAsync(ReadPreviousTasksRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateCollectorForTasks(ManagedObjectReference _this, TaskFilterSpec filter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateCollectorForTasksAsync(ManagedObjectReference _this, TaskFilterSpec filter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateCollectorWithInfoFilterForTasks(ManagedObjectReference _this, TaskFilterSpec filter, TaskInfoFilterSpec infoFilter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateCollectorWithInfoFilterForTasksAsync(ManagedObjectReference _this, TaskFilterSpec filter, TaskInfoFilterSpec infoFilter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        TaskInfo CreateTask(ManagedObjectReference _this, ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable, string parentTaskKey, string activationId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<TaskInfo> CreateTaskAsync(ManagedObjectReference _this, ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable, string parentTaskKey, string activationId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReadNextTasksByViewSpecResponse ReadNextTasksByViewSpec(ReadNextTasksByViewSpecRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReadNextTasksByViewSpecResponse> ReadNextTasksByViewSpecAsync(ReadNextTasksByViewSpecRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveUserGroupsResponse RetrieveUserGroups(RetrieveUserGroupsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveUserGroupsResponse> RetrieveUserGroupsAsync(RetrieveUserGroupsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateVAppConfig(ManagedObjectReference _this, VAppConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateVAppConfigAsync(ManagedObjectReference _this, VAppConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateLinkedChildrenResponse UpdateLinkedChildren(UpdateLinkedChildrenRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateLinkedChildrenResponse> UpdateLinkedChildrenAsync(UpdateLinkedChildrenRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CloneVApp_Task(ManagedObjectReference _this, string name, ManagedObjectReference target, VAppCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CloneVApp_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference target, VAppCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExportVApp(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExportVAppAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PowerOnVApp_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PowerOnVApp_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PowerOffVApp_Task(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PowerOffVApp_TaskAsync(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference SuspendVApp_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> SuspendVApp_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference unregisterVApp_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> unregisterVApp_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DeleteVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DeleteVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        MoveVirtualDisk_TaskResponse MoveVirtualDisk_Task(MoveVirtualDisk_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<MoveVirtualDisk_TaskResponse> MoveVirtualDisk_TaskAsync(MoveVirtualDisk_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CopyVirtualDisk_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CopyVirtualDisk_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExtendVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb, bool eagerZero);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExtendVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb, bool eagerZero);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        int QueryVirtualDiskFragmentation(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<int> QueryVirtualDiskFragmentationAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DefragmentVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DefragmentVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ShrinkVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool copy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ShrinkVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool copy);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference InflateVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> InflateVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference EagerZeroVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> EagerZeroVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ZeroFillVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ZeroFillVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetVirtualDiskUuid(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string uuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetVirtualDiskUuidAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string uuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string QueryVirtualDiskUuid(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> QueryVirtualDiskUuidAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostDiskDimensionsChs QueryVirtualDiskGeometry(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostDiskDimensionsChs> QueryVirtualDiskGeometryAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ImportUnmanagedSnapshot(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter, string vvolId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ImportUnmanagedSnapshotAsync(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter, string vvolId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReleaseManagedSnapshot(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReleaseManagedSnapshotAsync(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RefreshStorageInfo(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RefreshStorageInfoAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateSnapshot_Task(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateSnapshot_TaskAsync(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateSnapshotEx_Task(ManagedObjectReference _this, string name, string description, bool memory, VirtualMachineGuestQuiesceSpec quiesceSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateSnapshotEx_TaskAsync(ManagedObjectReference _this, string name, string description, bool memory, VirtualMachineGuestQuiesceSpec quiesceSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RevertToCurrentSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RevertToCurrentSnapshot_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RemoveAllSnapshots_Task(ManagedObjectReference _this, bool consolidate, SnapshotSelectionSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RemoveAllSnapshots_TaskAsync(ManagedObjectReference _this, bool consolidate, SnapshotSelectionSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ConsolidateVMDisks_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ConsolidateVMDisks_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference EstimateStorageForConsolidateSnapshots_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> EstimateStorageForConsolidateSnapshots_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconfigVM_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UpgradeVM_Task(ManagedObjectReference _this, string version);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UpgradeVM_TaskAsync(ManagedObjectReference _this, string version);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string ExtractOvfEnvironment(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> ExtractOvfEnvironmentAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PowerOnVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PowerOffVM_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PowerOffVM_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference SuspendVM_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> SuspendVM_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ResetVM_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ResetVM_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ShutdownGuest(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ShutdownGuestAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RebootGuest(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RebootGuestAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void StandbyGuest(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task StandbyGuestAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AnswerVM(ManagedObjectReference _this, string questionId, string answerChoice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AnswerVMAsync(ManagedObjectReference _this, string questionId, string answerChoice);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CustomizeVM_Task(ManagedObjectReference _this, CustomizationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CustomizeVM_TaskAsync(ManagedObjectReference _this, CustomizationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CheckCustomizationSpec(ManagedObjectReference _this, CustomizationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CheckCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MigrateVM_Task(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MigrateVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RelocateVM_Task(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, VirtualMachineMovePriority priority);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RelocateVM_TaskAsync(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, VirtualMachineMovePriority priority);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CloneVM_Task(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CloneVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference InstantClone_Task(ManagedObjectReference _this, VirtualMachineInstantCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> InstantClone_TaskAsync(ManagedObjectReference _this, VirtualMachineInstantCloneSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ExportVm(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ExportVmAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MarkAsTemplate(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MarkAsTemplateAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MarkAsVirtualMachine(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MarkAsVirtualMachineAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnregisterVM(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnregisterVMAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ResetGuestInformation(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ResetGuestInformationAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MountToolsInstaller(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MountToolsInstallerAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnmountToolsInstaller(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnmountToolsInstallerAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference UpgradeTools_Task(ManagedObjectReference _this, string installerOptions);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> UpgradeTools_TaskAsync(ManagedObjectReference _this, string installerOptions);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VirtualMachineMksTicket> AcquireMksTicketAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryConnectionsResponse QueryConnections(QueryConnectionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryConnectionsResponse> QueryConnectionsAsync(QueryConnectionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DropConnectionsResponse DropConnections(DropConnectionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DropConnectionsResponse> DropConnectionsAsync(DropConnectionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VirtualMachineTicket AcquireTicket(ManagedObjectReference _this, string ticketType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VirtualMachineTicket> AcquireTicketAsync(ManagedObjectReference _this, string ticketType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetScreenResolution(ManagedObjectReference _this, int width, int height);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetScreenResolutionAsync(ManagedObjectReference _this, int width, int height);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DefragmentAllDisks(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DefragmentAllDisksAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateSecondaryVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateSecondaryVMEx_Task(ManagedObjectReference _this, ManagedObjectReference host, FaultToleranceConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateSecondaryVMEx_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, FaultToleranceConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference TurnOffFaultToleranceForVM_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> TurnOffFaultToleranceForVM_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MakePrimaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MakePrimaryVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference TerminateFaultTolerantVM_Task(ManagedObjectReference _this, ManagedObjectReference vm);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> TerminateFaultTolerantVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DisableSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DisableSecondaryVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference EnableSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> EnableSecondaryVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        SetDisplayTopologyResponse SetDisplayTopology(SetDisplayTopologyRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<SetDisplayTopologyResponse> SetDisplayTopologyAsync(SetDisplayTopologyRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference StartRecording_Task(ManagedObjectReference _this, string name, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> StartRecording_TaskAsync(ManagedObjectReference _this, string name, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference StopRecording_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> StopRecording_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference StartReplaying_Task(ManagedObjectReference _this, ManagedObjectReference replaySnapshot);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> StartReplaying_TaskAsync(ManagedObjectReference _this, ManagedObjectReference replaySnapshot);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference StopReplaying_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> StopReplaying_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        PromoteDisks_TaskResponse PromoteDisks_Task(PromoteDisks_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<PromoteDisks_TaskResponse> PromoteDisks_TaskAsync(PromoteDisks_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateScreenshot_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateScreenshot_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        int PutUsbScanCodes(ManagedObjectReference _this, UsbScanCodeSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<int> PutUsbScanCodesAsync(ManagedObjectReference _this, UsbScanCodeSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        DiskChangeInfo QueryChangedDiskAreas(ManagedObjectReference _this, ManagedObjectReference snapshot, int deviceKey, long startOffset, string changeId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<DiskChangeInfo> QueryChangedDiskAreasAsync(ManagedObjectReference _this, ManagedObjectReference snapshot, int deviceKey, long startOffset, string changeId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryUnownedFilesResponse QueryUnownedFiles(QueryUnownedFilesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryUnownedFilesResponse> QueryUnownedFilesAsync(QueryUnownedFilesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference reloadVirtualMachineFromPath_Task(ManagedObjectReference _this, string configurationPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> reloadVirtualMachineFromPath_TaskAsync(ManagedObjectReference _this, string configurationPath);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryFaultToleranceCompatibilityResponse QueryFaultToleranceCompatibility(QueryFaultToleranceCompatibilityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryFaultToleranceCompatibilityResponse> QueryFaultToleranceCompatibilityAsync(QueryFaultToleranceCompatibilityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryFaultToleranceCompatibilityExResponse QueryFaultToleranceCompatibilityEx(QueryFaultToleranceCompatibilityExRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryFaultToleranceCompatibilityExResponse> QueryFaultToleranceCompatibilityExAsync(QueryFaultToleranceCompatibilityExRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void TerminateVM(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task TerminateVMAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SendNMI(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SendNMIAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference AttachDisk_Task(ManagedObjectReference _this, ID diskId, ManagedObjectReference datastore, int controllerKey, int unitNumber);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> AttachDisk_TaskAsync(ManagedObjectReference _this, ID diskId, ManagedObjectReference datastore, int controllerKey, int unitNumber);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DetachDisk_Task(ManagedObjectReference _this, ID diskId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DetachDisk_TaskAsync(ManagedObjectReference _this, ID diskId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ApplyEvcModeVM_TaskResponse ApplyEvcModeVM_Task(ApplyEvcModeVM_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ApplyEvcModeVM_TaskResponse> ApplyEvcModeVM_TaskAsync(ApplyEvcModeVM_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CryptoUnlock_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CryptoUnlock_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanUpgradeSystemPreflightCheckResult PerformVsanUpgradePreflightCheck(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanUpgradeSystemPreflightCheckResult> PerformVsanUpgradePreflightCheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VsanUpgradeSystemUpgradeStatus QueryVsanUpgradeStatus(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VsanUpgradeSystemUpgradeStatus> QueryVsanUpgradeStatusAsync(ManagedObjectReference _this, ManagedObjectReference cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        PerformVsanUpgrade_TaskResponse PerformVsanUpgrade_Task(PerformVsanUpgrade_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<PerformVsanUpgrade_TaskResponse> PerformVsanUpgrade_TaskAsync(PerformVsanUpgrade_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveAlarm(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveAlarmAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReconfigureAlarm(ManagedObjectReference _this, AlarmSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReconfigureAlarmAsync(ManagedObjectReference _this, AlarmSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateAlarm(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateAlarmAsync(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        GetAlarmResponse GetAlarm(GetAlarmRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<GetAlarmResponse> GetAlarmAsync(GetAlarmRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool AreAlarmActionsEnabled(ManagedObjectReference _this, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> AreAlarmActionsEnabledAsync(ManagedObjectReference _this, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableAlarmActions(ManagedObjectReference _this, ManagedObjectReference entity, bool enabled);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableAlarmActionsAsync(ManagedObjectReference _this, ManagedObjectReference entity, bool enabled);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        GetAlarmStateResponse GetAlarmState(GetAlarmStateRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<GetAlarmStateResponse> GetAlarmStateAsync(GetAlarmStateRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AcknowledgeAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AcknowledgeAlarmAsync(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ClearTriggeredAlarms(ManagedObjectReference _this, AlarmFilterSpec filter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ClearTriggeredAlarmsAsync(ManagedObjectReference _this, AlarmFilterSpec filter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DisableAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DisableAlarmAsync(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableAlarmAsync(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ConfigureEvcMode_Task(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ConfigureEvcMode_TaskAsync(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DisableEvcMode_Task(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DisableEvcMode_TaskAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CheckConfigureEvcMode_Task(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CheckConfigureEvcMode_TaskAsync(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CheckAddHostEvc_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CheckAddHostEvc_TaskAsync(ManagedObjectReference _this, HostConnectSpec cnxSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconfigureDVPortgroup_Task(ManagedObjectReference _this, DVPortgroupConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconfigureDVPortgroup_TaskAsync(ManagedObjectReference _this, DVPortgroupConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DVPortgroupRollback_Task(ManagedObjectReference _this, EntityBackupConfig entityBackup);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DVPortgroupRollback_TaskAsync(ManagedObjectReference _this, EntityBackupConfig entityBackup);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryAvailableDvsSpecResponse QueryAvailableDvsSpec(QueryAvailableDvsSpecRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryAvailableDvsSpecResponse> QueryAvailableDvsSpecAsync(QueryAvailableDvsSpecRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QuerySupportedNetworkOffloadSpecResponse QuerySupportedNetworkOffloadSpec(QuerySupportedNetworkOffloadSpecRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QuerySupportedNetworkOffloadSpecResponse> QuerySupportedNetworkOffloadSpecAsync(QuerySupportedNetworkOffloadSpecRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryCompatibleVmnicsFromHostsResponse QueryCompatibleVmnicsFromHosts(QueryCompatibleVmnicsFromHostsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryCompatibleVmnicsFromHostsResponse> QueryCompatibleVmnicsFromHostsAsync(QueryCompatibleVmnicsFromHostsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryCompatibleHostForNewDvsResponse QueryCompatibleHostForNewDvs(QueryCompatibleHostForNewDvsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryCompatibleHostForNewDvsResponse> QueryCompatibleHostForNewDvsAsync(QueryCompatibleHostForNewDvsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryCompatibleHostForExistingDvsResponse QueryCompatibleHostForExistingDvs(QueryCompatibleHostForExistingDvsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryCompatibleHostForExistingDvsResponse> QueryCompatibleHostForExistingDvsAsync(QueryCompatibleHostForExistingDvsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryDvsCompatibleHostSpecResponse QueryDvsCompatibleHostSpec(QueryDvsCompatibleHostSpecRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryDvsCompatibleHostSpecResponse> QueryDvsCompatibleHostSpecAsync(QueryDvsCompatibleHostSpecRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        DVSFeatureCapability QueryDvsFeatureCapability(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<DVSFeatureCapability> QueryDvsFeatureCapabilityAsync(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference QueryDvsByUuid(ManagedObjectReference _this, string uuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> QueryDvsByUuidAsync(ManagedObjectReference _this, string uuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        DVSManagerDvsConfigTarget QueryDvsConfigTarget(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference dvs);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<DVSManagerDvsConfigTarget> QueryDvsConfigTargetAsync(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference dvs);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryDvsCheckCompatibilityResponse QueryDvsCheckCompatibility(QueryDvsCheckCompatibilityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryDvsCheckCompatibilityResponse> QueryDvsCheckCompatibilityAsync(QueryDvsCheckCompatibilityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RectifyDvsOnHost_TaskResponse RectifyDvsOnHost_Task(RectifyDvsOnHost_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RectifyDvsOnHost_TaskResponse> RectifyDvsOnHost_TaskAsync(RectifyDvsOnHost_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DVSManagerExportEntity_TaskResponse DVSManagerExportEntity_Task(DVSManagerExportEntity_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DVSManagerExportEntity_TaskResponse> DVSManagerExportEntity_TaskAsync(DVSManagerExportEntity_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DVSManagerImportEntity_TaskResponse DVSManagerImportEntity_Task(DVSManagerImportEntity_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DVSManagerImportEntity_TaskResponse> DVSManagerImportEntity_TaskAsync(DVSManagerImportEntity_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DVSManagerLookupDvPortGroup(ManagedObjectReference _this, string switchUuid, string portgroupKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DVSManagerLookupDvPortGroupAsync(ManagedObjectReference _this, string switchUuid, string portgroupKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateDVSLacpGroupConfig_TaskResponse UpdateDVSLacpGroupConfig_Task(UpdateDVSLacpGroupConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateDVSLacpGroupConfig_TaskResponse> UpdateDVSLacpGroupConfig_TaskAsync(UpdateDVSLacpGroupConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AddKey(ManagedObjectReference _this, CryptoKeyPlain key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AddKeyAsync(ManagedObjectReference _this, CryptoKeyPlain key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddKeysResponse AddKeys(AddKeysRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddKeysResponse> AddKeysAsync(AddKeysRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveKey(ManagedObjectReference _this, CryptoKeyId key, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveKeyAsync(ManagedObjectReference _this, CryptoKeyId key, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveKeysResponse RemoveKeys(RemoveKeysRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveKeysResponse> RemoveKeysAsync(RemoveKeysRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListKeysResponse ListKeys(ListKeysRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListKeysResponse> ListKeysAsync(ListKeysRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CryptoManagerHostPrepare(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CryptoManagerHostPrepareAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CryptoManagerHostEnable(ManagedObjectReference _this, CryptoKeyPlain initialKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CryptoManagerHostEnableAsync(ManagedObjectReference _this, CryptoKeyPlain initialKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ChangeKey_Task(ManagedObjectReference _this, CryptoKeyPlain newKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ChangeKey_TaskAsync(ManagedObjectReference _this, CryptoKeyPlain newKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CryptoManagerHostDisable(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CryptoManagerHostDisableAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        GetCryptoKeyStatusResponse GetCryptoKeyStatus(GetCryptoKeyStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<GetCryptoKeyStatusResponse> GetCryptoKeyStatusAsync(GetCryptoKeyStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RegisterKmipServer(ManagedObjectReference _this, KmipServerSpec server);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RegisterKmipServerAsync(ManagedObjectReference _this, KmipServerSpec server);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MarkDefault(ManagedObjectReference _this, KeyProviderId clusterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MarkDefaultAsync(ManagedObjectReference _this, KeyProviderId clusterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateKmipServer(ManagedObjectReference _this, KmipServerSpec server);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateKmipServerAsync(ManagedObjectReference _this, KmipServerSpec server);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveKmipServer(ManagedObjectReference _this, KeyProviderId clusterId, string serverName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveKmipServerAsync(ManagedObjectReference _this, KeyProviderId clusterId, string serverName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListKmipServersResponse ListKmipServers(ListKmipServersRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListKmipServersResponse> ListKmipServersAsync(ListKmipServersRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveKmipServersStatus_TaskResponse RetrieveKmipServersStatus_Task(RetrieveKmipServersStatus_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveKmipServersStatus_TaskResponse> RetrieveKmipServersStatus_TaskAsync(RetrieveKmipServersStatus_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        CryptoKeyResult GenerateKey(ManagedObjectReference _this, KeyProviderId keyProvider, CryptoManagerKmipCustomAttributeSpec spec, CryptoManagerKmipGenerateKeySpec keySpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<CryptoKeyResult> GenerateKeyAsync(ManagedObjectReference _this, KeyProviderId keyProvider, CryptoManagerKmipCustomAttributeSpec spec, CryptoManagerKmipGenerateKeySpec keySpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        CryptoManagerKmipServerCertInfo RetrieveKmipServerCert(ManagedObjectReference _this, KeyProviderId keyProvider, KmipServerInfo server);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<CryptoManagerKmipServerCertInfo> RetrieveKmipServerCertAsync(ManagedObjectReference _this, KeyProviderId keyProvider, KmipServerInfo server);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UploadKmipServerCert(ManagedObjectReference _this, KeyProviderId cluster, string certificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UploadKmipServerCertAsync(ManagedObjectReference _this, KeyProviderId cluster, string certificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string GenerateSelfSignedClientCert(ManagedObjectReference _this, KeyProviderId cluster, CryptoManagerKmipCertSignRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> GenerateSelfSignedClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster, CryptoManagerKmipCertSignRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string GenerateClientCsr(ManagedObjectReference _this, KeyProviderId cluster, CryptoManagerKmipCertSignRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> GenerateClientCsrAsync(ManagedObjectReference _this, KeyProviderId cluster, CryptoManagerKmipCertSignRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string RetrieveSelfSignedClientCert(ManagedObjectReference _this, KeyProviderId cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> RetrieveSelfSignedClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string RetrieveClientCsr(ManagedObjectReference _this, KeyProviderId cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> RetrieveClientCsrAsync(ManagedObjectReference _this, KeyProviderId cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string RetrieveClientCert(ManagedObjectReference _this, KeyProviderId cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> RetrieveClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateSelfSignedClientCert(ManagedObjectReference _this, KeyProviderId cluster, string certificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateSelfSignedClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster, string certificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateKmsSignedCsrClientCert(ManagedObjectReference _this, KeyProviderId cluster, string certificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateKmsSignedCsrClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster, string certificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UploadClientCert(ManagedObjectReference _this, KeyProviderId cluster, string certificate, string privateKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UploadClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster, string certificate, string privateKey);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        bool IsKmsClusterActive(ManagedObjectReference _this, KeyProviderId cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<bool> IsKmsClusterActiveAsync(ManagedObjectReference _this, KeyProviderId cluster);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void SetDefaultKmsCluster(ManagedObjectReference _this, ManagedObjectReference entity, KeyProviderId clusterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task SetDefaultKmsClusterAsync(ManagedObjectReference _this, ManagedObjectReference entity, KeyProviderId clusterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        KeyProviderId GetDefaultKmsCluster(ManagedObjectReference _this, ManagedObjectReference entity, bool defaultsToParent);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<KeyProviderId> GetDefaultKmsClusterAsync(ManagedObjectReference _this, ManagedObjectReference entity, bool defaultsToParent);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryCryptoKeyStatusResponse QueryCryptoKeyStatus(QueryCryptoKeyStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryCryptoKeyStatusResponse> QueryCryptoKeyStatusAsync(QueryCryptoKeyStatusRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RegisterKmsCluster(ManagedObjectReference _this, KeyProviderId clusterId, string managementType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RegisterKmsClusterAsync(ManagedObjectReference _this, KeyProviderId clusterId, string managementType);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UnregisterKmsCluster(ManagedObjectReference _this, KeyProviderId clusterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UnregisterKmsClusterAsync(ManagedObjectReference _this, KeyProviderId clusterId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListKmsClustersResponse ListKmsClusters(ListKmsClustersRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListKmsClustersResponse> ListKmsClustersAsync(ListKmsClustersRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        CryptoKeyResult SetKeyCustomAttributes(ManagedObjectReference _this, CryptoKeyId keyId, CryptoManagerKmipCustomAttributeSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<CryptoKeyResult> SetKeyCustomAttributesAsync(ManagedObjectReference _this, CryptoKeyId keyId, CryptoManagerKmipCustomAttributeSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReadNextEventsResponse ReadNextEvents(ReadNextEventsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReadNextEventsResponse> ReadNextEventsAsync(ReadNextEventsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReadPreviousEventsResponse ReadPreviousEvents(ReadPreviousEventsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReadPreviousEventsResponse> ReadPreviousEventsAsync(ReadPreviousEventsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveArgumentDescriptionResponse RetrieveArgumentDescription(RetrieveArgumentDescriptionRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveArgumentDescriptionResponse> RetrieveArgumentDescriptionAsync(RetrieveArgumentDescriptionRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateCollectorForEvents(ManagedObjectReference _this, EventFilterSpec filter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateCollectorForEventsAsync(ManagedObjectReference _this, EventFilterSpec filter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void LogUserEvent(ManagedObjectReference _this, ManagedObjectReference entity, string msg);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task LogUserEventAsync(ManagedObjectReference _this, ManagedObjectReference entity, string msg);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryEventsResponse QueryEvents(QueryEventsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryEventsResponse> QueryEventsAsync(QueryEventsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void PostEvent(ManagedObjectReference _this, Event eventToPost, TaskInfo taskInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task PostEventAsync(ManagedObjectReference _this, Event eventToPost, TaskInfo taskInfo);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference JoinDomain_Task(ManagedObjectReference _this, string domainName, string userName, string password);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> JoinDomain_TaskAsync(ManagedObjectReference _this, string domainName, string userName, string password);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference JoinDomainWithCAM_Task(ManagedObjectReference _this, string domainName, string camServer);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> JoinDomainWithCAM_TaskAsync(ManagedObjectReference _this, string domainName, string camServer);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ImportCertificateForCAM_Task(ManagedObjectReference _this, string certPath, string camServer);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ImportCertificateForCAM_TaskAsync(ManagedObjectReference _this, string certPath, string camServer);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference LeaveCurrentDomain_Task(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> LeaveCurrentDomain_TaskAsync(ManagedObjectReference _this, bool force);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableSmartCardAuthentication(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableSmartCardAuthenticationAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void InstallSmartCardTrustAnchor(ManagedObjectReference _this, string cert);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task InstallSmartCardTrustAnchorAsync(ManagedObjectReference _this, string cert);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReplaceSmartCardTrustAnchorsResponse ReplaceSmartCardTrustAnchors(ReplaceSmartCardTrustAnchorsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReplaceSmartCardTrustAnchorsResponse> ReplaceSmartCardTrustAnchorsAsync(ReplaceSmartCardTrustAnchorsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveSmartCardTrustAnchor(ManagedObjectReference _this, string issuer, string serial);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveSmartCardTrustAnchorAsync(ManagedObjectReference _this, string issuer, string serial);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveSmartCardTrustAnchorByFingerprint(ManagedObjectReference _this, string fingerprint, string digest);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveSmartCardTrustAnchorByFingerprintAsync(ManagedObjectReference _this, string fingerprint, string digest);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveSmartCardTrustAnchorCertificate(ManagedObjectReference _this, string certificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveSmartCardTrustAnchorCertificateAsync(ManagedObjectReference _this, string certificate);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListSmartCardTrustAnchorsResponse ListSmartCardTrustAnchors(ListSmartCardTrustAnchorsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListSmartCardTrustAnchorsResponse> ListSmartCardTrustAnchorsAsync(ListSmartCardTrustAnchorsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DisableSmartCardAuthentication(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DisableSmartCardAuthenticationAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DownloadDescriptionTreeResponse DownloadDescriptionTree(DownloadDescriptionTreeRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DownloadDescriptionTreeResponse> DownloadDescriptionTreeAsync(DownloadDescriptionTreeRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveDynamicPassthroughInfoResponse RetrieveDynamicPassthroughInfo(RetrieveDynamicPassthroughInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveDynamicPassthroughInfoResponse> RetrieveDynamicPassthroughInfoAsync(RetrieveDynamicPassthroughInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveVendorDeviceGroupInfoResponse RetrieveVendorDeviceGroupInfo(RetrieveVendorDeviceGroupInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveVendorDeviceGroupInfoResponse> RetrieveVendorDeviceGroupInfoAsync(RetrieveVendorDeviceGroupInfoRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateAssignableHardwareConfig(ManagedObjectReference _this, HostAssignableHardwareConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateAssignableHardwareConfigAsync(ManagedObjectReference _this, HostAssignableHardwareConfig config);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ReconfigureAutostart(ManagedObjectReference _this, HostAutoStartManagerConfig spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ReconfigureAutostartAsync(ManagedObjectReference _this, HostAutoStartManagerConfig spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AutoStartPowerOn(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AutoStartPowerOnAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AutoStartPowerOff(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AutoStartPowerOffAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        HostBootDeviceInfo QueryBootDevices(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<HostBootDeviceInfo> QueryBootDevicesAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateBootDevice(ManagedObjectReference _this, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateBootDeviceAsync(ManagedObjectReference _this, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ConfigureHostCache_Task(ManagedObjectReference _this, HostCacheConfigurationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ConfigureHostCache_TaskAsync(ManagedObjectReference _this, HostCacheConfigurationSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveCertificateInfoListResponse RetrieveCertificateInfoList(RetrieveCertificateInfoListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveCertificateInfoListResponse> RetrieveCertificateInfoListAsync(RetrieveCertificateInfoListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string GenerateCertificateSigningRequest(ManagedObjectReference _this, bool useIpAddressAsCommonName, HostCertificateManagerCertificateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> GenerateCertificateSigningRequestAsync(ManagedObjectReference _this, bool useIpAddressAsCommonName, HostCertificateManagerCertificateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string GenerateCertificateSigningRequestByDn(ManagedObjectReference _this, string distinguishedName, HostCertificateManagerCertificateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> GenerateCertificateSigningRequestByDnAsync(ManagedObjectReference _this, string distinguishedName, HostCertificateManagerCertificateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ProvisionServerPrivateKey(ManagedObjectReference _this, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ProvisionServerPrivateKeyAsync(ManagedObjectReference _this, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void InstallServerCertificate(ManagedObjectReference _this, string cert);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task InstallServerCertificateAsync(ManagedObjectReference _this, string cert);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReplaceCACertificatesAndCRLsResponse ReplaceCACertificatesAndCRLs(ReplaceCACertificatesAndCRLsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReplaceCACertificatesAndCRLsResponse> ReplaceCACertificatesAndCRLsAsync(ReplaceCACertificatesAndCRLsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddAuthorizationRoleResponse AddAuthorizationRole(AddAuthorizationRoleRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddAuthorizationRoleResponse> AddAuthorizationRoleAsync(AddAuthorizationRoleRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveAuthorizationRole(ManagedObjectReference _this, int roleId, bool failIfUsed);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveAuthorizationRoleAsync(ManagedObjectReference _this, int roleId, bool failIfUsed);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateAuthorizationRoleResponse UpdateAuthorizationRole(UpdateAuthorizationRoleRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateAuthorizationRoleResponse> UpdateAuthorizationRoleAsync(UpdateAuthorizationRoleRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void MergePermissions(ManagedObjectReference _this, int srcRoleId, int dstRoleId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task MergePermissionsAsync(ManagedObjectReference _this, int srcRoleId, int dstRoleId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveRolePermissionsResponse RetrieveRolePermissions(RetrieveRolePermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveRolePermissionsResponse> RetrieveRolePermissionsAsync(RetrieveRolePermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveEntityPermissionsResponse RetrieveEntityPermissions(RetrieveEntityPermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveEntityPermissionsResponse> RetrieveEntityPermissionsAsync(RetrieveEntityPermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrieveAllPermissionsResponse RetrieveAllPermissions(RetrieveAllPermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrieveAllPermissionsResponse> RetrieveAllPermissionsAsync(RetrieveAllPermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        SetEntityPermissionsResponse SetEntityPermissions(SetEntityPermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<SetEntityPermissionsResponse> SetEntityPermissionsAsync(SetEntityPermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ResetEntityPermissionsResponse ResetEntityPermissions(ResetEntityPermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ResetEntityPermissionsResponse> ResetEntityPermissionsAsync(ResetEntityPermissionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void RemoveEntityPermission(ManagedObjectReference _this, ManagedObjectReference entity, string user, bool isGroup);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task RemoveEntityPermissionAsync(ManagedObjectReference _this, ManagedObjectReference entity, string user, bool isGroup);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HasPrivilegeOnEntityResponse HasPrivilegeOnEntity(HasPrivilegeOnEntityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HasPrivilegeOnEntityResponse> HasPrivilegeOnEntityAsync(HasPrivilegeOnEntityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HasPrivilegeOnEntitiesResponse HasPrivilegeOnEntities(HasPrivilegeOnEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HasPrivilegeOnEntitiesResponse> HasPrivilegeOnEntitiesAsync(HasPrivilegeOnEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        HasUserPrivilegeOnEntitiesResponse HasUserPrivilegeOnEntities(HasUserPrivilegeOnEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<HasUserPrivilegeOnEntitiesResponse> HasUserPrivilegeOnEntitiesAsync(HasUserPrivilegeOnEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FetchUserPrivilegeOnEntitiesResponse FetchUserPrivilegeOnEntities(FetchUserPrivilegeOnEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FetchUserPrivilegeOnEntitiesResponse> FetchUserPrivilegeOnEntitiesAsync(FetchUserPrivilegeOnEntitiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CertMgrRefreshCACertificatesAndCRLs_TaskResponse CertMgrRefreshCACertificatesAndCRLs_Task(CertMgrRefreshCACertificatesAndCRLs_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CertMgrRefreshCACertificatesAndCRLs_TaskResponse> CertMgrRefreshCACertificatesAndCRLs_TaskAsync(CertMgrRefreshCACertificatesAndCRLs_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CertMgrRefreshCertificates_TaskResponse CertMgrRefreshCertificates_Task(CertMgrRefreshCertificates_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CertMgrRefreshCertificates_TaskResponse> CertMgrRefreshCertificates_TaskAsync(CertMgrRefreshCertificates_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CertMgrRevokeCertificates_TaskResponse CertMgrRevokeCertificates_Task(CertMgrRevokeCertificates_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CertMgrRevokeCertificates_TaskResponse> CertMgrRevokeCertificates_TaskAsync(CertMgrRevokeCertificates_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ConfigureHCI_TaskResponse ConfigureHCI_Task(ConfigureHCI_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ConfigureHCI_TaskResponse> ConfigureHCI_TaskAsync(ConfigureHCI_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ExtendHCI_TaskResponse ExtendHCI_Task(ExtendHCI_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ExtendHCI_TaskResponse> ExtendHCI_TaskAsync(ExtendHCI_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AbandonHciWorkflow(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AbandonHciWorkflowAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ValidateHCIConfigurationResponse ValidateHCIConfiguration(ValidateHCIConfigurationRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ValidateHCIConfigurationResponse> ValidateHCIConfigurationAsync(ValidateHCIConfigurationRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconfigureCluster_Task(ManagedObjectReference _this, ClusterConfigSpec spec, bool modify);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconfigureCluster_TaskAsync(ManagedObjectReference _this, ClusterConfigSpec spec, bool modify);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ApplyRecommendation(ManagedObjectReference _this, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ApplyRecommendationAsync(ManagedObjectReference _this, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CancelRecommendation(ManagedObjectReference _this, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CancelRecommendationAsync(ManagedObjectReference _this, string key);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RecommendHostsForVmResponse RecommendHostsForVm(RecommendHostsForVmRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RecommendHostsForVmResponse> RecommendHostsForVmAsync(RecommendHostsForVmRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        DatastoreNamespaceManagerDirectoryInfo QueryDirectoryInfo(ManagedObjectReference _this, ManagedObjectReference datacenter, string stableName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<DatastoreNamespaceManagerDirectoryInfo> QueryDirectoryInfoAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string stableName);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryDescriptionsResponse QueryDescriptions(QueryDescriptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryDescriptionsResponse> QueryDescriptionsAsync(QueryDescriptionsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        DiagnosticManagerLogHeader BrowseDiagnosticLog(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, int lines);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<DiagnosticManagerLogHeader> BrowseDiagnosticLogAsync(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, int lines);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        GenerateLogBundles_TaskResponse GenerateLogBundles_Task(GenerateLogBundles_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<GenerateLogBundles_TaskResponse> GenerateLogBundles_TaskAsync(GenerateLogBundles_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        DiagnosticManagerAuditRecordResult FetchAuditRecords(ManagedObjectReference _this, string token);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<DiagnosticManagerAuditRecordResult> FetchAuditRecordsAsync(ManagedObjectReference _this, string token);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EmitSyslogMark(ManagedObjectReference _this, string message);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EmitSyslogMarkAsync(ManagedObjectReference _this, string message);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string DirectPathProfileManagerCreate(ManagedObjectReference _this, DirectPathProfileManagerCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> DirectPathProfileManagerCreateAsync(ManagedObjectReference _this, DirectPathProfileManagerCreateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DirectPathProfileManagerUpdate(ManagedObjectReference _this, string id, DirectPathProfileManagerUpdateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DirectPathProfileManagerUpdateAsync(ManagedObjectReference _this, string id, DirectPathProfileManagerUpdateSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DirectPathProfileManagerDelete(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DirectPathProfileManagerDeleteAsync(ManagedObjectReference _this, string id);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DirectPathProfileManagerListResponse DirectPathProfileManagerList(DirectPathProfileManagerListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DirectPathProfileManagerListResponse> DirectPathProfileManagerListAsync(DirectPathProfileManagerListRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DirectPathProfileManagerQueryCapacityResponse DirectPathProfileManagerQueryCapacity(DirectPathProfileManagerQueryCapacityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DirectPathProfileManagerQueryCapacityResponse> DirectPathProfileManagerQueryCapacityAsync(DirectPathProfileManagerQueryCapacityRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FetchDVPortKeysResponse FetchDVPortKeys(FetchDVPortKeysRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FetchDVPortKeysResponse> FetchDVPortKeysAsync(FetchDVPortKeysRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        FetchDVPortsResponse FetchDVPorts(FetchDVPortsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<FetchDVPortsResponse> FetchDVPortsAsync(FetchDVPortsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        QueryUsedVlanIdInDvsResponse QueryUsedVlanIdInDvs(QueryUsedVlanIdInDvsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<QueryUsedVlanIdInDvsResponse> QueryUsedVlanIdInDvsAsync(QueryUsedVlanIdInDvsRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconfigureDvs_Task(ManagedObjectReference _this, DVSConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconfigureDvs_TaskAsync(ManagedObjectReference _this, DVSConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference PerformDvsProductSpecOperation_Task(ManagedObjectReference _this, string operation, DistributedVirtualSwitchProductSpec productSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> PerformDvsProductSpecOperation_TaskAsync(ManagedObjectReference _this, string operation, DistributedVirtualSwitchProductSpec productSpec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference MergeDvs_Task(ManagedObjectReference _this, ManagedObjectReference dvs);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> MergeDvs_TaskAsync(ManagedObjectReference _this, ManagedObjectReference dvs);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddDVPortgroup_TaskResponse AddDVPortgroup_Task(AddDVPortgroup_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddDVPortgroup_TaskResponse> AddDVPortgroup_TaskAsync(AddDVPortgroup_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        MoveDVPort_TaskResponse MoveDVPort_Task(MoveDVPort_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<MoveDVPort_TaskResponse> MoveDVPort_TaskAsync(MoveDVPort_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void UpdateDvsCapability(ManagedObjectReference _this, DVSCapability capability);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task UpdateDvsCapabilityAsync(ManagedObjectReference _this, DVSCapability capability);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ReconfigureDVPort_TaskResponse ReconfigureDVPort_Task(ReconfigureDVPort_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ReconfigureDVPort_TaskResponse> ReconfigureDVPort_TaskAsync(ReconfigureDVPort_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RefreshDVPortStateResponse RefreshDVPortState(RefreshDVPortStateRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RefreshDVPortStateResponse> RefreshDVPortStateAsync(RefreshDVPortStateRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RectifyDvsHost_TaskResponse RectifyDvsHost_Task(RectifyDvsHost_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RectifyDvsHost_TaskResponse> RectifyDvsHost_TaskAsync(RectifyDvsHost_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateNetworkResourcePoolResponse UpdateNetworkResourcePool(UpdateNetworkResourcePoolRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateNetworkResourcePoolResponse> UpdateNetworkResourcePoolAsync(UpdateNetworkResourcePoolRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        AddNetworkResourcePoolResponse AddNetworkResourcePool(AddNetworkResourcePoolRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<AddNetworkResourcePoolResponse> AddNetworkResourcePoolAsync(AddNetworkResourcePoolRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RemoveNetworkResourcePoolResponse RemoveNetworkResourcePool(RemoveNetworkResourcePoolRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RemoveNetworkResourcePoolResponse> RemoveNetworkResourcePoolAsync(RemoveNetworkResourcePoolRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        DvsReconfigureVmVnicNetworkResourcePool_TaskResponse DvsReconfigureVmVnicNetworkResourcePool_Task(DvsReconfigureVmVnicNetworkResourcePool_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<DvsReconfigureVmVnicNetworkResourcePool_TaskResponse> DvsReconfigureVmVnicNetworkResourcePool_TaskAsync(DvsReconfigureVmVnicNetworkResourcePool_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void EnableNetworkResourceManagement(ManagedObjectReference _this, bool enable);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task EnableNetworkResourceManagementAsync(ManagedObjectReference _this, bool enable);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DVSRollback_Task(ManagedObjectReference _this, EntityBackupConfig entityBackup);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DVSRollback_TaskAsync(ManagedObjectReference _this, EntityBackupConfig entityBackup);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateDVPortgroup_Task(ManagedObjectReference _this, DVPortgroupConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateDVPortgroup_TaskAsync(ManagedObjectReference _this, DVPortgroupConfigSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        UpdateDVSHealthCheckConfig_TaskResponse UpdateDVSHealthCheckConfig_Task(UpdateDVSHealthCheckConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<UpdateDVSHealthCheckConfig_TaskResponse> UpdateDVSHealthCheckConfig_TaskAsync(UpdateDVSHealthCheckConfig_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void AttachTagToVStorageObject(ManagedObjectReference _this, ID id, string category, string tag);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task AttachTagToVStorageObjectAsync(ManagedObjectReference _this, ID id, string category, string tag);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DetachTagFromVStorageObject(ManagedObjectReference _this, ID id, string category, string tag);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DetachTagFromVStorageObjectAsync(ManagedObjectReference _this, ID id, string category, string tag);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListVStorageObjectsAttachedToTagResponse ListVStorageObjectsAttachedToTag(ListVStorageObjectsAttachedToTagRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListVStorageObjectsAttachedToTagResponse> ListVStorageObjectsAttachedToTagAsync(ListVStorageObjectsAttachedToTagRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        ListTagsAttachedToVStorageObjectResponse ListTagsAttachedToVStorageObject(ListTagsAttachedToVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<ListTagsAttachedToVStorageObjectResponse> ListTagsAttachedToVStorageObjectAsync(ListTagsAttachedToVStorageObjectRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconcileDatastoreInventory_Task(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconcileDatastoreInventory_TaskAsync(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void ScheduleReconcileDatastoreInventory(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task ScheduleReconcileDatastoreInventoryAsync(ManagedObjectReference _this, ManagedObjectReference datastore, bool deepCleansing);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference VStorageObjectCreateSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> VStorageObjectCreateSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, string description);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DeleteSnapshot_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DeleteSnapshot_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VStorageObjectSnapshotInfo RetrieveSnapshotInfo(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VStorageObjectSnapshotInfo> RetrieveSnapshotInfoAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        CreateDiskFromSnapshot_TaskResponse CreateDiskFromSnapshot_Task(CreateDiskFromSnapshot_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<CreateDiskFromSnapshot_TaskResponse> CreateDiskFromSnapshot_TaskAsync(CreateDiskFromSnapshot_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference RevertVStorageObject_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> RevertVStorageObject_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        VStorageObjectSnapshotDetails RetrieveSnapshotDetails(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<VStorageObjectSnapshotDetails> RetrieveSnapshotDetailsAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        DiskChangeInfo VstorageObjectVCenterQueryChangedDiskAreas(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, long startOffset, string changeId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<DiskChangeInfo> VstorageObjectVCenterQueryChangedDiskAreasAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore, ID snapshotId, long startOffset, string changeId);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference DeleteVStorageObjectEx_Task(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> DeleteVStorageObjectEx_TaskAsync(ManagedObjectReference _this, ID id, ManagedObjectReference datastore);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        VCenterUpdateVStorageObjectMetadataEx_TaskResponse VCenterUpdateVStorageObjectMetadataEx_Task(VCenterUpdateVStorageObjectMetadataEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<VCenterUpdateVStorageObjectMetadataEx_TaskResponse> VCenterUpdateVStorageObjectMetadataEx_TaskAsync(VCenterUpdateVStorageObjectMetadataEx_TaskRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference SetVirtualDiskUuidEx_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string uuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> SetVirtualDiskUuidEx_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string uuid);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        string QueryVirtualDiskUuidEx(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<string> QueryVirtualDiskUuidExAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference ReconcileDatastoreInventoryEx_Task(ManagedObjectReference _this, VStorageObjectReconcileSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> ReconcileDatastoreInventoryEx_TaskAsync(ManagedObjectReference _this, VStorageObjectReconcileSpec spec);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreateFilter(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreateFilterAsync(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrievePropertiesResponse RetrieveProperties(RetrievePropertiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrievePropertiesResponse> RetrievePropertiesAsync(RetrievePropertiesRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UpdateSet CheckForUpdates(ManagedObjectReference _this, string version);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UpdateSet> CheckForUpdatesAsync(ManagedObjectReference _this, string version);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UpdateSet WaitForUpdates(ManagedObjectReference _this, string version);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UpdateSet> WaitForUpdatesAsync(ManagedObjectReference _this, string version);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CancelWaitForUpdates(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CancelWaitForUpdatesAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        UpdateSet WaitForUpdatesEx(ManagedObjectReference _this, string version, WaitOptions options);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<UpdateSet> WaitForUpdatesExAsync(ManagedObjectReference _this, string version, WaitOptions options);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        RetrievePropertiesExResponse RetrievePropertiesEx(RetrievePropertiesExRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task<RetrievePropertiesExResponse> RetrievePropertiesExAsync(RetrievePropertiesExRequest request);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        RetrieveResult ContinueRetrievePropertiesEx(ManagedObjectReference _this, string token);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<RetrieveResult> ContinueRetrievePropertiesExAsync(ManagedObjectReference _this, string token);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void CancelRetrievePropertiesEx(ManagedObjectReference _this, string token);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task CancelRetrievePropertiesExAsync(ManagedObjectReference _this, string token);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        ManagedObjectReference CreatePropertyCollector(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        [return: MessageParameter(Name="returnval")]
        Task<ManagedObjectReference> CreatePropertyCollectorAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyPropertyCollector(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyPropertyCollectorAsync(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        void DestroyPropertyFilter(ManagedObjectReference _this);

        [OperationContract(Action="urn:vim25/8.0.2.0", ReplyAction="*")]
        Task DestroyPropertyFilterAsync(ManagedObjectReference _this);
    }
}

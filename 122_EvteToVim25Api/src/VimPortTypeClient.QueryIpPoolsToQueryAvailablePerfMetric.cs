namespace EvteTo.Vim25Api {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIpPoolsResponse VimPortType.QueryIpPools(QueryIpPoolsRequest request) {
            return base.Channel.QueryIpPools(request);
        }
        
        public IpPool[] QueryIpPools(ManagedObjectReference _this, ManagedObjectReference dc) {
            QueryIpPoolsRequest inValue = new QueryIpPoolsRequest();
            inValue._this = _this;
            inValue.dc = dc;
            QueryIpPoolsResponse retVal = ((VimPortType)(this)).QueryIpPools(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryIpPools(QueryIpPoolsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryIpPools(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginQueryIpPools(ManagedObjectReference _this, ManagedObjectReference dc, System.AsyncCallback callback, object asyncState) {
            QueryIpPoolsRequest inValue = new QueryIpPoolsRequest();
            inValue._this = _this;
            inValue.dc = dc;
            return ((VimPortType)(this)).BeginQueryIpPools(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIpPoolsResponse VimPortType.EndQueryIpPools(System.IAsyncResult result) {
            return base.Channel.EndQueryIpPools(result);
        }
        
        public IpPool[] EndQueryIpPools(System.IAsyncResult result) {
            QueryIpPoolsResponse retVal = ((VimPortType)(this)).EndQueryIpPools(result);
            return retVal.returnval;
        }
        
        public int CreateIpPool(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool) {
            return base.Channel.CreateIpPool(_this, dc, pool);
        }
        
        public System.IAsyncResult BeginCreateIpPool(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateIpPool(_this, dc, pool, callback, asyncState);
        }
        
        public int EndCreateIpPool(System.IAsyncResult result) {
            return base.Channel.EndCreateIpPool(result);
        }
        
        public void UpdateIpPool(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool) {
            base.Channel.UpdateIpPool(_this, dc, pool);
        }
        
        public System.IAsyncResult BeginUpdateIpPool(ManagedObjectReference _this, ManagedObjectReference dc, IpPool pool, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateIpPool(_this, dc, pool, callback, asyncState);
        }
        
        public void EndUpdateIpPool(System.IAsyncResult result) {
            base.Channel.EndUpdateIpPool(result);
        }
        
        public void DestroyIpPool(ManagedObjectReference _this, ManagedObjectReference dc, int id, bool force) {
            base.Channel.DestroyIpPool(_this, dc, id, force);
        }
        
        public System.IAsyncResult BeginDestroyIpPool(ManagedObjectReference _this, ManagedObjectReference dc, int id, bool force, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyIpPool(_this, dc, id, force, callback, asyncState);
        }
        
        public void EndDestroyIpPool(System.IAsyncResult result) {
            base.Channel.EndDestroyIpPool(result);
        }
        
        public string AllocateIpv4Address(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            return base.Channel.AllocateIpv4Address(_this, dc, poolId, allocationId);
        }
        
        public System.IAsyncResult BeginAllocateIpv4Address(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAllocateIpv4Address(_this, dc, poolId, allocationId, callback, asyncState);
        }
        
        public string EndAllocateIpv4Address(System.IAsyncResult result) {
            return base.Channel.EndAllocateIpv4Address(result);
        }
        
        public string AllocateIpv6Address(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            return base.Channel.AllocateIpv6Address(_this, dc, poolId, allocationId);
        }
        
        public System.IAsyncResult BeginAllocateIpv6Address(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAllocateIpv6Address(_this, dc, poolId, allocationId, callback, asyncState);
        }
        
        public string EndAllocateIpv6Address(System.IAsyncResult result) {
            return base.Channel.EndAllocateIpv6Address(result);
        }
        
        public void ReleaseIpAllocation(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId) {
            base.Channel.ReleaseIpAllocation(_this, dc, poolId, allocationId);
        }
        
        public System.IAsyncResult BeginReleaseIpAllocation(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string allocationId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReleaseIpAllocation(_this, dc, poolId, allocationId, callback, asyncState);
        }
        
        public void EndReleaseIpAllocation(System.IAsyncResult result) {
            base.Channel.EndReleaseIpAllocation(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIPAllocationsResponse VimPortType.QueryIPAllocations(QueryIPAllocationsRequest request) {
            return base.Channel.QueryIPAllocations(request);
        }
        
        public IpPoolManagerIpAllocation[] QueryIPAllocations(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string extensionKey) {
            QueryIPAllocationsRequest inValue = new QueryIPAllocationsRequest();
            inValue._this = _this;
            inValue.dc = dc;
            inValue.poolId = poolId;
            inValue.extensionKey = extensionKey;
            QueryIPAllocationsResponse retVal = ((VimPortType)(this)).QueryIPAllocations(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryIPAllocations(QueryIPAllocationsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryIPAllocations(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginQueryIPAllocations(ManagedObjectReference _this, ManagedObjectReference dc, int poolId, string extensionKey, System.AsyncCallback callback, object asyncState) {
            QueryIPAllocationsRequest inValue = new QueryIPAllocationsRequest();
            inValue._this = _this;
            inValue.dc = dc;
            inValue.poolId = poolId;
            inValue.extensionKey = extensionKey;
            return ((VimPortType)(this)).BeginQueryIPAllocations(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIPAllocationsResponse VimPortType.EndQueryIPAllocations(System.IAsyncResult result) {
            return base.Channel.EndQueryIPAllocations(result);
        }
        
        public IpPoolManagerIpAllocation[] EndQueryIPAllocations(System.IAsyncResult result) {
            QueryIPAllocationsResponse retVal = ((VimPortType)(this)).EndQueryIPAllocations(result);
            return retVal.returnval;
        }
        
        public LicenseManagerLicenseInfo UpdateAssignedLicense(ManagedObjectReference _this, string entity, string licenseKey, string entityDisplayName) {
            return base.Channel.UpdateAssignedLicense(_this, entity, licenseKey, entityDisplayName);
        }
        
        public System.IAsyncResult BeginUpdateAssignedLicense(ManagedObjectReference _this, string entity, string licenseKey, string entityDisplayName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAssignedLicense(_this, entity, licenseKey, entityDisplayName, callback, asyncState);
        }
        
        public LicenseManagerLicenseInfo EndUpdateAssignedLicense(System.IAsyncResult result) {
            return base.Channel.EndUpdateAssignedLicense(result);
        }
        
        public void RemoveAssignedLicense(ManagedObjectReference _this, string entityId) {
            base.Channel.RemoveAssignedLicense(_this, entityId);
        }
        
        public System.IAsyncResult BeginRemoveAssignedLicense(ManagedObjectReference _this, string entityId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAssignedLicense(_this, entityId, callback, asyncState);
        }
        
        public void EndRemoveAssignedLicense(System.IAsyncResult result) {
            base.Channel.EndRemoveAssignedLicense(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAssignedLicensesResponse VimPortType.QueryAssignedLicenses(QueryAssignedLicensesRequest request) {
            return base.Channel.QueryAssignedLicenses(request);
        }
        
        public LicenseAssignmentManagerLicenseAssignment[] QueryAssignedLicenses(ManagedObjectReference _this, string entityId) {
            QueryAssignedLicensesRequest inValue = new QueryAssignedLicensesRequest();
            inValue._this = _this;
            inValue.entityId = entityId;
            QueryAssignedLicensesResponse retVal = ((VimPortType)(this)).QueryAssignedLicenses(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryAssignedLicenses(QueryAssignedLicensesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryAssignedLicenses(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginQueryAssignedLicenses(ManagedObjectReference _this, string entityId, System.AsyncCallback callback, object asyncState) {
            QueryAssignedLicensesRequest inValue = new QueryAssignedLicensesRequest();
            inValue._this = _this;
            inValue.entityId = entityId;
            return ((VimPortType)(this)).BeginQueryAssignedLicenses(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAssignedLicensesResponse VimPortType.EndQueryAssignedLicenses(System.IAsyncResult result) {
            return base.Channel.EndQueryAssignedLicenses(result);
        }
        
        public LicenseAssignmentManagerLicenseAssignment[] EndQueryAssignedLicenses(System.IAsyncResult result) {
            QueryAssignedLicensesResponse retVal = ((VimPortType)(this)).EndQueryAssignedLicenses(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySupportedFeaturesResponse VimPortType.QuerySupportedFeatures(QuerySupportedFeaturesRequest request) {
            return base.Channel.QuerySupportedFeatures(request);
        }
        
        public LicenseFeatureInfo[] QuerySupportedFeatures(ManagedObjectReference _this, ManagedObjectReference host) {
            QuerySupportedFeaturesRequest inValue = new QuerySupportedFeaturesRequest();
            inValue._this = _this;
            inValue.host = host;
            QuerySupportedFeaturesResponse retVal = ((VimPortType)(this)).QuerySupportedFeatures(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQuerySupportedFeatures(QuerySupportedFeaturesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQuerySupportedFeatures(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginQuerySupportedFeatures(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            QuerySupportedFeaturesRequest inValue = new QuerySupportedFeaturesRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).BeginQuerySupportedFeatures(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySupportedFeaturesResponse VimPortType.EndQuerySupportedFeatures(System.IAsyncResult result) {
            return base.Channel.EndQuerySupportedFeatures(result);
        }
        
        public LicenseFeatureInfo[] EndQuerySupportedFeatures(System.IAsyncResult result) {
            QuerySupportedFeaturesResponse retVal = ((VimPortType)(this)).EndQuerySupportedFeatures(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryLicenseSourceAvailabilityResponse VimPortType.QueryLicenseSourceAvailability(QueryLicenseSourceAvailabilityRequest request) {
            return base.Channel.QueryLicenseSourceAvailability(request);
        }
        
        public LicenseAvailabilityInfo[] QueryLicenseSourceAvailability(ManagedObjectReference _this, ManagedObjectReference host) {
            QueryLicenseSourceAvailabilityRequest inValue = new QueryLicenseSourceAvailabilityRequest();
            inValue._this = _this;
            inValue.host = host;
            QueryLicenseSourceAvailabilityResponse retVal = ((VimPortType)(this)).QueryLicenseSourceAvailability(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryLicenseSourceAvailability(QueryLicenseSourceAvailabilityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryLicenseSourceAvailability(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginQueryLicenseSourceAvailability(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            QueryLicenseSourceAvailabilityRequest inValue = new QueryLicenseSourceAvailabilityRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).BeginQueryLicenseSourceAvailability(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryLicenseSourceAvailabilityResponse VimPortType.EndQueryLicenseSourceAvailability(System.IAsyncResult result) {
            return base.Channel.EndQueryLicenseSourceAvailability(result);
        }
        
        public LicenseAvailabilityInfo[] EndQueryLicenseSourceAvailability(System.IAsyncResult result) {
            QueryLicenseSourceAvailabilityResponse retVal = ((VimPortType)(this)).EndQueryLicenseSourceAvailability(result);
            return retVal.returnval;
        }
        
        public LicenseUsageInfo QueryLicenseUsage(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.QueryLicenseUsage(_this, host);
        }
        
        public System.IAsyncResult BeginQueryLicenseUsage(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryLicenseUsage(_this, host, callback, asyncState);
        }
        
        public LicenseUsageInfo EndQueryLicenseUsage(System.IAsyncResult result) {
            return base.Channel.EndQueryLicenseUsage(result);
        }
        
        public void SetLicenseEdition(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            base.Channel.SetLicenseEdition(_this, host, featureKey);
        }
        
        public System.IAsyncResult BeginSetLicenseEdition(ManagedObjectReference _this, ManagedObjectReference host, string featureKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetLicenseEdition(_this, host, featureKey, callback, asyncState);
        }
        
        public void EndSetLicenseEdition(System.IAsyncResult result) {
            base.Channel.EndSetLicenseEdition(result);
        }
        
        public bool CheckLicenseFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            return base.Channel.CheckLicenseFeature(_this, host, featureKey);
        }
        
        public System.IAsyncResult BeginCheckLicenseFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckLicenseFeature(_this, host, featureKey, callback, asyncState);
        }
        
        public bool EndCheckLicenseFeature(System.IAsyncResult result) {
            return base.Channel.EndCheckLicenseFeature(result);
        }
        
        public bool EnableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            return base.Channel.EnableFeature(_this, host, featureKey);
        }
        
        public System.IAsyncResult BeginEnableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableFeature(_this, host, featureKey, callback, asyncState);
        }
        
        public bool EndEnableFeature(System.IAsyncResult result) {
            return base.Channel.EndEnableFeature(result);
        }
        
        public bool DisableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey) {
            return base.Channel.DisableFeature(_this, host, featureKey);
        }
        
        public System.IAsyncResult BeginDisableFeature(ManagedObjectReference _this, ManagedObjectReference host, string featureKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableFeature(_this, host, featureKey, callback, asyncState);
        }
        
        public bool EndDisableFeature(System.IAsyncResult result) {
            return base.Channel.EndDisableFeature(result);
        }
        
        public void ConfigureLicenseSource(ManagedObjectReference _this, ManagedObjectReference host, LicenseSource licenseSource) {
            base.Channel.ConfigureLicenseSource(_this, host, licenseSource);
        }
        
        public System.IAsyncResult BeginConfigureLicenseSource(ManagedObjectReference _this, ManagedObjectReference host, LicenseSource licenseSource, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfigureLicenseSource(_this, host, licenseSource, callback, asyncState);
        }
        
        public void EndConfigureLicenseSource(System.IAsyncResult result) {
            base.Channel.EndConfigureLicenseSource(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateLicenseResponse VimPortType.UpdateLicense(UpdateLicenseRequest request) {
            return base.Channel.UpdateLicense(request);
        }
        
        public LicenseManagerLicenseInfo UpdateLicense(ManagedObjectReference _this, string licenseKey, KeyValue[] labels) {
            UpdateLicenseRequest inValue = new UpdateLicenseRequest();
            inValue._this = _this;
            inValue.licenseKey = licenseKey;
            inValue.labels = labels;
            UpdateLicenseResponse retVal = ((VimPortType)(this)).UpdateLicense(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateLicense(UpdateLicenseRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLicense(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginUpdateLicense(ManagedObjectReference _this, string licenseKey, KeyValue[] labels, System.AsyncCallback callback, object asyncState) {
            UpdateLicenseRequest inValue = new UpdateLicenseRequest();
            inValue._this = _this;
            inValue.licenseKey = licenseKey;
            inValue.labels = labels;
            return ((VimPortType)(this)).BeginUpdateLicense(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateLicenseResponse VimPortType.EndUpdateLicense(System.IAsyncResult result) {
            return base.Channel.EndUpdateLicense(result);
        }
        
        public LicenseManagerLicenseInfo EndUpdateLicense(System.IAsyncResult result) {
            UpdateLicenseResponse retVal = ((VimPortType)(this)).EndUpdateLicense(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddLicenseResponse VimPortType.AddLicense(AddLicenseRequest request) {
            return base.Channel.AddLicense(request);
        }
        
        public LicenseManagerLicenseInfo AddLicense(ManagedObjectReference _this, string licenseKey, KeyValue[] labels) {
            AddLicenseRequest inValue = new AddLicenseRequest();
            inValue._this = _this;
            inValue.licenseKey = licenseKey;
            inValue.labels = labels;
            AddLicenseResponse retVal = ((VimPortType)(this)).AddLicense(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginAddLicense(AddLicenseRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddLicense(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginAddLicense(ManagedObjectReference _this, string licenseKey, KeyValue[] labels, System.AsyncCallback callback, object asyncState) {
            AddLicenseRequest inValue = new AddLicenseRequest();
            inValue._this = _this;
            inValue.licenseKey = licenseKey;
            inValue.labels = labels;
            return ((VimPortType)(this)).BeginAddLicense(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddLicenseResponse VimPortType.EndAddLicense(System.IAsyncResult result) {
            return base.Channel.EndAddLicense(result);
        }
        
        public LicenseManagerLicenseInfo EndAddLicense(System.IAsyncResult result) {
            AddLicenseResponse retVal = ((VimPortType)(this)).EndAddLicense(result);
            return retVal.returnval;
        }
        
        public void RemoveLicense(ManagedObjectReference _this, string licenseKey) {
            base.Channel.RemoveLicense(_this, licenseKey);
        }
        
        public System.IAsyncResult BeginRemoveLicense(ManagedObjectReference _this, string licenseKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveLicense(_this, licenseKey, callback, asyncState);
        }
        
        public void EndRemoveLicense(System.IAsyncResult result) {
            base.Channel.EndRemoveLicense(result);
        }
        
        public LicenseManagerLicenseInfo DecodeLicense(ManagedObjectReference _this, string licenseKey) {
            return base.Channel.DecodeLicense(_this, licenseKey);
        }
        
        public System.IAsyncResult BeginDecodeLicense(ManagedObjectReference _this, string licenseKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDecodeLicense(_this, licenseKey, callback, asyncState);
        }
        
        public LicenseManagerLicenseInfo EndDecodeLicense(System.IAsyncResult result) {
            return base.Channel.EndDecodeLicense(result);
        }
        
        public void UpdateLicenseLabel(ManagedObjectReference _this, string licenseKey, string labelKey, string labelValue) {
            base.Channel.UpdateLicenseLabel(_this, licenseKey, labelKey, labelValue);
        }
        
        public System.IAsyncResult BeginUpdateLicenseLabel(ManagedObjectReference _this, string licenseKey, string labelKey, string labelValue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateLicenseLabel(_this, licenseKey, labelKey, labelValue, callback, asyncState);
        }
        
        public void EndUpdateLicenseLabel(System.IAsyncResult result) {
            base.Channel.EndUpdateLicenseLabel(result);
        }
        
        public void RemoveLicenseLabel(ManagedObjectReference _this, string licenseKey, string labelKey) {
            base.Channel.RemoveLicenseLabel(_this, licenseKey, labelKey);
        }
        
        public System.IAsyncResult BeginRemoveLicenseLabel(ManagedObjectReference _this, string licenseKey, string labelKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveLicenseLabel(_this, licenseKey, labelKey, callback, asyncState);
        }
        
        public void EndRemoveLicenseLabel(System.IAsyncResult result) {
            base.Channel.EndRemoveLicenseLabel(result);
        }
        
        public void Reload(ManagedObjectReference _this) {
            base.Channel.Reload(_this);
        }
        
        public System.IAsyncResult BeginReload(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReload(_this, callback, asyncState);
        }
        
        public void EndReload(System.IAsyncResult result) {
            base.Channel.EndReload(result);
        }
        
        public ManagedObjectReference Rename_Task(ManagedObjectReference _this, string newName) {
            return base.Channel.Rename_Task(_this, newName);
        }
        
        public System.IAsyncResult BeginRename_Task(ManagedObjectReference _this, string newName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRename_Task(_this, newName, callback, asyncState);
        }
        
        public ManagedObjectReference EndRename_Task(System.IAsyncResult result) {
            return base.Channel.EndRename_Task(result);
        }
        
        public ManagedObjectReference Destroy_Task(ManagedObjectReference _this) {
            return base.Channel.Destroy_Task(_this);
        }
        
        public System.IAsyncResult BeginDestroy_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroy_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndDestroy_Task(System.IAsyncResult result) {
            return base.Channel.EndDestroy_Task(result);
        }
        
        public void DestroyNetwork(ManagedObjectReference _this) {
            base.Channel.DestroyNetwork(_this);
        }
        
        public System.IAsyncResult BeginDestroyNetwork(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyNetwork(_this, callback, asyncState);
        }
        
        public void EndDestroyNetwork(System.IAsyncResult result) {
            base.Channel.EndDestroyNetwork(result);
        }
        
        public long LookupVmOverheadMemory(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host) {
            return base.Channel.LookupVmOverheadMemory(_this, vm, host);
        }
        
        public System.IAsyncResult BeginLookupVmOverheadMemory(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLookupVmOverheadMemory(_this, vm, host, callback, asyncState);
        }
        
        public long EndLookupVmOverheadMemory(System.IAsyncResult result) {
            return base.Channel.EndLookupVmOverheadMemory(result);
        }
        
        public OvfValidateHostResult ValidateHost(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp) {
            return base.Channel.ValidateHost(_this, ovfDescriptor, host, vhp);
        }
        
        public System.IAsyncResult BeginValidateHost(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateHost(_this, ovfDescriptor, host, vhp, callback, asyncState);
        }
        
        public OvfValidateHostResult EndValidateHost(System.IAsyncResult result) {
            return base.Channel.EndValidateHost(result);
        }
        
        public OvfParseDescriptorResult ParseDescriptor(ManagedObjectReference _this, string ovfDescriptor, OvfParseDescriptorParams pdp) {
            return base.Channel.ParseDescriptor(_this, ovfDescriptor, pdp);
        }
        
        public System.IAsyncResult BeginParseDescriptor(ManagedObjectReference _this, string ovfDescriptor, OvfParseDescriptorParams pdp, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginParseDescriptor(_this, ovfDescriptor, pdp, callback, asyncState);
        }
        
        public OvfParseDescriptorResult EndParseDescriptor(System.IAsyncResult result) {
            return base.Channel.EndParseDescriptor(result);
        }
        
        public OvfCreateImportSpecResult CreateImportSpec(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp) {
            return base.Channel.CreateImportSpec(_this, ovfDescriptor, resourcePool, datastore, cisp);
        }
        
        public System.IAsyncResult BeginCreateImportSpec(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateImportSpec(_this, ovfDescriptor, resourcePool, datastore, cisp, callback, asyncState);
        }
        
        public OvfCreateImportSpecResult EndCreateImportSpec(System.IAsyncResult result) {
            return base.Channel.EndCreateImportSpec(result);
        }
        
        public OvfCreateDescriptorResult CreateDescriptor(ManagedObjectReference _this, ManagedObjectReference obj, OvfCreateDescriptorParams cdp) {
            return base.Channel.CreateDescriptor(_this, obj, cdp);
        }
        
        public System.IAsyncResult BeginCreateDescriptor(ManagedObjectReference _this, ManagedObjectReference obj, OvfCreateDescriptorParams cdp, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDescriptor(_this, obj, cdp, callback, asyncState);
        }
        
        public OvfCreateDescriptorResult EndCreateDescriptor(System.IAsyncResult result) {
            return base.Channel.EndCreateDescriptor(result);
        }
        
        public PerfProviderSummary QueryPerfProviderSummary(ManagedObjectReference _this, ManagedObjectReference entity) {
            return base.Channel.QueryPerfProviderSummary(_this, entity);
        }
        
        public System.IAsyncResult BeginQueryPerfProviderSummary(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryPerfProviderSummary(_this, entity, callback, asyncState);
        }
        
        public PerfProviderSummary EndQueryPerfProviderSummary(System.IAsyncResult result) {
            return base.Channel.EndQueryPerfProviderSummary(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailablePerfMetricResponse VimPortType.QueryAvailablePerfMetric(QueryAvailablePerfMetricRequest request) {
            return base.Channel.QueryAvailablePerfMetric(request);
        }
        
        public PerfMetricId[] QueryAvailablePerfMetric(ManagedObjectReference _this, ManagedObjectReference entity, System.DateTime beginTime, System.DateTime endTime, int intervalId) {
            QueryAvailablePerfMetricRequest inValue = new QueryAvailablePerfMetricRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.beginTime = beginTime;
            inValue.endTime = endTime;
            inValue.intervalId = intervalId;
            QueryAvailablePerfMetricResponse retVal = ((VimPortType)(this)).QueryAvailablePerfMetric(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryAvailablePerfMetric(QueryAvailablePerfMetricRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryAvailablePerfMetric(request, callback, asyncState);
        }
    }
}

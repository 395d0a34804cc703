namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Every member in this part of the class forwards to base.Channel, the proxy that
        /// ClientBase builds from the VimPortType contract. Nothing is cached, validated or retried
        /// here, so argument checking and faults come from the service or the channel. Operations
        /// whose parameters and result are not arrays, like this one, are forwarded with their
        /// arguments unchanged.
        /// </summary>
        public PerfProviderSummary QueryPerfProviderSummary(ManagedObjectReference _this, ManagedObjectReference entity) {
            return base.Channel.QueryPerfProviderSummary(_this, entity);
        }
        
        /// <summary>
        /// A service fault is reported through the returned Task, so it is seen when the Task is
        /// awaited.
        /// </summary>
        public System.Threading.Tasks.Task<PerfProviderSummary> QueryPerfProviderSummaryAsync(ManagedObjectReference _this, ManagedObjectReference entity) {
            return base.Channel.QueryPerfProviderSummaryAsync(_this, entity);
        }
        
        /// <summary>
        /// In this file the request and response wrapper types appear exactly where a parameter or
        /// the result is an array. The member that takes the wrapper is an explicit interface
        /// implementation, so it can only be reached through a VimPortType reference. The
        /// EditorBrowsable Advanced attribute keeps it out of default IntelliSense lists. The
        /// positional overload further down is the one callers are meant to use.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailablePerfMetricResponse VimPortType.QueryAvailablePerfMetric(QueryAvailablePerfMetricRequest request) {
            return base.Channel.QueryAvailablePerfMetric(request);
        }
        
        /// <summary>
        /// This packs the arguments into a fresh request, sends it and unwraps returnval. Only the
        /// fields assigned below are set; any other member the request type has keeps its default
        /// value. beginTime, endTime and intervalId are value types, so a caller cannot pass null
        /// for them through this overload.
        /// </summary>
        public PerfMetricId[] QueryAvailablePerfMetric(ManagedObjectReference _this, ManagedObjectReference entity, System.DateTime beginTime, System.DateTime endTime, int intervalId) {
            QueryAvailablePerfMetricRequest inValue = new QueryAvailablePerfMetricRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.beginTime = beginTime;
            inValue.endTime = endTime;
            inValue.intervalId = intervalId;
            // The cast is required because the request-taking overload is an explicit interface
            // member. Without the cast, this class has no QueryAvailablePerfMetric that accepts a
            // request object, and the call would not compile.
            QueryAvailablePerfMetricResponse retVal = ((VimPortType)(this)).QueryAvailablePerfMetric(inValue);
            // returnval is handed back with no null check and no copy. Whatever the deserializer
            // produced for the reply, including null, reaches the caller unchanged.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryAvailablePerfMetricResponse> VimPortType.QueryAvailablePerfMetricAsync(QueryAvailablePerfMetricRequest request) {
            return base.Channel.QueryAvailablePerfMetricAsync(request);
        }
        
        /// <summary>
        /// Unlike the synchronous overload, this returns the whole response wrapper rather than the
        /// PerfMetricId array, so callers read returnval after awaiting. Changing the return type
        /// to match the synchronous overload would break every caller that awaits it.
        /// </summary>
        public System.Threading.Tasks.Task<QueryAvailablePerfMetricResponse> QueryAvailablePerfMetricAsync(ManagedObjectReference _this, ManagedObjectReference entity, System.DateTime beginTime, System.DateTime endTime, int intervalId) {
            QueryAvailablePerfMetricRequest inValue = new QueryAvailablePerfMetricRequest();
            inValue._this = _this;
            inValue.entity = entity;
            inValue.beginTime = beginTime;
            inValue.endTime = endTime;
            inValue.intervalId = intervalId;
            return ((VimPortType)(this)).QueryAvailablePerfMetricAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPerfCounterResponse VimPortType.QueryPerfCounter(QueryPerfCounterRequest request) {
            return base.Channel.QueryPerfCounter(request);
        }
        
        /// <summary>
        /// counterId is stored in the request by reference, not copied, so the caller's own array
        /// is what the channel serializes. A null or empty array is passed on without a check.
        /// </summary>
        public PerfCounterInfo[] QueryPerfCounter(ManagedObjectReference _this, int[] counterId) {
            QueryPerfCounterRequest inValue = new QueryPerfCounterRequest();
            inValue._this = _this;
            inValue.counterId = counterId;
            QueryPerfCounterResponse retVal = ((VimPortType)(this)).QueryPerfCounter(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryPerfCounterResponse> VimPortType.QueryPerfCounterAsync(QueryPerfCounterRequest request) {
            return base.Channel.QueryPerfCounterAsync(request);
        }
        
        /// <summary>
        /// The PerfCounterInfo array is found at returnval on the awaited response, not as the Task
        /// result itself.
        /// </summary>
        public System.Threading.Tasks.Task<QueryPerfCounterResponse> QueryPerfCounterAsync(ManagedObjectReference _this, int[] counterId) {
            QueryPerfCounterRequest inValue = new QueryPerfCounterRequest();
            inValue._this = _this;
            inValue.counterId = counterId;
            return ((VimPortType)(this)).QueryPerfCounterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPerfCounterByLevelResponse VimPortType.QueryPerfCounterByLevel(QueryPerfCounterByLevelRequest request) {
            return base.Channel.QueryPerfCounterByLevel(request);
        }
        
        /// <summary>
        /// level is sent exactly as given. There is no range check here, so any value the service
        /// does not accept is rejected there, not here.
        /// </summary>
        public PerfCounterInfo[] QueryPerfCounterByLevel(ManagedObjectReference _this, int level) {
            QueryPerfCounterByLevelRequest inValue = new QueryPerfCounterByLevelRequest();
            inValue._this = _this;
            inValue.level = level;
            QueryPerfCounterByLevelResponse retVal = ((VimPortType)(this)).QueryPerfCounterByLevel(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryPerfCounterByLevelResponse> VimPortType.QueryPerfCounterByLevelAsync(QueryPerfCounterByLevelRequest request) {
            return base.Channel.QueryPerfCounterByLevelAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryPerfCounterByLevelResponse> QueryPerfCounterByLevelAsync(ManagedObjectReference _this, int level) {
            QueryPerfCounterByLevelRequest inValue = new QueryPerfCounterByLevelRequest();
            inValue._this = _this;
            inValue.level = level;
            return ((VimPortType)(this)).QueryPerfCounterByLevelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryPerfResponse VimPortType.QueryPerf(QueryPerfRequest request) {
            return base.Channel.QueryPerf(request);
        }
        
        /// <summary>
        /// querySpec is passed through as given. A null or empty array is not caught here, and
        /// returnval comes back untouched.
        /// </summary>
        public PerfEntityMetricBase[] QueryPerf(ManagedObjectReference _this, PerfQuerySpec[] querySpec) {
            QueryPerfRequest inValue = new QueryPerfRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            QueryPerfResponse retVal = ((VimPortType)(this)).QueryPerf(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryPerfResponse> VimPortType.QueryPerfAsync(QueryPerfRequest request) {
            return base.Channel.QueryPerfAsync(request);
        }
        
        /// <summary>
        /// As with the other wrapped async overloads, the result array is reached through returnval
        /// on the awaited response.
        /// </summary>
        public System.Threading.Tasks.Task<QueryPerfResponse> QueryPerfAsync(ManagedObjectReference _this, PerfQuerySpec[] querySpec) {
            QueryPerfRequest inValue = new QueryPerfRequest();
            inValue._this = _this;
            inValue.querySpec = querySpec;
            return ((VimPortType)(this)).QueryPerfAsync(inValue);
        }
        
        /// <summary>
        /// This takes a single PerfQuerySpec and returns a non-array result, so it goes straight to
        /// the channel without a wrapper, unlike QueryPerf above.
        /// </summary>
        public PerfCompositeMetric QueryPerfComposite(ManagedObjectReference _this, PerfQuerySpec querySpec) {
            return base.Channel.QueryPerfComposite(_this, querySpec);
        }
        
        public System.Threading.Tasks.Task<PerfCompositeMetric> QueryPerfCompositeAsync(ManagedObjectReference _this, PerfQuerySpec querySpec) {
            return base.Channel.QueryPerfCompositeAsync(_this, querySpec);
        }
        
        /// <summary>
        /// Nothing is returned, so a failure can only show up as an exception from the channel.
        /// </summary>
        public void CreatePerfInterval(ManagedObjectReference _this, PerfInterval intervalId) {
            base.Channel.CreatePerfInterval(_this, intervalId);
        }
        
        public System.Threading.Tasks.Task CreatePerfIntervalAsync(ManagedObjectReference _this, PerfInterval intervalId) {
            return base.Channel.CreatePerfIntervalAsync(_this, intervalId);
        }
        
        /// <summary>
        /// Removal is keyed by an int samplePeriod, whereas create and update take a whole
        /// PerfInterval.
        /// </summary>
        public void RemovePerfInterval(ManagedObjectReference _this, int samplePeriod) {
            base.Channel.RemovePerfInterval(_this, samplePeriod);
        }
        
        public System.Threading.Tasks.Task RemovePerfIntervalAsync(ManagedObjectReference _this, int samplePeriod) {
            return base.Channel.RemovePerfIntervalAsync(_this, samplePeriod);
        }
        
        public void UpdatePerfInterval(ManagedObjectReference _this, PerfInterval interval) {
            base.Channel.UpdatePerfInterval(_this, interval);
        }
        
        public System.Threading.Tasks.Task UpdatePerfIntervalAsync(ManagedObjectReference _this, PerfInterval interval) {
            return base.Channel.UpdatePerfIntervalAsync(_this, interval);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateCounterLevelMappingResponse VimPortType.UpdateCounterLevelMapping(UpdateCounterLevelMappingRequest request) {
            return base.Channel.UpdateCounterLevelMapping(request);
        }
        
        /// <summary>
        /// The response wrapper is discarded, so this overload returns void even though the
        /// interface member returns a response object. A fault still surfaces as an exception from
        /// this call.
        /// </summary>
        public void UpdateCounterLevelMapping(ManagedObjectReference _this, PerformanceManagerCounterLevelMapping[] counterLevelMap) {
            UpdateCounterLevelMappingRequest inValue = new UpdateCounterLevelMappingRequest();
            inValue._this = _this;
            inValue.counterLevelMap = counterLevelMap;
            ((VimPortType)(this)).UpdateCounterLevelMapping(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateCounterLevelMappingResponse> VimPortType.UpdateCounterLevelMappingAsync(UpdateCounterLevelMappingRequest request) {
            return base.Channel.UpdateCounterLevelMappingAsync(request);
        }
        
        /// <summary>
        /// The Task type keeps the response wrapper instead of being a plain Task, unlike the void
        /// synchronous overload. Awaiting callers receive an object they may ignore.
        /// </summary>
        public System.Threading.Tasks.Task<UpdateCounterLevelMappingResponse> UpdateCounterLevelMappingAsync(ManagedObjectReference _this, PerformanceManagerCounterLevelMapping[] counterLevelMap) {
            UpdateCounterLevelMappingRequest inValue = new UpdateCounterLevelMappingRequest();
            inValue._this = _this;
            inValue.counterLevelMap = counterLevelMap;
            return ((VimPortType)(this)).UpdateCounterLevelMappingAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetCounterLevelMappingResponse VimPortType.ResetCounterLevelMapping(ResetCounterLevelMappingRequest request) {
            return base.Channel.ResetCounterLevelMapping(request);
        }
        
        /// <summary>
        /// counters is stored by reference. There is no null or empty check here, so such input
        /// reaches the service unchanged.
        /// </summary>
        public void ResetCounterLevelMapping(ManagedObjectReference _this, int[] counters) {
            ResetCounterLevelMappingRequest inValue = new ResetCounterLevelMappingRequest();
            inValue._this = _this;
            inValue.counters = counters;
            ((VimPortType)(this)).ResetCounterLevelMapping(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ResetCounterLevelMappingResponse> VimPortType.ResetCounterLevelMappingAsync(ResetCounterLevelMappingRequest request) {
            return base.Channel.ResetCounterLevelMappingAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper rather than a plain Task, matching the other wrapped async
        /// overloads.
        /// </summary>
        public System.Threading.Tasks.Task<ResetCounterLevelMappingResponse> ResetCounterLevelMappingAsync(ManagedObjectReference _this, int[] counters) {
            ResetCounterLevelMappingRequest inValue = new ResetCounterLevelMappingRequest();
            inValue._this = _this;
            inValue.counters = counters;
            return ((VimPortType)(this)).ResetCounterLevelMappingAsync(inValue);
        }
        
        public DatabaseSizeEstimate EstimateDatabaseSize(ManagedObjectReference _this, DatabaseSizeParam dbSizeParam) {
            return base.Channel.EstimateDatabaseSize(_this, dbSizeParam);
        }
        
        public System.Threading.Tasks.Task<DatabaseSizeEstimate> EstimateDatabaseSizeAsync(ManagedObjectReference _this, DatabaseSizeParam dbSizeParam) {
            return base.Channel.EstimateDatabaseSizeAsync(_this, dbSizeParam);
        }
        
        public void UpdateConfig(ManagedObjectReference _this, string name, ResourceConfigSpec config) {
            base.Channel.UpdateConfig(_this, name, config);
        }
        
        public System.Threading.Tasks.Task UpdateConfigAsync(ManagedObjectReference _this, string name, ResourceConfigSpec config) {
            return base.Channel.UpdateConfigAsync(_this, name, config);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveIntoResourcePoolResponse VimPortType.MoveIntoResourcePool(MoveIntoResourcePoolRequest request) {
            return base.Channel.MoveIntoResourcePool(request);
        }
        
        /// <summary>
        /// list is stored by reference. Duplicate or null entries are not filtered here.
        /// </summary>
        public void MoveIntoResourcePool(ManagedObjectReference _this, ManagedObjectReference[] list) {
            MoveIntoResourcePoolRequest inValue = new MoveIntoResourcePoolRequest();
            inValue._this = _this;
            inValue.list = list;
            ((VimPortType)(this)).MoveIntoResourcePool(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MoveIntoResourcePoolResponse> VimPortType.MoveIntoResourcePoolAsync(MoveIntoResourcePoolRequest request) {
            return base.Channel.MoveIntoResourcePoolAsync(request);
        }
        
        public System.Threading.Tasks.Task<MoveIntoResourcePoolResponse> MoveIntoResourcePoolAsync(ManagedObjectReference _this, ManagedObjectReference[] list) {
            MoveIntoResourcePoolRequest inValue = new MoveIntoResourcePoolRequest();
            inValue._this = _this;
            inValue.list = list;
            return ((VimPortType)(this)).MoveIntoResourcePoolAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateChildResourceConfigurationResponse VimPortType.UpdateChildResourceConfiguration(UpdateChildResourceConfigurationRequest request) {
            return base.Channel.UpdateChildResourceConfiguration(request);
        }
        
        /// <summary>
        /// spec is stored by reference and sent as given. Entries are neither validated nor
        /// reordered here.
        /// </summary>
        public void UpdateChildResourceConfiguration(ManagedObjectReference _this, ResourceConfigSpec[] spec) {
            UpdateChildResourceConfigurationRequest inValue = new UpdateChildResourceConfigurationRequest();
            inValue._this = _this;
            inValue.spec = spec;
            ((VimPortType)(this)).UpdateChildResourceConfiguration(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateChildResourceConfigurationResponse> VimPortType.UpdateChildResourceConfigurationAsync(UpdateChildResourceConfigurationRequest request) {
            return base.Channel.UpdateChildResourceConfigurationAsync(request);
        }
        
        public System.Threading.Tasks.Task<UpdateChildResourceConfigurationResponse> UpdateChildResourceConfigurationAsync(ManagedObjectReference _this, ResourceConfigSpec[] spec) {
            UpdateChildResourceConfigurationRequest inValue = new UpdateChildResourceConfigurationRequest();
            inValue._this = _this;
            inValue.spec = spec;
            return ((VimPortType)(this)).UpdateChildResourceConfigurationAsync(inValue);
        }
        
        /// <summary>
        /// The returned reference is whatever the service sent back. No lookup or check is made on
        /// it here.
        /// </summary>
        public ManagedObjectReference CreateResourcePool(ManagedObjectReference _this, string name, ResourceConfigSpec spec) {
            return base.Channel.CreateResourcePool(_this, name, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateResourcePoolAsync(ManagedObjectReference _this, string name, ResourceConfigSpec spec) {
            return base.Channel.CreateResourcePoolAsync(_this, name, spec);
        }
        
        public void DestroyChildren(ManagedObjectReference _this) {
            base.Channel.DestroyChildren(_this);
        }
        
        public System.Threading.Tasks.Task DestroyChildrenAsync(ManagedObjectReference _this) {
            return base.Channel.DestroyChildrenAsync(_this);
        }
        
        /// <summary>
        /// vmFolder and the two specs are forwarded unchanged. Any of them may be null as far as
        /// this method is concerned.
        /// </summary>
        public ManagedObjectReference CreateVApp(ManagedObjectReference _this, string name, ResourceConfigSpec resSpec, VAppConfigSpec configSpec, ManagedObjectReference vmFolder) {
            return base.Channel.CreateVApp(_this, name, resSpec, configSpec, vmFolder);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateVAppAsync(ManagedObjectReference _this, string name, ResourceConfigSpec resSpec, VAppConfigSpec configSpec, ManagedObjectReference vmFolder) {
            return base.Channel.CreateVAppAsync(_this, name, resSpec, configSpec, vmFolder);
        }
        
        /// <summary>
        /// This returns a ManagedObjectReference. The Async overload's Task completes once that
        /// reference arrives in the reply. That Task is the .NET one and says nothing about the
        /// progress of any work the returned reference may stand for.
        /// </summary>
        public ManagedObjectReference CreateChildVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference host) {
            return base.Channel.CreateChildVM_Task(_this, config, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateChildVM_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference host) {
            return base.Channel.CreateChildVM_TaskAsync(_this, config, host);
        }
        
        public ManagedObjectReference RegisterChildVM_Task(ManagedObjectReference _this, string path, string name, ManagedObjectReference host) {
            return base.Channel.RegisterChildVM_Task(_this, path, name, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> RegisterChildVM_TaskAsync(ManagedObjectReference _this, string path, string name, ManagedObjectReference host) {
            return base.Channel.RegisterChildVM_TaskAsync(_this, path, name, host);
        }
        
        public ManagedObjectReference ImportVApp(ManagedObjectReference _this, ImportSpec spec, ManagedObjectReference folder, ManagedObjectReference host) {
            return base.Channel.ImportVApp(_this, spec, folder, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ImportVAppAsync(ManagedObjectReference _this, ImportSpec spec, ManagedObjectReference folder, ManagedObjectReference host) {
            return base.Channel.ImportVAppAsync(_this, spec, folder, host);
        }
        
        public ResourceConfigOption QueryResourceConfigOption(ManagedObjectReference _this) {
            return base.Channel.QueryResourceConfigOption(_this);
        }
        
        public System.Threading.Tasks.Task<ResourceConfigOption> QueryResourceConfigOptionAsync(ManagedObjectReference _this) {
            return base.Channel.QueryResourceConfigOptionAsync(_this);
        }
        
        public void RefreshRuntime(ManagedObjectReference _this) {
            base.Channel.RefreshRuntime(_this);
        }
        
        public System.Threading.Tasks.Task RefreshRuntimeAsync(ManagedObjectReference _this) {
            return base.Channel.RefreshRuntimeAsync(_this);
        }
        
        /// <summary>
        /// This returns a single reference and so needs no wrapper. FindAllByUuid below returns an
        /// array and therefore goes through request and response types. Both flags are sent exactly
        /// as given.
        /// </summary>
        public ManagedObjectReference FindByUuid(ManagedObjectReference _this, ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid) {
            return base.Channel.FindByUuid(_this, datacenter, uuid, vmSearch, instanceUuid);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> FindByUuidAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid) {
            return base.Channel.FindByUuidAsync(_this, datacenter, uuid, vmSearch, instanceUuid);
        }
        
        public ManagedObjectReference FindByDatastorePath(ManagedObjectReference _this, ManagedObjectReference datacenter, string path) {
            return base.Channel.FindByDatastorePath(_this, datacenter, path);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> FindByDatastorePathAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string path) {
            return base.Channel.FindByDatastorePathAsync(_this, datacenter, path);
        }
        
        public ManagedObjectReference FindByDnsName(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            return base.Channel.FindByDnsName(_this, datacenter, dnsName, vmSearch);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> FindByDnsNameAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            return base.Channel.FindByDnsNameAsync(_this, datacenter, dnsName, vmSearch);
        }
        
        public ManagedObjectReference FindByIp(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch) {
            return base.Channel.FindByIp(_this, datacenter, ip, vmSearch);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> FindByIpAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch) {
            return base.Channel.FindByIpAsync(_this, datacenter, ip, vmSearch);
        }
        
        public ManagedObjectReference FindByInventoryPath(ManagedObjectReference _this, string inventoryPath) {
            return base.Channel.FindByInventoryPath(_this, inventoryPath);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> FindByInventoryPathAsync(ManagedObjectReference _this, string inventoryPath) {
            return base.Channel.FindByInventoryPathAsync(_this, inventoryPath);
        }
        
        public ManagedObjectReference FindChild(ManagedObjectReference _this, ManagedObjectReference entity, string name) {
            return base.Channel.FindChild(_this, entity, name);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> FindChildAsync(ManagedObjectReference _this, ManagedObjectReference entity, string name) {
            return base.Channel.FindChildAsync(_this, entity, name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindAllByUuidResponse VimPortType.FindAllByUuid(FindAllByUuidRequest request) {
            return base.Channel.FindAllByUuid(request);
        }
        
        /// <summary>
        /// Same arguments as FindByUuid, but the result is an array, so it is packed into a
        /// request. returnval reaches the caller as deserialized, including null.
        /// </summary>
        public ManagedObjectReference[] FindAllByUuid(ManagedObjectReference _this, ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid) {
            FindAllByUuidRequest inValue = new FindAllByUuidRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.uuid = uuid;
            inValue.vmSearch = vmSearch;
            inValue.instanceUuid = instanceUuid;
            FindAllByUuidResponse retVal = ((VimPortType)(this)).FindAllByUuid(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FindAllByUuidResponse> VimPortType.FindAllByUuidAsync(FindAllByUuidRequest request) {
            return base.Channel.FindAllByUuidAsync(request);
        }
        
        /// <summary>
        /// Callers must read returnval from the awaited response to get the array.
        /// </summary>
        public System.Threading.Tasks.Task<FindAllByUuidResponse> FindAllByUuidAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string uuid, bool vmSearch, bool instanceUuid) {
            FindAllByUuidRequest inValue = new FindAllByUuidRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.uuid = uuid;
            inValue.vmSearch = vmSearch;
            inValue.instanceUuid = instanceUuid;
            return ((VimPortType)(this)).FindAllByUuidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindAllByDnsNameResponse VimPortType.FindAllByDnsName(FindAllByDnsNameRequest request) {
            return base.Channel.FindAllByDnsName(request);
        }
        
        /// <summary>
        /// The fields mirror FindByDnsName. Only the array result makes the wrapper necessary.
        /// </summary>
        public ManagedObjectReference[] FindAllByDnsName(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            FindAllByDnsNameRequest inValue = new FindAllByDnsNameRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.dnsName = dnsName;
            inValue.vmSearch = vmSearch;
            FindAllByDnsNameResponse retVal = ((VimPortType)(this)).FindAllByDnsName(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FindAllByDnsNameResponse> VimPortType.FindAllByDnsNameAsync(FindAllByDnsNameRequest request) {
            return base.Channel.FindAllByDnsNameAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindAllByDnsNameResponse> FindAllByDnsNameAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            FindAllByDnsNameRequest inValue = new FindAllByDnsNameRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.dnsName = dnsName;
            inValue.vmSearch = vmSearch;
            return ((VimPortType)(this)).FindAllByDnsNameAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindAllByIpResponse VimPortType.FindAllByIp(FindAllByIpRequest request) {
            return base.Channel.FindAllByIp(request);
        }
        
        /// <summary>
        /// The fields mirror FindByIp. Only the array result makes the wrapper necessary.
        /// </summary>
        public ManagedObjectReference[] FindAllByIp(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch) {
            FindAllByIpRequest inValue = new FindAllByIpRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.ip = ip;
            inValue.vmSearch = vmSearch;
            FindAllByIpResponse retVal = ((VimPortType)(this)).FindAllByIp(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FindAllByIpResponse> VimPortType.FindAllByIpAsync(FindAllByIpRequest request) {
            return base.Channel.FindAllByIpAsync(request);
        }
        
        public System.Threading.Tasks.Task<FindAllByIpResponse> FindAllByIpAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch) {
            FindAllByIpRequest inValue = new FindAllByIpRequest();
            inValue._this = _this;
            inValue.datacenter = datacenter;
            inValue.ip = ip;
            inValue.vmSearch = vmSearch;
            return ((VimPortType)(this)).FindAllByIpAsync(inValue);
        }
        
        /// <summary>
        /// The DateTime is returned as deserialized. No conversion to local time or UTC is done
        /// here.
        /// </summary>
        public System.DateTime CurrentTime(ManagedObjectReference _this) {
            return base.Channel.CurrentTime(_this);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> CurrentTimeAsync(ManagedObjectReference _this) {
            return base.Channel.CurrentTimeAsync(_this);
        }
        
        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this) {
            return base.Channel.RetrieveServiceContent(_this);
        }
        
        public System.Threading.Tasks.Task<ServiceContent> RetrieveServiceContentAsync(ManagedObjectReference _this) {
            return base.Channel.RetrieveServiceContentAsync(_this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateMigrationResponse VimPortType.ValidateMigration(ValidateMigrationRequest request) {
            return base.Channel.ValidateMigration(request);
        }
        
        /// <summary>
        /// vm and testType are stored by reference. pool and host are not checked here, so null
        /// goes through as given.
        /// </summary>
        public Event[] ValidateMigration(ManagedObjectReference _this, ManagedObjectReference[] vm, VirtualMachinePowerState state, string[] testType, ManagedObjectReference pool, ManagedObjectReference host) {
            ValidateMigrationRequest inValue = new ValidateMigrationRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.state = state;
            inValue.testType = testType;
            inValue.pool = pool;
            inValue.host = host;
            ValidateMigrationResponse retVal = ((VimPortType)(this)).ValidateMigration(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ValidateMigrationResponse> VimPortType.ValidateMigrationAsync(ValidateMigrationRequest request) {
            return base.Channel.ValidateMigrationAsync(request);
        }
        
        public System.Threading.Tasks.Task<ValidateMigrationResponse> ValidateMigrationAsync(ManagedObjectReference _this, ManagedObjectReference[] vm, VirtualMachinePowerState state, string[] testType, ManagedObjectReference pool, ManagedObjectReference host) {
            ValidateMigrationRequest inValue = new ValidateMigrationRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.state = state;
            inValue.testType = testType;
            inValue.pool = pool;
            inValue.host = host;
            return ((VimPortType)(this)).ValidateMigrationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVMotionCompatibilityResponse VimPortType.QueryVMotionCompatibility(QueryVMotionCompatibilityRequest request) {
            return base.Channel.QueryVMotionCompatibility(request);
        }
        
        /// <summary>
        /// host and compatibility are arrays stored by reference, which is why this operation uses
        /// the request wrapper.
        /// </summary>
        public HostVMotionCompatibility[] QueryVMotionCompatibility(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference[] host, string[] compatibility) {
            QueryVMotionCompatibilityRequest inValue = new QueryVMotionCompatibilityRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.compatibility = compatibility;
            QueryVMotionCompatibilityResponse retVal = ((VimPortType)(this)).QueryVMotionCompatibility(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryVMotionCompatibilityResponse> VimPortType.QueryVMotionCompatibilityAsync(QueryVMotionCompatibilityRequest request) {
            return base.Channel.QueryVMotionCompatibilityAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryVMotionCompatibilityResponse> QueryVMotionCompatibilityAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference[] host, string[] compatibility) {
            QueryVMotionCompatibilityRequest inValue = new QueryVMotionCompatibilityRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.host = host;
            inValue.compatibility = compatibility;
            return ((VimPortType)(this)).QueryVMotionCompatibilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveProductComponentsResponse VimPortType.RetrieveProductComponents(RetrieveProductComponentsRequest request) {
            return base.Channel.RetrieveProductComponents(request);
        }
        
        /// <summary>
        /// Only _this is sent, but the result is an array, so this still goes through the request
        /// and response wrappers.
        /// </summary>
        public ProductComponentInfo[] RetrieveProductComponents(ManagedObjectReference _this) {
            RetrieveProductComponentsRequest inValue = new RetrieveProductComponentsRequest();
            inValue._this = _this;
            RetrieveProductComponentsResponse retVal = ((VimPortType)(this)).RetrieveProductComponents(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveProductComponentsResponse> VimPortType.RetrieveProductComponentsAsync(RetrieveProductComponentsRequest request) {
            return base.Channel.RetrieveProductComponentsAsync(request);
        }
        
        public System.Threading.Tasks.Task<RetrieveProductComponentsResponse> RetrieveProductComponentsAsync(ManagedObjectReference _this) {
            RetrieveProductComponentsRequest inValue = new RetrieveProductComponentsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveProductComponentsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryServiceListResponse VimPortType.QueryServiceList(QueryServiceListRequest request) {
            return base.Channel.QueryServiceList(request);
        }
        
        /// <summary>
        /// serviceName and location are passed through without checks. location is stored by
        /// reference.
        /// </summary>
        public ServiceManagerServiceInfo[] QueryServiceList(ManagedObjectReference _this, string serviceName, string[] location) {
            QueryServiceListRequest inValue = new QueryServiceListRequest();
            inValue._this = _this;
            inValue.serviceName = serviceName;
            inValue.location = location;
            QueryServiceListResponse retVal = ((VimPortType)(this)).QueryServiceList(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryServiceListResponse> VimPortType.QueryServiceListAsync(QueryServiceListRequest request) {
            return base.Channel.QueryServiceListAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryServiceListResponse> QueryServiceListAsync(ManagedObjectReference _this, string serviceName, string[] location) {
            QueryServiceListRequest inValue = new QueryServiceListRequest();
            inValue._this = _this;
            inValue.serviceName = serviceName;
            inValue.location = location;
            return ((VimPortType)(this)).QueryServiceListAsync(inValue);
        }
        
        /// <summary>
        /// The message string is forwarded unchanged. Null or empty input is not handled
        /// differently here.
        /// </summary>
        public void UpdateServiceMessage(ManagedObjectReference _this, string message) {
            base.Channel.UpdateServiceMessage(_this, message);
        }
        
        public System.Threading.Tasks.Task UpdateServiceMessageAsync(ManagedObjectReference _this, string message) {
            return base.Channel.UpdateServiceMessageAsync(_this, message);
        }
    }
}

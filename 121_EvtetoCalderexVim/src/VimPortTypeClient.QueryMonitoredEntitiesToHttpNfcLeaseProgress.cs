namespace Evteto.Calderex.Vim {
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Operations with a wrapped request and response message come in pairs. This explicit
        /// interface member works with the message types, and the Advanced browsable state hides it
        /// from editor completion lists. The public overload below takes plain arguments instead.
        /// Every call goes straight to the ClientBase channel. Once that channel has faulted, WCF
        /// refuses further calls on this client instance, so a new client has to be created.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryMonitoredEntitiesResponse VimPortType.QueryMonitoredEntities(QueryMonitoredEntitiesRequest request) {
            return base.Channel.QueryMonitoredEntities(request);
        }
        
        public ManagedObjectReference[] QueryMonitoredEntities(ManagedObjectReference _this, string providerId) {
            // A new request object is built on every call, so concurrent calls on one client never
            // share request state. Neither _this nor providerId is checked here, and null values
            // go into the message as they are.
            QueryMonitoredEntitiesRequest inValue = new QueryMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            // The cast to VimPortType is what reaches the explicit implementation above, because
            // an explicit interface member is only visible through the interface type. Without the
            // cast, no member here takes a request object and the call would not compile. The
            // response is dereferenced without a null check, and only its returnval is handed
            // back.
            return ((VimPortType)(this)).QueryMonitoredEntities(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryMonitoredEntitiesResponse> VimPortType.QueryMonitoredEntitiesAsync(QueryMonitoredEntitiesRequest request) {
            return base.Channel.QueryMonitoredEntitiesAsync(request);
        }
        
        /// <summary>
        /// Unlike the synchronous overload, this returns the whole response wrapper rather than
        /// returnval. After awaiting, callers read returnval themselves. Changing the return type
        /// to the unwrapped array would break every existing awaiter.
        /// </summary>
        public System.Threading.Tasks.Task<QueryMonitoredEntitiesResponse> QueryMonitoredEntitiesAsync(ManagedObjectReference _this, string providerId) {
            QueryMonitoredEntitiesRequest inValue = new QueryMonitoredEntitiesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((VimPortType)(this)).QueryMonitoredEntitiesAsync(inValue);
        }
        
        /// <summary>
        /// This operation has no message wrapper. The arguments go to the channel as separate
        /// parameters, and the bool comes back directly with no unwrapping step.
        /// </summary>
        public bool HasMonitoredEntity(ManagedObjectReference _this, string providerId, ManagedObjectReference entity) {
            return base.Channel.HasMonitoredEntity(_this, providerId, entity);
        }
        
        public System.Threading.Tasks.Task<bool> HasMonitoredEntityAsync(ManagedObjectReference _this, string providerId, ManagedObjectReference entity) {
            return base.Channel.HasMonitoredEntityAsync(_this, providerId, entity);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryUnmonitoredHostsResponse VimPortType.QueryUnmonitoredHosts(QueryUnmonitoredHostsRequest request) {
            return base.Channel.QueryUnmonitoredHosts(request);
        }
        
        public ManagedObjectReference[] QueryUnmonitoredHosts(ManagedObjectReference _this, string providerId, ManagedObjectReference cluster) {
            QueryUnmonitoredHostsRequest inValue = new QueryUnmonitoredHostsRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.cluster = cluster;
            return ((VimPortType)(this)).QueryUnmonitoredHosts(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryUnmonitoredHostsResponse> VimPortType.QueryUnmonitoredHostsAsync(QueryUnmonitoredHostsRequest request) {
            return base.Channel.QueryUnmonitoredHostsAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryUnmonitoredHostsResponse> QueryUnmonitoredHostsAsync(ManagedObjectReference _this, string providerId, ManagedObjectReference cluster) {
            QueryUnmonitoredHostsRequest inValue = new QueryUnmonitoredHostsRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.cluster = cluster;
            return ((VimPortType)(this)).QueryUnmonitoredHostsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostHealthUpdatesResponse VimPortType.PostHealthUpdates(PostHealthUpdatesRequest request) {
            return base.Channel.PostHealthUpdates(request);
        }
        
        /// <summary>
        /// The response object is discarded, so this overload reports nothing back to the caller.
        /// Any failure can reach the caller only as an exception thrown by the channel call.
        /// </summary>
        public void PostHealthUpdates(ManagedObjectReference _this, string providerId, HealthUpdate[] updates) {
            PostHealthUpdatesRequest inValue = new PostHealthUpdatesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.updates = updates;
            ((VimPortType)(this)).PostHealthUpdates(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostHealthUpdatesResponse> VimPortType.PostHealthUpdatesAsync(PostHealthUpdatesRequest request) {
            return base.Channel.PostHealthUpdatesAsync(request);
        }
        
        /// <summary>
        /// Here the caller gets the response wrapper, although the synchronous overload drops it.
        /// Awaiting the task is still required for a failure to surface.
        /// </summary>
        public System.Threading.Tasks.Task<PostHealthUpdatesResponse> PostHealthUpdatesAsync(ManagedObjectReference _this, string providerId, HealthUpdate[] updates) {
            PostHealthUpdatesRequest inValue = new PostHealthUpdatesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.updates = updates;
            return ((VimPortType)(this)).PostHealthUpdatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryHealthUpdatesResponse VimPortType.QueryHealthUpdates(QueryHealthUpdatesRequest request) {
            return base.Channel.QueryHealthUpdates(request);
        }
        
        /// <summary>
        /// As with the other wrapped queries, a null returnval reaches the caller unchanged, so
        /// callers must handle null as well as an empty array.
        /// </summary>
        public HealthUpdate[] QueryHealthUpdates(ManagedObjectReference _this, string providerId) {
            QueryHealthUpdatesRequest inValue = new QueryHealthUpdatesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((VimPortType)(this)).QueryHealthUpdates(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryHealthUpdatesResponse> VimPortType.QueryHealthUpdatesAsync(QueryHealthUpdatesRequest request) {
            return base.Channel.QueryHealthUpdatesAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryHealthUpdatesResponse> QueryHealthUpdatesAsync(ManagedObjectReference _this, string providerId) {
            QueryHealthUpdatesRequest inValue = new QueryHealthUpdatesRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((VimPortType)(this)).QueryHealthUpdatesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddFilterResponse VimPortType.AddFilter(AddFilterRequest request) {
            return base.Channel.AddFilter(request);
        }
        
        /// <summary>
        /// filterName and infoIds are forwarded without checks. An empty or null infoIds array goes
        /// into the request as given. The string result is taken from returnval without a null
        /// check on the response.
        /// </summary>
        public string AddFilter(ManagedObjectReference _this, string providerId, string filterName, string[] infoIds) {
            AddFilterRequest inValue = new AddFilterRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.filterName = filterName;
            inValue.infoIds = infoIds;
            return ((VimPortType)(this)).AddFilter(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddFilterResponse> VimPortType.AddFilterAsync(AddFilterRequest request) {
            return base.Channel.AddFilterAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddFilterResponse> AddFilterAsync(ManagedObjectReference _this, string providerId, string filterName, string[] infoIds) {
            AddFilterRequest inValue = new AddFilterRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            inValue.filterName = filterName;
            inValue.infoIds = infoIds;
            return ((VimPortType)(this)).AddFilterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFilterListResponse VimPortType.QueryFilterList(QueryFilterListRequest request) {
            return base.Channel.QueryFilterList(request);
        }
        
        /// <summary>
        /// The returned filter list is whatever returnval holds. Nothing here removes duplicates,
        /// sorts the entries or turns null into an empty array.
        /// </summary>
        public string[] QueryFilterList(ManagedObjectReference _this, string providerId) {
            QueryFilterListRequest inValue = new QueryFilterListRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((VimPortType)(this)).QueryFilterList(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryFilterListResponse> VimPortType.QueryFilterListAsync(QueryFilterListRequest request) {
            return base.Channel.QueryFilterListAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryFilterListResponse> QueryFilterListAsync(ManagedObjectReference _this, string providerId) {
            QueryFilterListRequest inValue = new QueryFilterListRequest();
            inValue._this = _this;
            inValue.providerId = providerId;
            return ((VimPortType)(this)).QueryFilterListAsync(inValue);
        }
        
        /// <summary>
        /// This operation has no message wrapper, so filterId and the result pass directly through
        /// the channel.
        /// </summary>
        public string QueryFilterName(ManagedObjectReference _this, string filterId) {
            return base.Channel.QueryFilterName(_this, filterId);
        }
        
        public System.Threading.Tasks.Task<string> QueryFilterNameAsync(ManagedObjectReference _this, string filterId) {
            return base.Channel.QueryFilterNameAsync(_this, filterId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFilterInfoIdsResponse VimPortType.QueryFilterInfoIds(QueryFilterInfoIdsRequest request) {
            return base.Channel.QueryFilterInfoIds(request);
        }
        
        public string[] QueryFilterInfoIds(ManagedObjectReference _this, string filterId) {
            QueryFilterInfoIdsRequest inValue = new QueryFilterInfoIdsRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            return ((VimPortType)(this)).QueryFilterInfoIds(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryFilterInfoIdsResponse> VimPortType.QueryFilterInfoIdsAsync(QueryFilterInfoIdsRequest request) {
            return base.Channel.QueryFilterInfoIdsAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryFilterInfoIdsResponse> QueryFilterInfoIdsAsync(ManagedObjectReference _this, string filterId) {
            QueryFilterInfoIdsRequest inValue = new QueryFilterInfoIdsRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            return ((VimPortType)(this)).QueryFilterInfoIdsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFilterEntitiesResponse VimPortType.QueryFilterEntities(QueryFilterEntitiesRequest request) {
            return base.Channel.QueryFilterEntities(request);
        }
        
        public ManagedObjectReference[] QueryFilterEntities(ManagedObjectReference _this, string filterId) {
            QueryFilterEntitiesRequest inValue = new QueryFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            return ((VimPortType)(this)).QueryFilterEntities(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryFilterEntitiesResponse> VimPortType.QueryFilterEntitiesAsync(QueryFilterEntitiesRequest request) {
            return base.Channel.QueryFilterEntitiesAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryFilterEntitiesResponse> QueryFilterEntitiesAsync(ManagedObjectReference _this, string filterId) {
            QueryFilterEntitiesRequest inValue = new QueryFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            return ((VimPortType)(this)).QueryFilterEntitiesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddFilterEntitiesResponse VimPortType.AddFilterEntities(AddFilterEntitiesRequest request) {
            return base.Channel.AddFilterEntities(request);
        }
        
        /// <summary>
        /// entities is forwarded as-is. This method neither removes duplicates nor rejects an empty
        /// or null array.
        /// </summary>
        public void AddFilterEntities(ManagedObjectReference _this, string filterId, ManagedObjectReference[] entities) {
            AddFilterEntitiesRequest inValue = new AddFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.entities = entities;
            ((VimPortType)(this)).AddFilterEntities(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddFilterEntitiesResponse> VimPortType.AddFilterEntitiesAsync(AddFilterEntitiesRequest request) {
            return base.Channel.AddFilterEntitiesAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddFilterEntitiesResponse> AddFilterEntitiesAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference[] entities) {
            AddFilterEntitiesRequest inValue = new AddFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.entities = entities;
            return ((VimPortType)(this)).AddFilterEntitiesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveFilterEntitiesResponse VimPortType.RemoveFilterEntities(RemoveFilterEntitiesRequest request) {
            return base.Channel.RemoveFilterEntities(request);
        }
        
        /// <summary>
        /// Like the add overload, this forwards entities unchanged. An entity that was never added
        /// is not filtered out here.
        /// </summary>
        public void RemoveFilterEntities(ManagedObjectReference _this, string filterId, ManagedObjectReference[] entities) {
            RemoveFilterEntitiesRequest inValue = new RemoveFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.entities = entities;
            ((VimPortType)(this)).RemoveFilterEntities(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveFilterEntitiesResponse> VimPortType.RemoveFilterEntitiesAsync(RemoveFilterEntitiesRequest request) {
            return base.Channel.RemoveFilterEntitiesAsync(request);
        }
        
        public System.Threading.Tasks.Task<RemoveFilterEntitiesResponse> RemoveFilterEntitiesAsync(ManagedObjectReference _this, string filterId, ManagedObjectReference[] entities) {
            RemoveFilterEntitiesRequest inValue = new RemoveFilterEntitiesRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.entities = entities;
            return ((VimPortType)(this)).RemoveFilterEntitiesAsync(inValue);
        }
        
        /// <summary>
        /// The arguments go straight to the channel. Nothing here checks whether filterId names an
        /// existing filter.
        /// </summary>
        public void RemoveFilter(ManagedObjectReference _this, string filterId) {
            base.Channel.RemoveFilter(_this, filterId);
        }
        
        public System.Threading.Tasks.Task RemoveFilterAsync(ManagedObjectReference _this, string filterId) {
            return base.Channel.RemoveFilterAsync(_this, filterId);
        }
        
        /// <summary>
        /// maxCount is forwarded without a range check, so zero or negative values reach the
        /// channel unchanged.
        /// </summary>
        public void SetCollectorPageSize(ManagedObjectReference _this, int maxCount) {
            base.Channel.SetCollectorPageSize(_this, maxCount);
        }
        
        public System.Threading.Tasks.Task SetCollectorPageSizeAsync(ManagedObjectReference _this, int maxCount) {
            return base.Channel.SetCollectorPageSizeAsync(_this, maxCount);
        }
        
        public void RewindCollector(ManagedObjectReference _this) {
            base.Channel.RewindCollector(_this);
        }
        
        public System.Threading.Tasks.Task RewindCollectorAsync(ManagedObjectReference _this) {
            return base.Channel.RewindCollectorAsync(_this);
        }
        
        /// <summary>
        /// This call and the rewind and destroy calls below take only _this and pass it through
        /// unchanged.
        /// </summary>
        public void ResetCollector(ManagedObjectReference _this) {
            base.Channel.ResetCollector(_this);
        }
        
        public System.Threading.Tasks.Task ResetCollectorAsync(ManagedObjectReference _this) {
            return base.Channel.ResetCollectorAsync(_this);
        }
        
        public void DestroyCollector(ManagedObjectReference _this) {
            base.Channel.DestroyCollector(_this);
        }
        
        public System.Threading.Tasks.Task DestroyCollectorAsync(ManagedObjectReference _this) {
            return base.Channel.DestroyCollectorAsync(_this);
        }
        
        public HostTpmAttestationReport QueryTpmAttestationReport(ManagedObjectReference _this) {
            return base.Channel.QueryTpmAttestationReport(_this);
        }
        
        public System.Threading.Tasks.Task<HostTpmAttestationReport> QueryTpmAttestationReportAsync(ManagedObjectReference _this) {
            return base.Channel.QueryTpmAttestationReportAsync(_this);
        }
        
        public HostConnectInfo QueryHostConnectionInfo(ManagedObjectReference _this) {
            return base.Channel.QueryHostConnectionInfo(_this);
        }
        
        public System.Threading.Tasks.Task<HostConnectInfo> QueryHostConnectionInfoAsync(ManagedObjectReference _this) {
            return base.Channel.QueryHostConnectionInfoAsync(_this);
        }
        
        public void UpdateSystemResources(ManagedObjectReference _this, HostSystemResourceInfo resourceInfo) {
            base.Channel.UpdateSystemResources(_this, resourceInfo);
        }
        
        public System.Threading.Tasks.Task UpdateSystemResourcesAsync(ManagedObjectReference _this, HostSystemResourceInfo resourceInfo) {
            return base.Channel.UpdateSystemResourcesAsync(_this, resourceInfo);
        }
        
        public void UpdateSystemSwapConfiguration(ManagedObjectReference _this, HostSystemSwapConfiguration sysSwapConfig) {
            base.Channel.UpdateSystemSwapConfiguration(_this, sysSwapConfig);
        }
        
        public System.Threading.Tasks.Task UpdateSystemSwapConfigurationAsync(ManagedObjectReference _this, HostSystemSwapConfiguration sysSwapConfig) {
            return base.Channel.UpdateSystemSwapConfigurationAsync(_this, sysSwapConfig);
        }
        
        /// <summary>
        /// Only a ManagedObjectReference comes back, not any result of the reconnect. Anything
        /// further has to be fetched through that reference. The same holds for every other method
        /// here whose name ends in _Task.
        /// </summary>
        public ManagedObjectReference ReconnectHost_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec, HostSystemReconnectSpec reconnectSpec) {
            return base.Channel.ReconnectHost_Task(_this, cnxSpec, reconnectSpec);
        }
        
        /// <summary>
        /// Awaiting this yields the reference and nothing more. Completion of the task says nothing
        /// about the outcome of the referenced operation.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> ReconnectHost_TaskAsync(ManagedObjectReference _this, HostConnectSpec cnxSpec, HostSystemReconnectSpec reconnectSpec) {
            return base.Channel.ReconnectHost_TaskAsync(_this, cnxSpec, reconnectSpec);
        }
        
        public ManagedObjectReference DisconnectHost_Task(ManagedObjectReference _this) {
            return base.Channel.DisconnectHost_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DisconnectHost_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.DisconnectHost_TaskAsync(_this);
        }
        
        /// <summary>
        /// timeout and evacuatePoweredOffVms pass through unchanged, with no unit conversion or
        /// range check. A null maintenanceSpec is not rejected here.
        /// </summary>
        public ManagedObjectReference EnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, HostMaintenanceSpec maintenanceSpec) {
            return base.Channel.EnterMaintenanceMode_Task(_this, timeout, evacuatePoweredOffVms, maintenanceSpec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> EnterMaintenanceMode_TaskAsync(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, HostMaintenanceSpec maintenanceSpec) {
            return base.Channel.EnterMaintenanceMode_TaskAsync(_this, timeout, evacuatePoweredOffVms, maintenanceSpec);
        }
        
        /// <summary>
        /// timeout is forwarded as given, and no default is substituted for zero or negative
        /// values.
        /// </summary>
        public ManagedObjectReference ExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout) {
            return base.Channel.ExitMaintenanceMode_Task(_this, timeout);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ExitMaintenanceMode_TaskAsync(ManagedObjectReference _this, int timeout) {
            return base.Channel.ExitMaintenanceMode_TaskAsync(_this, timeout);
        }
        
        public ManagedObjectReference RebootHost_Task(ManagedObjectReference _this, bool force) {
            return base.Channel.RebootHost_Task(_this, force);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> RebootHost_TaskAsync(ManagedObjectReference _this, bool force) {
            return base.Channel.RebootHost_TaskAsync(_this, force);
        }
        
        public ManagedObjectReference ShutdownHost_Task(ManagedObjectReference _this, bool force) {
            return base.Channel.ShutdownHost_Task(_this, force);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ShutdownHost_TaskAsync(ManagedObjectReference _this, bool force) {
            return base.Channel.ShutdownHost_TaskAsync(_this, force);
        }
        
        /// <summary>
        /// timeoutSec is forwarded unchanged, and the sign of the value is not checked here.
        /// </summary>
        public ManagedObjectReference PowerDownHostToStandBy_Task(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms) {
            return base.Channel.PowerDownHostToStandBy_Task(_this, timeoutSec, evacuatePoweredOffVms);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> PowerDownHostToStandBy_TaskAsync(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms) {
            return base.Channel.PowerDownHostToStandBy_TaskAsync(_this, timeoutSec, evacuatePoweredOffVms);
        }
        
        public ManagedObjectReference PowerUpHostFromStandBy_Task(ManagedObjectReference _this, int timeoutSec) {
            return base.Channel.PowerUpHostFromStandBy_Task(_this, timeoutSec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> PowerUpHostFromStandBy_TaskAsync(ManagedObjectReference _this, int timeoutSec) {
            return base.Channel.PowerUpHostFromStandBy_TaskAsync(_this, timeoutSec);
        }
        
        /// <summary>
        /// memorySize is a long, while videoRamSize and numVcpus are ints. Any conversion between
        /// them is left to the caller, and none of the three values is validated before the call.
        /// </summary>
        public long QueryMemoryOverhead(ManagedObjectReference _this, long memorySize, int videoRamSize, int numVcpus) {
            return base.Channel.QueryMemoryOverhead(_this, memorySize, videoRamSize, numVcpus);
        }
        
        public System.Threading.Tasks.Task<long> QueryMemoryOverheadAsync(ManagedObjectReference _this, long memorySize, int videoRamSize, int numVcpus) {
            return base.Channel.QueryMemoryOverheadAsync(_this, memorySize, videoRamSize, numVcpus);
        }
        
        /// <summary>
        /// vmConfigInfo is sent as given. A null value is not caught here, and the long result
        /// comes back without any adjustment.
        /// </summary>
        public long QueryMemoryOverheadEx(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo) {
            return base.Channel.QueryMemoryOverheadEx(_this, vmConfigInfo);
        }
        
        public System.Threading.Tasks.Task<long> QueryMemoryOverheadExAsync(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo) {
            return base.Channel.QueryMemoryOverheadExAsync(_this, vmConfigInfo);
        }
        
        public ManagedObjectReference ReconfigureHostForDAS_Task(ManagedObjectReference _this) {
            return base.Channel.ReconfigureHostForDAS_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ReconfigureHostForDAS_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.ReconfigureHostForDAS_TaskAsync(_this);
        }
        
        public void UpdateFlags(ManagedObjectReference _this, HostFlagInfo flagInfo) {
            base.Channel.UpdateFlags(_this, flagInfo);
        }
        
        public System.Threading.Tasks.Task UpdateFlagsAsync(ManagedObjectReference _this, HostFlagInfo flagInfo) {
            return base.Channel.UpdateFlagsAsync(_this, flagInfo);
        }
        
        public void EnterLockdownMode(ManagedObjectReference _this) {
            base.Channel.EnterLockdownMode(_this);
        }
        
        public System.Threading.Tasks.Task EnterLockdownModeAsync(ManagedObjectReference _this) {
            return base.Channel.EnterLockdownModeAsync(_this);
        }
        
        public void ExitLockdownMode(ManagedObjectReference _this) {
            base.Channel.ExitLockdownMode(_this);
        }
        
        public System.Threading.Tasks.Task ExitLockdownModeAsync(ManagedObjectReference _this) {
            return base.Channel.ExitLockdownModeAsync(_this);
        }
        
        /// <summary>
        /// The returned ticket is handed to the caller exactly as received. Nothing in this client
        /// caches or reuses it.
        /// </summary>
        public HostServiceTicket AcquireCimServicesTicket(ManagedObjectReference _this) {
            return base.Channel.AcquireCimServicesTicket(_this);
        }
        
        public System.Threading.Tasks.Task<HostServiceTicket> AcquireCimServicesTicketAsync(ManagedObjectReference _this) {
            return base.Channel.AcquireCimServicesTicketAsync(_this);
        }
        
        public void UpdateIpmi(ManagedObjectReference _this, HostIpmiInfo ipmiInfo) {
            base.Channel.UpdateIpmi(_this, ipmiInfo);
        }
        
        public System.Threading.Tasks.Task UpdateIpmiAsync(ManagedObjectReference _this, HostIpmiInfo ipmiInfo) {
            return base.Channel.UpdateIpmiAsync(_this, ipmiInfo);
        }
        
        public long RetrieveHardwareUptime(ManagedObjectReference _this) {
            return base.Channel.RetrieveHardwareUptime(_this);
        }
        
        public System.Threading.Tasks.Task<long> RetrieveHardwareUptimeAsync(ManagedObjectReference _this) {
            return base.Channel.RetrieveHardwareUptimeAsync(_this);
        }
        
        public void PrepareCrypto(ManagedObjectReference _this) {
            base.Channel.PrepareCrypto(_this);
        }
        
        public System.Threading.Tasks.Task PrepareCryptoAsync(ManagedObjectReference _this) {
            return base.Channel.PrepareCryptoAsync(_this);
        }
        
        /// <summary>
        /// keyPlain goes into the channel call untouched. This method neither inspects nor clears
        /// it, so its lifetime stays with the caller.
        /// </summary>
        public void EnableCrypto(ManagedObjectReference _this, CryptoKeyPlain keyPlain) {
            base.Channel.EnableCrypto(_this, keyPlain);
        }
        
        public System.Threading.Tasks.Task EnableCryptoAsync(ManagedObjectReference _this, CryptoKeyPlain keyPlain) {
            return base.Channel.EnableCryptoAsync(_this, keyPlain);
        }
        
        /// <summary>
        /// keyId is forwarded unchanged. No check here confirms that the key exists before the
        /// call.
        /// </summary>
        public void ConfigureCryptoKey(ManagedObjectReference _this, CryptoKeyId keyId) {
            base.Channel.ConfigureCryptoKey(_this, keyId);
        }
        
        public System.Threading.Tasks.Task ConfigureCryptoKeyAsync(ManagedObjectReference _this, CryptoKeyId keyId) {
            return base.Channel.ConfigureCryptoKeyAsync(_this, keyId);
        }
        
        public string QueryProductLockerLocation(ManagedObjectReference _this) {
            return base.Channel.QueryProductLockerLocation(_this);
        }
        
        public System.Threading.Tasks.Task<string> QueryProductLockerLocationAsync(ManagedObjectReference _this) {
            return base.Channel.QueryProductLockerLocationAsync(_this);
        }
        
        /// <summary>
        /// path is forwarded without any normalization or check, and only a reference comes back.
        /// </summary>
        public ManagedObjectReference UpdateProductLockerLocation_Task(ManagedObjectReference _this, string path) {
            return base.Channel.UpdateProductLockerLocation_Task(_this, path);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> UpdateProductLockerLocation_TaskAsync(ManagedObjectReference _this, string path) {
            return base.Channel.UpdateProductLockerLocation_TaskAsync(_this, path);
        }
        
        /// <summary>
        /// The long result is returned as received, with no unit conversion applied here.
        /// </summary>
        public long RetrieveFreeEpcMemory(ManagedObjectReference _this) {
            return base.Channel.RetrieveFreeEpcMemory(_this);
        }
        
        public System.Threading.Tasks.Task<long> RetrieveFreeEpcMemoryAsync(ManagedObjectReference _this) {
            return base.Channel.RetrieveFreeEpcMemoryAsync(_this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeaseGetManifestResponse VimPortType.HttpNfcLeaseGetManifest(HttpNfcLeaseGetManifestRequest request) {
            return base.Channel.HttpNfcLeaseGetManifest(request);
        }
        
        /// <summary>
        /// Only _this goes into the request. A null returnval is passed on to the caller as null
        /// and is not turned into an empty array.
        /// </summary>
        public HttpNfcLeaseManifestEntry[] HttpNfcLeaseGetManifest(ManagedObjectReference _this) {
            HttpNfcLeaseGetManifestRequest inValue = new HttpNfcLeaseGetManifestRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).HttpNfcLeaseGetManifest(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HttpNfcLeaseGetManifestResponse> VimPortType.HttpNfcLeaseGetManifestAsync(HttpNfcLeaseGetManifestRequest request) {
            return base.Channel.HttpNfcLeaseGetManifestAsync(request);
        }
        
        public System.Threading.Tasks.Task<HttpNfcLeaseGetManifestResponse> HttpNfcLeaseGetManifestAsync(ManagedObjectReference _this) {
            HttpNfcLeaseGetManifestRequest inValue = new HttpNfcLeaseGetManifestRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).HttpNfcLeaseGetManifestAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeaseSetManifestChecksumTypeResponse VimPortType.HttpNfcLeaseSetManifestChecksumType(HttpNfcLeaseSetManifestChecksumTypeRequest request) {
            return base.Channel.HttpNfcLeaseSetManifestChecksumType(request);
        }
        
        /// <summary>
        /// deviceUrlsToChecksumTypes is forwarded as given. Duplicate keys are not merged, and a
        /// null array is not rejected here.
        /// </summary>
        public void HttpNfcLeaseSetManifestChecksumType(ManagedObjectReference _this, KeyValue[] deviceUrlsToChecksumTypes) {
            HttpNfcLeaseSetManifestChecksumTypeRequest inValue = new HttpNfcLeaseSetManifestChecksumTypeRequest();
            inValue._this = _this;
            inValue.deviceUrlsToChecksumTypes = deviceUrlsToChecksumTypes;
            ((VimPortType)(this)).HttpNfcLeaseSetManifestChecksumType(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<HttpNfcLeaseSetManifestChecksumTypeResponse> VimPortType.HttpNfcLeaseSetManifestChecksumTypeAsync(HttpNfcLeaseSetManifestChecksumTypeRequest request) {
            return base.Channel.HttpNfcLeaseSetManifestChecksumTypeAsync(request);
        }
        
        /// <summary>
        /// As with the other wrapped async overloads, the caller gets the response wrapper even
        /// though it carries no return value here.
        /// </summary>
        public System.Threading.Tasks.Task<HttpNfcLeaseSetManifestChecksumTypeResponse> HttpNfcLeaseSetManifestChecksumTypeAsync(ManagedObjectReference _this, KeyValue[] deviceUrlsToChecksumTypes) {
            HttpNfcLeaseSetManifestChecksumTypeRequest inValue = new HttpNfcLeaseSetManifestChecksumTypeRequest();
            inValue._this = _this;
            inValue.deviceUrlsToChecksumTypes = deviceUrlsToChecksumTypes;
            return ((VimPortType)(this)).HttpNfcLeaseSetManifestChecksumTypeAsync(inValue);
        }
        
        public void HttpNfcLeaseComplete(ManagedObjectReference _this) {
            base.Channel.HttpNfcLeaseComplete(_this);
        }
        
        public System.Threading.Tasks.Task HttpNfcLeaseCompleteAsync(ManagedObjectReference _this) {
            return base.Channel.HttpNfcLeaseCompleteAsync(_this);
        }
        
        /// <summary>
        /// fault is forwarded as given, and a null fault is not replaced or rejected by this
        /// method.
        /// </summary>
        public void HttpNfcLeaseAbort(ManagedObjectReference _this, LocalizedMethodFault fault) {
            base.Channel.HttpNfcLeaseAbort(_this, fault);
        }
        
        public System.Threading.Tasks.Task HttpNfcLeaseAbortAsync(ManagedObjectReference _this, LocalizedMethodFault fault) {
            return base.Channel.HttpNfcLeaseAbortAsync(_this, fault);
        }
        
        /// <summary>
        /// percent is forwarded with no clamping, so this code does not restrict it to any range.
        /// </summary>
        public void HttpNfcLeaseProgress(ManagedObjectReference _this, int percent) {
            base.Channel.HttpNfcLeaseProgress(_this, percent);
        }
        
        public System.Threading.Tasks.Task HttpNfcLeaseProgressAsync(ManagedObjectReference _this, int percent) {
            return base.Channel.HttpNfcLeaseProgressAsync(_this, percent);
        }
    }
}

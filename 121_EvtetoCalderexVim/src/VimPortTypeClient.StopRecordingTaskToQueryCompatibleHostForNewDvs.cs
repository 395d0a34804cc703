namespace Evteto.Calderex.Vim {
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Every member of this client hands its call to base.Channel, the proxy that ClientBase
        /// builds for VimPortType. Nothing here validates arguments, retries or catches, so null
        /// references, out-of-range keys and service faults reach the caller exactly as the channel
        /// reports them. If a failure leaves the underlying channel faulted, later calls through
        /// this same client instance fail too, so a new client is needed after such an error. In
        /// this file, every operation that carries an array in its parameters or its result goes
        /// through a request/response message pair, and the rest pass their arguments straight
        /// through.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> StartRecording_TaskAsync(ManagedObjectReference _this, string name, string description) {
            return base.Channel.StartRecording_TaskAsync(_this, name, description);
        }
        
        /// <summary>
        /// This returns as soon as the service replies. The reference from that reply is all the
        /// method yields, and any follow-up on that reference is left to the caller.
        /// </summary>
        public ManagedObjectReference StopRecording_Task(ManagedObjectReference _this) {
            return base.Channel.StopRecording_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> StopRecording_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.StopRecording_TaskAsync(_this);
        }
        
        public ManagedObjectReference StartReplaying_Task(ManagedObjectReference _this, ManagedObjectReference replaySnapshot) {
            return base.Channel.StartReplaying_Task(_this, replaySnapshot);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> StartReplaying_TaskAsync(ManagedObjectReference _this, ManagedObjectReference replaySnapshot) {
            return base.Channel.StartReplaying_TaskAsync(_this, replaySnapshot);
        }
        
        public ManagedObjectReference StopReplaying_Task(ManagedObjectReference _this) {
            return base.Channel.StopReplaying_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> StopReplaying_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.StopReplaying_TaskAsync(_this);
        }
        
        /// <summary>
        /// Advanced hides this wrapped overload from editor completion. Because it is an explicit
        /// interface implementation, it can only be reached through a VimPortType reference, which
        /// is why the public overloads below cast this before calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PromoteDisks_TaskResponse VimPortType.PromoteDisks_Task(PromoteDisks_TaskRequest request) {
            return base.Channel.PromoteDisks_Task(request);
        }
        
        /// <summary>
        /// Builds a fresh request on every call, so concurrent calls never share one. The cast to
        /// VimPortType is required. Without it, PromoteDisks_Task(inValue) would resolve against
        /// this class's public overloads, none of which accepts a request object, and would not
        /// compile.
        /// </summary>
        public ManagedObjectReference PromoteDisks_Task(ManagedObjectReference _this, bool unlink, VirtualDisk[] disks) {
            PromoteDisks_TaskRequest inValue = new PromoteDisks_TaskRequest();
            inValue._this = _this;
            inValue.unlink = unlink;
            inValue.disks = disks;
            PromoteDisks_TaskResponse retVal = ((VimPortType)(this)).PromoteDisks_Task(inValue);
            // returnval is passed back unchecked, so a reply without a value yields null here
            // rather than an exception.
            return retVal.returnval;
        }
        
        /// <summary>
        /// This is hidden in the same way as the synchronous wrapped form. The Task carries the
        /// whole response message, not just its value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PromoteDisks_TaskResponse> VimPortType.PromoteDisks_TaskAsync(PromoteDisks_TaskRequest request) {
            return base.Channel.PromoteDisks_TaskAsync(request);
        }
        
        /// <summary>
        /// Unlike the synchronous overload, this returns the response wrapper rather than
        /// returnval. After awaiting, read returnval to get the reference.
        /// </summary>
        public System.Threading.Tasks.Task<PromoteDisks_TaskResponse> PromoteDisks_TaskAsync(ManagedObjectReference _this, bool unlink, VirtualDisk[] disks) {
            PromoteDisks_TaskRequest inValue = new PromoteDisks_TaskRequest();
            inValue._this = _this;
            inValue.unlink = unlink;
            inValue.disks = disks;
            // The Task is returned without being awaited, so no continuation runs inside this
            // client and any fault stays inside the Task.
            return ((VimPortType)(this)).PromoteDisks_TaskAsync(inValue);
        }
        
        public ManagedObjectReference CreateScreenshot_Task(ManagedObjectReference _this) {
            return base.Channel.CreateScreenshot_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateScreenshot_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.CreateScreenshot_TaskAsync(_this);
        }
        
        /// <summary>
        /// The int from the reply is returned unchanged. This client attaches no meaning to it.
        /// </summary>
        public int PutUsbScanCodes(ManagedObjectReference _this, UsbScanCodeSpec spec) {
            return base.Channel.PutUsbScanCodes(_this, spec);
        }
        
        public System.Threading.Tasks.Task<int> PutUsbScanCodesAsync(ManagedObjectReference _this, UsbScanCodeSpec spec) {
            return base.Channel.PutUsbScanCodesAsync(_this, spec);
        }
        
        /// <summary>
        /// deviceKey, startOffset and changeId go to the service unchecked. A negative offset or a
        /// null changeId is not rejected here.
        /// </summary>
        public DiskChangeInfo QueryChangedDiskAreas(ManagedObjectReference _this, ManagedObjectReference snapshot, int deviceKey, long startOffset, string changeId) {
            return base.Channel.QueryChangedDiskAreas(_this, snapshot, deviceKey, startOffset, changeId);
        }
        
        public System.Threading.Tasks.Task<DiskChangeInfo> QueryChangedDiskAreasAsync(ManagedObjectReference _this, ManagedObjectReference snapshot, int deviceKey, long startOffset, string changeId) {
            return base.Channel.QueryChangedDiskAreasAsync(_this, snapshot, deviceKey, startOffset, changeId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryUnownedFilesResponse VimPortType.QueryUnownedFiles(QueryUnownedFilesRequest request) {
            return base.Channel.QueryUnownedFiles(request);
        }
        
        /// <summary>
        /// Uses the same packing as PromoteDisks_Task: one request per call, reached through the
        /// interface cast. A null returnval is passed on as null.
        /// </summary>
        public string[] QueryUnownedFiles(ManagedObjectReference _this) {
            QueryUnownedFilesRequest inValue = new QueryUnownedFilesRequest();
            inValue._this = _this;
            QueryUnownedFilesResponse retVal = ((VimPortType)(this)).QueryUnownedFiles(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryUnownedFilesResponse> VimPortType.QueryUnownedFilesAsync(QueryUnownedFilesRequest request) {
            return base.Channel.QueryUnownedFilesAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper. Read returnval after awaiting to get the string array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryUnownedFilesResponse> QueryUnownedFilesAsync(ManagedObjectReference _this) {
            QueryUnownedFilesRequest inValue = new QueryUnownedFilesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryUnownedFilesAsync(inValue);
        }
        
        public ManagedObjectReference reloadVirtualMachineFromPath_Task(ManagedObjectReference _this, string configurationPath) {
            return base.Channel.reloadVirtualMachineFromPath_Task(_this, configurationPath);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> reloadVirtualMachineFromPath_TaskAsync(ManagedObjectReference _this, string configurationPath) {
            return base.Channel.reloadVirtualMachineFromPath_TaskAsync(_this, configurationPath);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFaultToleranceCompatibilityResponse VimPortType.QueryFaultToleranceCompatibility(QueryFaultToleranceCompatibilityRequest request) {
            return base.Channel.QueryFaultToleranceCompatibility(request);
        }
        
        /// <summary>
        /// The array comes back exactly as deserialized. An empty array and a null are not told
        /// apart or normalised here.
        /// </summary>
        public LocalizedMethodFault[] QueryFaultToleranceCompatibility(ManagedObjectReference _this) {
            QueryFaultToleranceCompatibilityRequest inValue = new QueryFaultToleranceCompatibilityRequest();
            inValue._this = _this;
            QueryFaultToleranceCompatibilityResponse retVal = ((VimPortType)(this)).QueryFaultToleranceCompatibility(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryFaultToleranceCompatibilityResponse> VimPortType.QueryFaultToleranceCompatibilityAsync(QueryFaultToleranceCompatibilityRequest request) {
            return base.Channel.QueryFaultToleranceCompatibilityAsync(request);
        }
        
        /// <summary>
        /// As with the other wrapped async overloads, the caller reads returnval from the awaited
        /// response.
        /// </summary>
        public System.Threading.Tasks.Task<QueryFaultToleranceCompatibilityResponse> QueryFaultToleranceCompatibilityAsync(ManagedObjectReference _this) {
            QueryFaultToleranceCompatibilityRequest inValue = new QueryFaultToleranceCompatibilityRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryFaultToleranceCompatibilityAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFaultToleranceCompatibilityExResponse VimPortType.QueryFaultToleranceCompatibilityEx(QueryFaultToleranceCompatibilityExRequest request) {
            return base.Channel.QueryFaultToleranceCompatibilityEx(request);
        }
        
        /// <summary>
        /// forLegacyFt is the only input beyond _this. It travels inside the request, so the
        /// synchronous and async overloads must both set it.
        /// </summary>
        public LocalizedMethodFault[] QueryFaultToleranceCompatibilityEx(ManagedObjectReference _this, bool forLegacyFt) {
            QueryFaultToleranceCompatibilityExRequest inValue = new QueryFaultToleranceCompatibilityExRequest();
            inValue._this = _this;
            inValue.forLegacyFt = forLegacyFt;
            QueryFaultToleranceCompatibilityExResponse retVal = ((VimPortType)(this)).QueryFaultToleranceCompatibilityEx(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryFaultToleranceCompatibilityExResponse> VimPortType.QueryFaultToleranceCompatibilityExAsync(QueryFaultToleranceCompatibilityExRequest request) {
            return base.Channel.QueryFaultToleranceCompatibilityExAsync(request);
        }
        
        /// <summary>
        /// Keep these assignments in step with the synchronous overload above. A field left unset
        /// here would go out with its default value.
        /// </summary>
        public System.Threading.Tasks.Task<QueryFaultToleranceCompatibilityExResponse> QueryFaultToleranceCompatibilityExAsync(ManagedObjectReference _this, bool forLegacyFt) {
            QueryFaultToleranceCompatibilityExRequest inValue = new QueryFaultToleranceCompatibilityExRequest();
            inValue._this = _this;
            inValue.forLegacyFt = forLegacyFt;
            return ((VimPortType)(this)).QueryFaultToleranceCompatibilityExAsync(inValue);
        }
        
        /// <summary>
        /// Nothing comes back. Returning without an exception only means the channel call completed
        /// without a fault.
        /// </summary>
        public void TerminateVM(ManagedObjectReference _this) {
            base.Channel.TerminateVM(_this);
        }
        
        public System.Threading.Tasks.Task TerminateVMAsync(ManagedObjectReference _this) {
            return base.Channel.TerminateVMAsync(_this);
        }
        
        public void SendNMI(ManagedObjectReference _this) {
            base.Channel.SendNMI(_this);
        }
        
        public System.Threading.Tasks.Task SendNMIAsync(ManagedObjectReference _this) {
            return base.Channel.SendNMIAsync(_this);
        }
        
        /// <summary>
        /// controllerKey and unitNumber are forwarded as given. No range or pairing check happens
        /// on this side.
        /// </summary>
        public ManagedObjectReference AttachDisk_Task(ManagedObjectReference _this, ID diskId, ManagedObjectReference datastore, int controllerKey, int unitNumber) {
            return base.Channel.AttachDisk_Task(_this, diskId, datastore, controllerKey, unitNumber);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> AttachDisk_TaskAsync(ManagedObjectReference _this, ID diskId, ManagedObjectReference datastore, int controllerKey, int unitNumber) {
            return base.Channel.AttachDisk_TaskAsync(_this, diskId, datastore, controllerKey, unitNumber);
        }
        
        public ManagedObjectReference DetachDisk_Task(ManagedObjectReference _this, ID diskId) {
            return base.Channel.DetachDisk_Task(_this, diskId);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DetachDisk_TaskAsync(ManagedObjectReference _this, ID diskId) {
            return base.Channel.DetachDisk_TaskAsync(_this, diskId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyEvcModeVM_TaskResponse VimPortType.ApplyEvcModeVM_Task(ApplyEvcModeVM_TaskRequest request) {
            return base.Channel.ApplyEvcModeVM_Task(request);
        }
        
        /// <summary>
        /// mask may be null or empty. It is stored in the request as given, and no element is
        /// examined here.
        /// </summary>
        public ManagedObjectReference ApplyEvcModeVM_Task(ManagedObjectReference _this, HostFeatureMask[] mask, bool completeMasks) {
            ApplyEvcModeVM_TaskRequest inValue = new ApplyEvcModeVM_TaskRequest();
            inValue._this = _this;
            inValue.mask = mask;
            inValue.completeMasks = completeMasks;
            ApplyEvcModeVM_TaskResponse retVal = ((VimPortType)(this)).ApplyEvcModeVM_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ApplyEvcModeVM_TaskResponse> VimPortType.ApplyEvcModeVM_TaskAsync(ApplyEvcModeVM_TaskRequest request) {
            return base.Channel.ApplyEvcModeVM_TaskAsync(request);
        }
        
        /// <summary>
        /// This must set the same request fields as the synchronous overload. The caller reads
        /// returnval from the awaited response.
        /// </summary>
        public System.Threading.Tasks.Task<ApplyEvcModeVM_TaskResponse> ApplyEvcModeVM_TaskAsync(ManagedObjectReference _this, HostFeatureMask[] mask, bool completeMasks) {
            ApplyEvcModeVM_TaskRequest inValue = new ApplyEvcModeVM_TaskRequest();
            inValue._this = _this;
            inValue.mask = mask;
            inValue.completeMasks = completeMasks;
            return ((VimPortType)(this)).ApplyEvcModeVM_TaskAsync(inValue);
        }
        
        public ManagedObjectReference CryptoUnlock_Task(ManagedObjectReference _this) {
            return base.Channel.CryptoUnlock_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CryptoUnlock_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.CryptoUnlock_TaskAsync(_this);
        }
        
        /// <summary>
        /// downgradeFormat is forwarded unchanged. The result object is returned as received, with
        /// no interpretation here.
        /// </summary>
        public VsanUpgradeSystemPreflightCheckResult PerformVsanUpgradePreflightCheck(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat) {
            return base.Channel.PerformVsanUpgradePreflightCheck(_this, cluster, downgradeFormat);
        }
        
        public System.Threading.Tasks.Task<VsanUpgradeSystemPreflightCheckResult> PerformVsanUpgradePreflightCheckAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat) {
            return base.Channel.PerformVsanUpgradePreflightCheckAsync(_this, cluster, downgradeFormat);
        }
        
        public VsanUpgradeSystemUpgradeStatus QueryVsanUpgradeStatus(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.QueryVsanUpgradeStatus(_this, cluster);
        }
        
        public System.Threading.Tasks.Task<VsanUpgradeSystemUpgradeStatus> QueryVsanUpgradeStatusAsync(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.QueryVsanUpgradeStatusAsync(_this, cluster);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PerformVsanUpgrade_TaskResponse VimPortType.PerformVsanUpgrade_Task(PerformVsanUpgrade_TaskRequest request) {
            return base.Channel.PerformVsanUpgrade_Task(request);
        }
        
        /// <summary>
        /// All six arguments are copied into the request field by field. A field that is not
        /// assigned would be sent with its default, so any new parameter needs a matching
        /// assignment here and in the async overload below.
        /// </summary>
        public ManagedObjectReference PerformVsanUpgrade_Task(ManagedObjectReference _this, ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, ManagedObjectReference[] excludeHosts) {
            PerformVsanUpgrade_TaskRequest inValue = new PerformVsanUpgrade_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.performObjectUpgrade = performObjectUpgrade;
            inValue.downgradeFormat = downgradeFormat;
            inValue.allowReducedRedundancy = allowReducedRedundancy;
            inValue.excludeHosts = excludeHosts;
            PerformVsanUpgrade_TaskResponse retVal = ((VimPortType)(this)).PerformVsanUpgrade_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PerformVsanUpgrade_TaskResponse> VimPortType.PerformVsanUpgrade_TaskAsync(PerformVsanUpgrade_TaskRequest request) {
            return base.Channel.PerformVsanUpgrade_TaskAsync(request);
        }
        
        /// <summary>
        /// The assignments here must match the synchronous overload one for one. excludeHosts may
        /// be null or empty and is passed on as is.
        /// </summary>
        public System.Threading.Tasks.Task<PerformVsanUpgrade_TaskResponse> PerformVsanUpgrade_TaskAsync(ManagedObjectReference _this, ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, ManagedObjectReference[] excludeHosts) {
            PerformVsanUpgrade_TaskRequest inValue = new PerformVsanUpgrade_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.performObjectUpgrade = performObjectUpgrade;
            inValue.downgradeFormat = downgradeFormat;
            inValue.allowReducedRedundancy = allowReducedRedundancy;
            inValue.excludeHosts = excludeHosts;
            return ((VimPortType)(this)).PerformVsanUpgrade_TaskAsync(inValue);
        }
        
        public void RemoveAlarm(ManagedObjectReference _this) {
            base.Channel.RemoveAlarm(_this);
        }
        
        public System.Threading.Tasks.Task RemoveAlarmAsync(ManagedObjectReference _this) {
            return base.Channel.RemoveAlarmAsync(_this);
        }
        
        public void ReconfigureAlarm(ManagedObjectReference _this, AlarmSpec spec) {
            base.Channel.ReconfigureAlarm(_this, spec);
        }
        
        public System.Threading.Tasks.Task ReconfigureAlarmAsync(ManagedObjectReference _this, AlarmSpec spec) {
            return base.Channel.ReconfigureAlarmAsync(_this, spec);
        }
        
        public ManagedObjectReference CreateAlarm(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec) {
            return base.Channel.CreateAlarm(_this, entity, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateAlarmAsync(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec) {
            return base.Channel.CreateAlarmAsync(_this, entity, spec);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmResponse VimPortType.GetAlarm(GetAlarmRequest request) {
            return base.Channel.GetAlarm(request);
        }
        
        /// <summary>
        /// entity is forwarded without a null check. The returned array is whatever the reply
        /// carried, null included.
        /// </summary>
        public ManagedObjectReference[] GetAlarm(ManagedObjectReference _this, ManagedObjectReference entity) {
            GetAlarmRequest inValue = new GetAlarmRequest();
            inValue._this = _this;
            inValue.entity = entity;
            GetAlarmResponse retVal = ((VimPortType)(this)).GetAlarm(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAlarmResponse> VimPortType.GetAlarmAsync(GetAlarmRequest request) {
            return base.Channel.GetAlarmAsync(request);
        }
        
        /// <summary>
        /// Returns the response wrapper. The array sits in returnval once the Task completes.
        /// </summary>
        public System.Threading.Tasks.Task<GetAlarmResponse> GetAlarmAsync(ManagedObjectReference _this, ManagedObjectReference entity) {
            GetAlarmRequest inValue = new GetAlarmRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).GetAlarmAsync(inValue);
        }
        
        /// <summary>
        /// The bool is taken directly from the channel result, with no default applied here.
        /// </summary>
        public bool AreAlarmActionsEnabled(ManagedObjectReference _this, ManagedObjectReference entity) {
            return base.Channel.AreAlarmActionsEnabled(_this, entity);
        }
        
        public System.Threading.Tasks.Task<bool> AreAlarmActionsEnabledAsync(ManagedObjectReference _this, ManagedObjectReference entity) {
            return base.Channel.AreAlarmActionsEnabledAsync(_this, entity);
        }
        
        public void EnableAlarmActions(ManagedObjectReference _this, ManagedObjectReference entity, bool enabled) {
            base.Channel.EnableAlarmActions(_this, entity, enabled);
        }
        
        public System.Threading.Tasks.Task EnableAlarmActionsAsync(ManagedObjectReference _this, ManagedObjectReference entity, bool enabled) {
            return base.Channel.EnableAlarmActionsAsync(_this, entity, enabled);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmStateResponse VimPortType.GetAlarmState(GetAlarmStateRequest request) {
            return base.Channel.GetAlarmState(request);
        }
        
        /// <summary>
        /// Follows the same wrapped pattern as GetAlarm. The caller gets returnval unchanged.
        /// </summary>
        public AlarmState[] GetAlarmState(ManagedObjectReference _this, ManagedObjectReference entity) {
            GetAlarmStateRequest inValue = new GetAlarmStateRequest();
            inValue._this = _this;
            inValue.entity = entity;
            GetAlarmStateResponse retVal = ((VimPortType)(this)).GetAlarmState(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetAlarmStateResponse> VimPortType.GetAlarmStateAsync(GetAlarmStateRequest request) {
            return base.Channel.GetAlarmStateAsync(request);
        }
        
        /// <summary>
        /// After awaiting, read returnval. The wrapper itself is never null-checked by this client.
        /// </summary>
        public System.Threading.Tasks.Task<GetAlarmStateResponse> GetAlarmStateAsync(ManagedObjectReference _this, ManagedObjectReference entity) {
            GetAlarmStateRequest inValue = new GetAlarmStateRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).GetAlarmStateAsync(inValue);
        }
        
        /// <summary>
        /// alarm and entity are separate arguments, and this client enforces no relation between
        /// them.
        /// </summary>
        public void AcknowledgeAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            base.Channel.AcknowledgeAlarm(_this, alarm, entity);
        }
        
        public System.Threading.Tasks.Task AcknowledgeAlarmAsync(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            return base.Channel.AcknowledgeAlarmAsync(_this, alarm, entity);
        }
        
        /// <summary>
        /// A null filter is forwarded as is. How that case is treated is decided by the service.
        /// </summary>
        public void ClearTriggeredAlarms(ManagedObjectReference _this, AlarmFilterSpec filter) {
            base.Channel.ClearTriggeredAlarms(_this, filter);
        }
        
        public System.Threading.Tasks.Task ClearTriggeredAlarmsAsync(ManagedObjectReference _this, AlarmFilterSpec filter) {
            return base.Channel.ClearTriggeredAlarmsAsync(_this, filter);
        }
        
        public void DisableAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            base.Channel.DisableAlarm(_this, alarm, entity);
        }
        
        public System.Threading.Tasks.Task DisableAlarmAsync(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            return base.Channel.DisableAlarmAsync(_this, alarm, entity);
        }
        
        public void EnableAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            base.Channel.EnableAlarm(_this, alarm, entity);
        }
        
        public System.Threading.Tasks.Task EnableAlarmAsync(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            return base.Channel.EnableAlarmAsync(_this, alarm, entity);
        }
        
        /// <summary>
        /// evcGraphicsModeKey may be null. Both keys are forwarded as given.
        /// </summary>
        public ManagedObjectReference ConfigureEvcMode_Task(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey) {
            return base.Channel.ConfigureEvcMode_Task(_this, evcModeKey, evcGraphicsModeKey);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ConfigureEvcMode_TaskAsync(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey) {
            return base.Channel.ConfigureEvcMode_TaskAsync(_this, evcModeKey, evcGraphicsModeKey);
        }
        
        public ManagedObjectReference DisableEvcMode_Task(ManagedObjectReference _this) {
            return base.Channel.DisableEvcMode_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DisableEvcMode_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.DisableEvcMode_TaskAsync(_this);
        }
        
        /// <summary>
        /// Takes the same parameters as ConfigureEvcMode_Task. If either signature changes, keep
        /// the two aligned so the check and the action receive matching inputs.
        /// </summary>
        public ManagedObjectReference CheckConfigureEvcMode_Task(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey) {
            return base.Channel.CheckConfigureEvcMode_Task(_this, evcModeKey, evcGraphicsModeKey);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CheckConfigureEvcMode_TaskAsync(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey) {
            return base.Channel.CheckConfigureEvcMode_TaskAsync(_this, evcModeKey, evcGraphicsModeKey);
        }
        
        /// <summary>
        /// cnxSpec is handed over without inspection. The reply's reference is returned unchanged.
        /// </summary>
        public ManagedObjectReference CheckAddHostEvc_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec) {
            return base.Channel.CheckAddHostEvc_Task(_this, cnxSpec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CheckAddHostEvc_TaskAsync(ManagedObjectReference _this, HostConnectSpec cnxSpec) {
            return base.Channel.CheckAddHostEvc_TaskAsync(_this, cnxSpec);
        }
        
        public ManagedObjectReference ReconfigureDVPortgroup_Task(ManagedObjectReference _this, DVPortgroupConfigSpec spec) {
            return base.Channel.ReconfigureDVPortgroup_Task(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ReconfigureDVPortgroup_TaskAsync(ManagedObjectReference _this, DVPortgroupConfigSpec spec) {
            return base.Channel.ReconfigureDVPortgroup_TaskAsync(_this, spec);
        }
        
        /// <summary>
        /// entityBackup is forwarded without inspection, and a null argument is not caught here.
        /// </summary>
        public ManagedObjectReference DVPortgroupRollback_Task(ManagedObjectReference _this, EntityBackupConfig entityBackup) {
            return base.Channel.DVPortgroupRollback_Task(_this, entityBackup);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DVPortgroupRollback_TaskAsync(ManagedObjectReference _this, EntityBackupConfig entityBackup) {
            return base.Channel.DVPortgroupRollback_TaskAsync(_this, entityBackup);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryAvailableDvsSpecResponse VimPortType.QueryAvailableDvsSpec(QueryAvailableDvsSpecRequest request) {
            return base.Channel.QueryAvailableDvsSpec(request);
        }
        
        /// <summary>
        /// recommended is the only input besides _this. It is placed in the request, and the array
        /// from the reply is returned unchanged.
        /// </summary>
        public DistributedVirtualSwitchProductSpec[] QueryAvailableDvsSpec(ManagedObjectReference _this, bool recommended) {
            QueryAvailableDvsSpecRequest inValue = new QueryAvailableDvsSpecRequest();
            inValue._this = _this;
            inValue.recommended = recommended;
            QueryAvailableDvsSpecResponse retVal = ((VimPortType)(this)).QueryAvailableDvsSpec(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryAvailableDvsSpecResponse> VimPortType.QueryAvailableDvsSpecAsync(QueryAvailableDvsSpecRequest request) {
            return base.Channel.QueryAvailableDvsSpecAsync(request);
        }
        
        /// <summary>
        /// The caller must read returnval from the awaited response to get the product spec array.
        /// </summary>
        public System.Threading.Tasks.Task<QueryAvailableDvsSpecResponse> QueryAvailableDvsSpecAsync(ManagedObjectReference _this, bool recommended) {
            QueryAvailableDvsSpecRequest inValue = new QueryAvailableDvsSpecRequest();
            inValue._this = _this;
            inValue.recommended = recommended;
            return ((VimPortType)(this)).QueryAvailableDvsSpecAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QuerySupportedNetworkOffloadSpecResponse VimPortType.QuerySupportedNetworkOffloadSpec(QuerySupportedNetworkOffloadSpecRequest request) {
            return base.Channel.QuerySupportedNetworkOffloadSpec(request);
        }
        
        /// <summary>
        /// switchProductSpec is stored in the request as given, and a null spec is not rejected
        /// here.
        /// </summary>
        public DistributedVirtualSwitchNetworkOffloadSpec[] QuerySupportedNetworkOffloadSpec(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            QuerySupportedNetworkOffloadSpecRequest inValue = new QuerySupportedNetworkOffloadSpecRequest();
            inValue._this = _this;
            inValue.switchProductSpec = switchProductSpec;
            QuerySupportedNetworkOffloadSpecResponse retVal = ((VimPortType)(this)).QuerySupportedNetworkOffloadSpec(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuerySupportedNetworkOffloadSpecResponse> VimPortType.QuerySupportedNetworkOffloadSpecAsync(QuerySupportedNetworkOffloadSpecRequest request) {
            return base.Channel.QuerySupportedNetworkOffloadSpecAsync(request);
        }
        
        /// <summary>
        /// Returns the wrapper. The offload spec array is in returnval after completion.
        /// </summary>
        public System.Threading.Tasks.Task<QuerySupportedNetworkOffloadSpecResponse> QuerySupportedNetworkOffloadSpecAsync(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            QuerySupportedNetworkOffloadSpecRequest inValue = new QuerySupportedNetworkOffloadSpecRequest();
            inValue._this = _this;
            inValue.switchProductSpec = switchProductSpec;
            return ((VimPortType)(this)).QuerySupportedNetworkOffloadSpecAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleVmnicsFromHostsResponse VimPortType.QueryCompatibleVmnicsFromHosts(QueryCompatibleVmnicsFromHostsRequest request) {
            return base.Channel.QueryCompatibleVmnicsFromHosts(request);
        }
        
        /// <summary>
        /// hosts may be null or empty, and dvs may be null. Both are stored in the request without
        /// checks, and the result array is returned as received.
        /// </summary>
        public DVSManagerPhysicalNicsList[] QueryCompatibleVmnicsFromHosts(ManagedObjectReference _this, ManagedObjectReference[] hosts, ManagedObjectReference dvs) {
            QueryCompatibleVmnicsFromHostsRequest inValue = new QueryCompatibleVmnicsFromHostsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.dvs = dvs;
            QueryCompatibleVmnicsFromHostsResponse retVal = ((VimPortType)(this)).QueryCompatibleVmnicsFromHosts(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryCompatibleVmnicsFromHostsResponse> VimPortType.QueryCompatibleVmnicsFromHostsAsync(QueryCompatibleVmnicsFromHostsRequest request) {
            return base.Channel.QueryCompatibleVmnicsFromHostsAsync(request);
        }
        
        /// <summary>
        /// This must assign hosts and dvs exactly as the synchronous overload does.
        /// </summary>
        public System.Threading.Tasks.Task<QueryCompatibleVmnicsFromHostsResponse> QueryCompatibleVmnicsFromHostsAsync(ManagedObjectReference _this, ManagedObjectReference[] hosts, ManagedObjectReference dvs) {
            QueryCompatibleVmnicsFromHostsRequest inValue = new QueryCompatibleVmnicsFromHostsRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            inValue.dvs = dvs;
            return ((VimPortType)(this)).QueryCompatibleVmnicsFromHostsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleHostForNewDvsResponse VimPortType.QueryCompatibleHostForNewDvs(QueryCompatibleHostForNewDvsRequest request) {
            return base.Channel.QueryCompatibleHostForNewDvs(request);
        }
        
        /// <summary>
        /// container, recursive and switchProductSpec travel together in one request. This client
        /// enforces no relation between them.
        /// </summary>
        public ManagedObjectReference[] QueryCompatibleHostForNewDvs(ManagedObjectReference _this, ManagedObjectReference container, bool recursive, DistributedVirtualSwitchProductSpec switchProductSpec) {
            QueryCompatibleHostForNewDvsRequest inValue = new QueryCompatibleHostForNewDvsRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.recursive = recursive;
            inValue.switchProductSpec = switchProductSpec;
            QueryCompatibleHostForNewDvsResponse retVal = ((VimPortType)(this)).QueryCompatibleHostForNewDvs(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Callers reach this through a VimPortType reference with a filled
        /// QueryCompatibleHostForNewDvsRequest, and read returnval from the awaited response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryCompatibleHostForNewDvsResponse> VimPortType.QueryCompatibleHostForNewDvsAsync(QueryCompatibleHostForNewDvsRequest request) {
            return base.Channel.QueryCompatibleHostForNewDvsAsync(request);
        }
    }
}

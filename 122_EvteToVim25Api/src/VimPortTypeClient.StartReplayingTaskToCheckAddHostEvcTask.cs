/*
 * Exposes part of the VimPortType service contract on VimPortTypeClient, and every call ends at
 * the WCF channel that ClientBase holds. Operations come in up to three forms: a synchronous call,
 * a Begin method that starts the call and returns an IAsyncResult, and an End method that takes
 * that IAsyncResult and yields the result. Some operations pass their arguments straight to the
 * channel. Others go through an explicit interface member that sends a request object, and a
 * public overload builds that request and unwraps the response's returnval field. The only state
 * used is the channel owned by the base class, and no argument is checked before it is sent.
 */
namespace EvteTo.Vim25Api {
    using System;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Completes an asynchronous call by handing its IAsyncResult to the channel. Under the
        /// Begin/End pattern this waits if the call has not finished and rethrows any failure it
        /// met. It must receive the object returned by the matching Begin call, not one from
        /// another operation.
        /// </summary>
        public ManagedObjectReference EndStartReplaying_Task(System.IAsyncResult result) {
            return base.Channel.EndStartReplaying_Task(result);
        }
        
        /// <summary>
        /// Synchronous pass-through: the caller's thread waits for the reply, and the object
        /// reference the service sends back is returned unchanged. Exceptions from the channel
        /// propagate because nothing here catches them.
        /// </summary>
        public ManagedObjectReference StopReplaying_Task(ManagedObjectReference _this) {
            return base.Channel.StopReplaying_Task(_this);
        }
        
        /// <summary>
        /// Starts the same call without waiting. The callback runs when the call completes, and
        /// asyncState comes back through the returned IAsyncResult's AsyncState so the callback can
        /// tell calls apart.
        /// </summary>
        public System.IAsyncResult BeginStopReplaying_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopReplaying_Task(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call begun by BeginStopReplaying_Task and returns the same reference the
        /// synchronous form would have returned.
        /// </summary>
        public ManagedObjectReference EndStopReplaying_Task(System.IAsyncResult result) {
            return base.Channel.EndStopReplaying_Task(result);
        }
        
        /// <summary>
        /// Explicit interface member that sends the whole request object to the channel. The
        /// Advanced browsable state hides it from ordinary editor completion lists, so callers
        /// normally use the flat overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PromoteDisks_TaskResponse VimPortType.PromoteDisks_Task(PromoteDisks_TaskRequest request) {
            return base.Channel.PromoteDisks_Task(request);
        }
        
        /// <summary>
        /// Flat overload that copies _this, unlink and disks into a new PromoteDisks_TaskRequest,
        /// sends it and unwraps returnval. For example, PromoteDisks_Task(vm, true, disks) builds a
        /// request whose three fields hold vm, true and disks, and it returns the reference found
        /// in the response's returnval.
        /// </summary>
        public ManagedObjectReference PromoteDisks_Task(ManagedObjectReference _this, bool unlink, VirtualDisk[] disks) {
            PromoteDisks_TaskRequest inValue = new PromoteDisks_TaskRequest();
            inValue._this = _this;
            inValue.unlink = unlink;
            inValue.disks = disks;
            // The cast is required because an explicit interface member can be called only through
            // the interface type. Without it, the call would not bind to the request-based method
            // above.
            PromoteDisks_TaskResponse retVal = ((VimPortType)(this)).PromoteDisks_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Request-object form of the asynchronous start, reachable only through the interface,
        /// like its synchronous counterpart.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginPromoteDisks_Task(PromoteDisks_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPromoteDisks_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request exactly as the synchronous overload does, so both paths send the same
        /// three fields. If a field is added to one builder, it has to be added to the other.
        /// </summary>
        public System.IAsyncResult BeginPromoteDisks_Task(ManagedObjectReference _this, bool unlink, VirtualDisk[] disks, System.AsyncCallback callback, object asyncState) {
            PromoteDisks_TaskRequest inValue = new PromoteDisks_TaskRequest();
            inValue._this = _this;
            inValue.unlink = unlink;
            inValue.disks = disks;
            return ((VimPortType)(this)).BeginPromoteDisks_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the whole response wrapper. The public EndPromoteDisks_Task below unwraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PromoteDisks_TaskResponse VimPortType.EndPromoteDisks_Task(System.IAsyncResult result) {
            return base.Channel.EndPromoteDisks_Task(result);
        }
        
        /// <summary>
        /// Finishes the asynchronous form and reduces the response to its returnval, so callers get
        /// the same ManagedObjectReference the synchronous overload returns.
        /// </summary>
        public ManagedObjectReference EndPromoteDisks_Task(System.IAsyncResult result) {
            PromoteDisks_TaskResponse retVal = ((VimPortType)(this)).EndPromoteDisks_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Passes only the target reference and returns whatever reference the service sends back.
        /// </summary>
        public ManagedObjectReference CreateScreenshot_Task(ManagedObjectReference _this) {
            return base.Channel.CreateScreenshot_Task(_this);
        }
        
        /// <summary>
        /// The same asynchronous pattern as the other Begin methods: callback and asyncState are
        /// handed to the channel untouched.
        /// </summary>
        public System.IAsyncResult BeginCreateScreenshot_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateScreenshot_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateScreenshot_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateScreenshot_Task(result);
        }
        
        /// <summary>
        /// The UsbScanCodeSpec is sent as given, and the int in the reply is returned without
        /// interpretation.
        /// </summary>
        public int PutUsbScanCodes(ManagedObjectReference _this, UsbScanCodeSpec spec) {
            return base.Channel.PutUsbScanCodes(_this, spec);
        }
        
        public System.IAsyncResult BeginPutUsbScanCodes(ManagedObjectReference _this, UsbScanCodeSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPutUsbScanCodes(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int produced by the call started in BeginPutUsbScanCodes.
        /// </summary>
        public int EndPutUsbScanCodes(System.IAsyncResult result) {
            return base.Channel.EndPutUsbScanCodes(result);
        }
        
        /// <summary>
        /// All five arguments go to the channel in declaration order. The snapshot reference and
        /// the string changeId are sent without any check. startOffset is a long, so offsets above
        /// int's 2,147,483,647 limit can be expressed.
        /// </summary>
        public DiskChangeInfo QueryChangedDiskAreas(ManagedObjectReference _this, ManagedObjectReference snapshot, int deviceKey, long startOffset, string changeId) {
            return base.Channel.QueryChangedDiskAreas(_this, snapshot, deviceKey, startOffset, changeId);
        }
        
        /// <summary>
        /// Asynchronous start with the same five arguments, followed by the usual callback and
        /// state.
        /// </summary>
        public System.IAsyncResult BeginQueryChangedDiskAreas(ManagedObjectReference _this, ManagedObjectReference snapshot, int deviceKey, long startOffset, string changeId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryChangedDiskAreas(_this, snapshot, deviceKey, startOffset, changeId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DiskChangeInfo result of the asynchronous query.
        /// </summary>
        public DiskChangeInfo EndQueryChangedDiskAreas(System.IAsyncResult result) {
            return base.Channel.EndQueryChangedDiskAreas(result);
        }
        
        /// <summary>
        /// Request-object entry point. The flat overload builds the request and then routes through
        /// here via an interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryUnownedFilesResponse VimPortType.QueryUnownedFiles(QueryUnownedFilesRequest request) {
            return base.Channel.QueryUnownedFiles(request);
        }
        
        /// <summary>
        /// The request's only field is _this. The string array in returnval is returned as
        /// received, without copying or filtering.
        /// </summary>
        public string[] QueryUnownedFiles(ManagedObjectReference _this) {
            QueryUnownedFilesRequest inValue = new QueryUnownedFilesRequest();
            inValue._this = _this;
            QueryUnownedFilesResponse retVal = ((VimPortType)(this)).QueryUnownedFiles(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryUnownedFiles(QueryUnownedFilesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryUnownedFiles(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps _this in a request the same way the synchronous overload does, then starts the
        /// call through the interface member.
        /// </summary>
        public System.IAsyncResult BeginQueryUnownedFiles(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryUnownedFilesRequest inValue = new QueryUnownedFilesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryUnownedFiles(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryUnownedFilesResponse VimPortType.EndQueryUnownedFiles(System.IAsyncResult result) {
            return base.Channel.EndQueryUnownedFiles(result);
        }
        
        /// <summary>
        /// Unwraps returnval from the completed response, matching what the synchronous overload
        /// returns.
        /// </summary>
        public string[] EndQueryUnownedFiles(System.IAsyncResult result) {
            QueryUnownedFilesResponse retVal = ((VimPortType)(this)).EndQueryUnownedFiles(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// The lowercase start of this name is part of the contract's member name. The asynchronous
        /// pair is named Beginreload... and Endreload... to match, and callers must use these exact
        /// spellings.
        /// </summary>
        public ManagedObjectReference reloadVirtualMachineFromPath_Task(ManagedObjectReference _this, string configurationPath) {
            return base.Channel.reloadVirtualMachineFromPath_Task(_this, configurationPath);
        }
        
        /// <summary>
        /// Sends the configuration path string as given, with the callback and state.
        /// </summary>
        public System.IAsyncResult BeginreloadVirtualMachineFromPath_Task(ManagedObjectReference _this, string configurationPath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginreloadVirtualMachineFromPath_Task(_this, configurationPath, callback, asyncState);
        }
        
        public ManagedObjectReference EndreloadVirtualMachineFromPath_Task(System.IAsyncResult result) {
            return base.Channel.EndreloadVirtualMachineFromPath_Task(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFaultToleranceCompatibilityResponse VimPortType.QueryFaultToleranceCompatibility(QueryFaultToleranceCompatibilityRequest request) {
            return base.Channel.QueryFaultToleranceCompatibility(request);
        }
        
        /// <summary>
        /// The returned array carries LocalizedMethodFault values as data in the response. Any
        /// exception thrown here comes from the channel, not from that array.
        /// </summary>
        public LocalizedMethodFault[] QueryFaultToleranceCompatibility(ManagedObjectReference _this) {
            QueryFaultToleranceCompatibilityRequest inValue = new QueryFaultToleranceCompatibilityRequest();
            inValue._this = _this;
            QueryFaultToleranceCompatibilityResponse retVal = ((VimPortType)(this)).QueryFaultToleranceCompatibility(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryFaultToleranceCompatibility(QueryFaultToleranceCompatibilityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryFaultToleranceCompatibility(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a request holding only _this and starts the call through the interface member.
        /// </summary>
        public System.IAsyncResult BeginQueryFaultToleranceCompatibility(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryFaultToleranceCompatibilityRequest inValue = new QueryFaultToleranceCompatibilityRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryFaultToleranceCompatibility(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFaultToleranceCompatibilityResponse VimPortType.EndQueryFaultToleranceCompatibility(System.IAsyncResult result) {
            return base.Channel.EndQueryFaultToleranceCompatibility(result);
        }
        
        /// <summary>
        /// Completes the asynchronous form and returns the returnval array from the response.
        /// </summary>
        public LocalizedMethodFault[] EndQueryFaultToleranceCompatibility(System.IAsyncResult result) {
            QueryFaultToleranceCompatibilityResponse retVal = ((VimPortType)(this)).EndQueryFaultToleranceCompatibility(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFaultToleranceCompatibilityExResponse VimPortType.QueryFaultToleranceCompatibilityEx(QueryFaultToleranceCompatibilityExRequest request) {
            return base.Channel.QueryFaultToleranceCompatibilityEx(request);
        }
        
        /// <summary>
        /// Same shape as QueryFaultToleranceCompatibility, except the request also carries
        /// forLegacyFt. For example, passing false sends a request whose forLegacyFt field is
        /// false.
        /// </summary>
        public LocalizedMethodFault[] QueryFaultToleranceCompatibilityEx(ManagedObjectReference _this, bool forLegacyFt) {
            QueryFaultToleranceCompatibilityExRequest inValue = new QueryFaultToleranceCompatibilityExRequest();
            inValue._this = _this;
            inValue.forLegacyFt = forLegacyFt;
            QueryFaultToleranceCompatibilityExResponse retVal = ((VimPortType)(this)).QueryFaultToleranceCompatibilityEx(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryFaultToleranceCompatibilityEx(QueryFaultToleranceCompatibilityExRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryFaultToleranceCompatibilityEx(request, callback, asyncState);
        }
        
        /// <summary>
        /// Copies both fields into a new request before starting the call, so the asynchronous and
        /// synchronous paths send identical data.
        /// </summary>
        public System.IAsyncResult BeginQueryFaultToleranceCompatibilityEx(ManagedObjectReference _this, bool forLegacyFt, System.AsyncCallback callback, object asyncState) {
            QueryFaultToleranceCompatibilityExRequest inValue = new QueryFaultToleranceCompatibilityExRequest();
            inValue._this = _this;
            inValue.forLegacyFt = forLegacyFt;
            return ((VimPortType)(this)).BeginQueryFaultToleranceCompatibilityEx(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryFaultToleranceCompatibilityExResponse VimPortType.EndQueryFaultToleranceCompatibilityEx(System.IAsyncResult result) {
            return base.Channel.EndQueryFaultToleranceCompatibilityEx(result);
        }
        
        /// <summary>
        /// Unwraps returnval after the asynchronous call completes.
        /// </summary>
        public LocalizedMethodFault[] EndQueryFaultToleranceCompatibilityEx(System.IAsyncResult result) {
            QueryFaultToleranceCompatibilityExResponse retVal = ((VimPortType)(this)).EndQueryFaultToleranceCompatibilityEx(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Returns nothing to the caller. Failures still surface as exceptions from the channel,
        /// since nothing here catches them.
        /// </summary>
        public void TerminateVM(ManagedObjectReference _this) {
            base.Channel.TerminateVM(_this);
        }
        
        public System.IAsyncResult BeginTerminateVM(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTerminateVM(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Although the result is void, this call is how the asynchronous operation is completed
        /// and how any failure it met is observed.
        /// </summary>
        public void EndTerminateVM(System.IAsyncResult result) {
            base.Channel.EndTerminateVM(result);
        }
        
        /// <summary>
        /// Pass-through with only the target reference. It returns nothing, and errors propagate
        /// from the channel.
        /// </summary>
        public void SendNMI(ManagedObjectReference _this) {
            base.Channel.SendNMI(_this);
        }
        
        public System.IAsyncResult BeginSendNMI(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendNMI(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call begun by BeginSendNMI.
        /// </summary>
        public void EndSendNMI(System.IAsyncResult result) {
            base.Channel.EndSendNMI(result);
        }
        
        /// <summary>
        /// diskId, datastore, controllerKey and unitNumber are forwarded in order with no range or
        /// null checks, so any validation happens on the far side of the channel.
        /// </summary>
        public ManagedObjectReference AttachDisk_Task(ManagedObjectReference _this, ID diskId, ManagedObjectReference datastore, int controllerKey, int unitNumber) {
            return base.Channel.AttachDisk_Task(_this, diskId, datastore, controllerKey, unitNumber);
        }
        
        /// <summary>
        /// Asynchronous start with the same four operation arguments after _this.
        /// </summary>
        public System.IAsyncResult BeginAttachDisk_Task(ManagedObjectReference _this, ID diskId, ManagedObjectReference datastore, int controllerKey, int unitNumber, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttachDisk_Task(_this, diskId, datastore, controllerKey, unitNumber, callback, asyncState);
        }
        
        public ManagedObjectReference EndAttachDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndAttachDisk_Task(result);
        }
        
        /// <summary>
        /// Sends the target and the ID of the disk to detach, and returns the reference from the
        /// reply.
        /// </summary>
        public ManagedObjectReference DetachDisk_Task(ManagedObjectReference _this, ID diskId) {
            return base.Channel.DetachDisk_Task(_this, diskId);
        }
        
        public System.IAsyncResult BeginDetachDisk_Task(ManagedObjectReference _this, ID diskId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDetachDisk_Task(_this, diskId, callback, asyncState);
        }
        
        public ManagedObjectReference EndDetachDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndDetachDisk_Task(result);
        }
        
        /// <summary>
        /// Request-object entry point for applying a feature mask. The flat overload below routes
        /// through it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyEvcModeVM_TaskResponse VimPortType.ApplyEvcModeVM_Task(ApplyEvcModeVM_TaskRequest request) {
            return base.Channel.ApplyEvcModeVM_Task(request);
        }
        
        /// <summary>
        /// Copies _this, the HostFeatureMask array and the completeMasks flag into the request. The
        /// array reference is stored as passed, so changes the caller makes before the send
        /// completes would be visible.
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
        System.IAsyncResult VimPortType.BeginApplyEvcModeVM_Task(ApplyEvcModeVM_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginApplyEvcModeVM_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same three-field request as the synchronous overload before starting the
        /// call.
        /// </summary>
        public System.IAsyncResult BeginApplyEvcModeVM_Task(ManagedObjectReference _this, HostFeatureMask[] mask, bool completeMasks, System.AsyncCallback callback, object asyncState) {
            ApplyEvcModeVM_TaskRequest inValue = new ApplyEvcModeVM_TaskRequest();
            inValue._this = _this;
            inValue.mask = mask;
            inValue.completeMasks = completeMasks;
            return ((VimPortType)(this)).BeginApplyEvcModeVM_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyEvcModeVM_TaskResponse VimPortType.EndApplyEvcModeVM_Task(System.IAsyncResult result) {
            return base.Channel.EndApplyEvcModeVM_Task(result);
        }
        
        /// <summary>
        /// Unwraps returnval from the response so the asynchronous result matches the synchronous
        /// one.
        /// </summary>
        public ManagedObjectReference EndApplyEvcModeVM_Task(System.IAsyncResult result) {
            ApplyEvcModeVM_TaskResponse retVal = ((VimPortType)(this)).EndApplyEvcModeVM_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Pass-through with only the target reference. The reply reference is returned as
        /// received.
        /// </summary>
        public ManagedObjectReference CryptoUnlock_Task(ManagedObjectReference _this) {
            return base.Channel.CryptoUnlock_Task(_this);
        }
        
        public System.IAsyncResult BeginCryptoUnlock_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCryptoUnlock_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndCryptoUnlock_Task(System.IAsyncResult result) {
            return base.Channel.EndCryptoUnlock_Task(result);
        }
        
        /// <summary>
        /// Unlike the wrapped operations, the result object comes straight from the channel rather
        /// than from a returnval field.
        /// </summary>
        public VsanUpgradeSystemPreflightCheckResult PerformVsanUpgradePreflightCheck(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat) {
            return base.Channel.PerformVsanUpgradePreflightCheck(_this, cluster, downgradeFormat);
        }
        
        public System.IAsyncResult BeginPerformVsanUpgradePreflightCheck(ManagedObjectReference _this, ManagedObjectReference cluster, bool downgradeFormat, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPerformVsanUpgradePreflightCheck(_this, cluster, downgradeFormat, callback, asyncState);
        }
        
        public VsanUpgradeSystemPreflightCheckResult EndPerformVsanUpgradePreflightCheck(System.IAsyncResult result) {
            return base.Channel.EndPerformVsanUpgradePreflightCheck(result);
        }
        
        /// <summary>
        /// Sends the service reference and the cluster reference, and returns the status object
        /// from the reply.
        /// </summary>
        public VsanUpgradeSystemUpgradeStatus QueryVsanUpgradeStatus(ManagedObjectReference _this, ManagedObjectReference cluster) {
            return base.Channel.QueryVsanUpgradeStatus(_this, cluster);
        }
        
        public System.IAsyncResult BeginQueryVsanUpgradeStatus(ManagedObjectReference _this, ManagedObjectReference cluster, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryVsanUpgradeStatus(_this, cluster, callback, asyncState);
        }
        
        public VsanUpgradeSystemUpgradeStatus EndQueryVsanUpgradeStatus(System.IAsyncResult result) {
            return base.Channel.EndQueryVsanUpgradeStatus(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PerformVsanUpgrade_TaskResponse VimPortType.PerformVsanUpgrade_Task(PerformVsanUpgrade_TaskRequest request) {
            return base.Channel.PerformVsanUpgrade_Task(request);
        }
        
        /// <summary>
        /// Copies six values into the request, including three booleans and the optional array of
        /// hosts to exclude. For example, with performObjectUpgrade true, downgradeFormat false,
        /// allowReducedRedundancy false and excludeHosts null, the request carries exactly those
        /// values and the returned reference comes from returnval.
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
        System.IAsyncResult VimPortType.BeginPerformVsanUpgrade_Task(PerformVsanUpgrade_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPerformVsanUpgrade_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// The same six-field request as the synchronous overload. The two builders must stay in
        /// step, or the two paths would send different data.
        /// </summary>
        public System.IAsyncResult BeginPerformVsanUpgrade_Task(ManagedObjectReference _this, ManagedObjectReference cluster, bool performObjectUpgrade, bool downgradeFormat, bool allowReducedRedundancy, ManagedObjectReference[] excludeHosts, System.AsyncCallback callback, object asyncState) {
            PerformVsanUpgrade_TaskRequest inValue = new PerformVsanUpgrade_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.performObjectUpgrade = performObjectUpgrade;
            inValue.downgradeFormat = downgradeFormat;
            inValue.allowReducedRedundancy = allowReducedRedundancy;
            inValue.excludeHosts = excludeHosts;
            return ((VimPortType)(this)).BeginPerformVsanUpgrade_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PerformVsanUpgrade_TaskResponse VimPortType.EndPerformVsanUpgrade_Task(System.IAsyncResult result) {
            return base.Channel.EndPerformVsanUpgrade_Task(result);
        }
        
        /// <summary>
        /// Finishes the asynchronous upgrade call and returns the reference taken from the
        /// response's returnval.
        /// </summary>
        public ManagedObjectReference EndPerformVsanUpgrade_Task(System.IAsyncResult result) {
            PerformVsanUpgrade_TaskResponse retVal = ((VimPortType)(this)).EndPerformVsanUpgrade_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Sends only the reference of the alarm to remove. It returns nothing, and channel errors
        /// propagate.
        /// </summary>
        public void RemoveAlarm(ManagedObjectReference _this) {
            base.Channel.RemoveAlarm(_this);
        }
        
        public System.IAsyncResult BeginRemoveAlarm(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAlarm(_this, callback, asyncState);
        }
        
        public void EndRemoveAlarm(System.IAsyncResult result) {
            base.Channel.EndRemoveAlarm(result);
        }
        
        /// <summary>
        /// The AlarmSpec object is forwarded as is to reconfigure the alarm named by _this.
        /// </summary>
        public void ReconfigureAlarm(ManagedObjectReference _this, AlarmSpec spec) {
            base.Channel.ReconfigureAlarm(_this, spec);
        }
        
        public System.IAsyncResult BeginReconfigureAlarm(ManagedObjectReference _this, AlarmSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureAlarm(_this, spec, callback, asyncState);
        }
        
        public void EndReconfigureAlarm(System.IAsyncResult result) {
            base.Channel.EndReconfigureAlarm(result);
        }
        
        /// <summary>
        /// Sends the service reference, the entity the alarm attaches to and its spec, and returns
        /// the reference the reply holds.
        /// </summary>
        public ManagedObjectReference CreateAlarm(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec) {
            return base.Channel.CreateAlarm(_this, entity, spec);
        }
        
        public System.IAsyncResult BeginCreateAlarm(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateAlarm(_this, entity, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateAlarm(System.IAsyncResult result) {
            return base.Channel.EndCreateAlarm(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmResponse VimPortType.GetAlarm(GetAlarmRequest request) {
            return base.Channel.GetAlarm(request);
        }
        
        /// <summary>
        /// Builds a request from _this and entity and returns the returnval array from the
        /// response.
        /// </summary>
        public ManagedObjectReference[] GetAlarm(ManagedObjectReference _this, ManagedObjectReference entity) {
            GetAlarmRequest inValue = new GetAlarmRequest();
            inValue._this = _this;
            inValue.entity = entity;
            GetAlarmResponse retVal = ((VimPortType)(this)).GetAlarm(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginGetAlarm(GetAlarmRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlarm(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same two-field request as the synchronous GetAlarm before starting the call.
        /// </summary>
        public System.IAsyncResult BeginGetAlarm(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            GetAlarmRequest inValue = new GetAlarmRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginGetAlarm(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmResponse VimPortType.EndGetAlarm(System.IAsyncResult result) {
            return base.Channel.EndGetAlarm(result);
        }
        
        public ManagedObjectReference[] EndGetAlarm(System.IAsyncResult result) {
            GetAlarmResponse retVal = ((VimPortType)(this)).EndGetAlarm(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Returns the bool from the reply directly. No default is substituted if the call fails,
        /// because the exception propagates instead.
        /// </summary>
        public bool AreAlarmActionsEnabled(ManagedObjectReference _this, ManagedObjectReference entity) {
            return base.Channel.AreAlarmActionsEnabled(_this, entity);
        }
        
        public System.IAsyncResult BeginAreAlarmActionsEnabled(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAreAlarmActionsEnabled(_this, entity, callback, asyncState);
        }
        
        public bool EndAreAlarmActionsEnabled(System.IAsyncResult result) {
            return base.Channel.EndAreAlarmActionsEnabled(result);
        }
        
        /// <summary>
        /// The enabled flag is sent as given, so the same method both turns actions on and turns
        /// them off.
        /// </summary>
        public void EnableAlarmActions(ManagedObjectReference _this, ManagedObjectReference entity, bool enabled) {
            base.Channel.EnableAlarmActions(_this, entity, enabled);
        }
        
        public System.IAsyncResult BeginEnableAlarmActions(ManagedObjectReference _this, ManagedObjectReference entity, bool enabled, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableAlarmActions(_this, entity, enabled, callback, asyncState);
        }
        
        public void EndEnableAlarmActions(System.IAsyncResult result) {
            base.Channel.EndEnableAlarmActions(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmStateResponse VimPortType.GetAlarmState(GetAlarmStateRequest request) {
            return base.Channel.GetAlarmState(request);
        }
        
        /// <summary>
        /// Request-wrapped query whose returnval array of AlarmState is returned as received.
        /// </summary>
        public AlarmState[] GetAlarmState(ManagedObjectReference _this, ManagedObjectReference entity) {
            GetAlarmStateRequest inValue = new GetAlarmStateRequest();
            inValue._this = _this;
            inValue.entity = entity;
            GetAlarmStateResponse retVal = ((VimPortType)(this)).GetAlarmState(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginGetAlarmState(GetAlarmStateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlarmState(request, callback, asyncState);
        }
        
        /// <summary>
        /// Copies _this and entity into the request, as the synchronous overload does.
        /// </summary>
        public System.IAsyncResult BeginGetAlarmState(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            GetAlarmStateRequest inValue = new GetAlarmStateRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((VimPortType)(this)).BeginGetAlarmState(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAlarmStateResponse VimPortType.EndGetAlarmState(System.IAsyncResult result) {
            return base.Channel.EndGetAlarmState(result);
        }
        
        public AlarmState[] EndGetAlarmState(System.IAsyncResult result) {
            GetAlarmStateResponse retVal = ((VimPortType)(this)).EndGetAlarmState(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Both alarm and entity are passed, in that order, after _this. Swapping the two would
        /// still compile because they share a type.
        /// </summary>
        public void AcknowledgeAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            base.Channel.AcknowledgeAlarm(_this, alarm, entity);
        }
        
        public System.IAsyncResult BeginAcknowledgeAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcknowledgeAlarm(_this, alarm, entity, callback, asyncState);
        }
        
        public void EndAcknowledgeAlarm(System.IAsyncResult result) {
            base.Channel.EndAcknowledgeAlarm(result);
        }
        
        /// <summary>
        /// Forwards the AlarmFilterSpec unchanged, so which alarms are cleared depends entirely on
        /// that filter.
        /// </summary>
        public void ClearTriggeredAlarms(ManagedObjectReference _this, AlarmFilterSpec filter) {
            base.Channel.ClearTriggeredAlarms(_this, filter);
        }
        
        public System.IAsyncResult BeginClearTriggeredAlarms(ManagedObjectReference _this, AlarmFilterSpec filter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearTriggeredAlarms(_this, filter, callback, asyncState);
        }
        
        public void EndClearTriggeredAlarms(System.IAsyncResult result) {
            base.Channel.EndClearTriggeredAlarms(result);
        }
        
        /// <summary>
        /// As in AcknowledgeAlarm, alarm and entity have the same type, so argument order matters
        /// and is not checked.
        /// </summary>
        public void DisableAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            base.Channel.DisableAlarm(_this, alarm, entity);
        }
        
        public System.IAsyncResult BeginDisableAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableAlarm(_this, alarm, entity, callback, asyncState);
        }
        
        public void EndDisableAlarm(System.IAsyncResult result) {
            base.Channel.EndDisableAlarm(result);
        }
        
        /// <summary>
        /// Mirror of DisableAlarm, with the same argument order.
        /// </summary>
        public void EnableAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity) {
            base.Channel.EnableAlarm(_this, alarm, entity);
        }
        
        public System.IAsyncResult BeginEnableAlarm(ManagedObjectReference _this, ManagedObjectReference alarm, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableAlarm(_this, alarm, entity, callback, asyncState);
        }
        
        public void EndEnableAlarm(System.IAsyncResult result) {
            base.Channel.EndEnableAlarm(result);
        }
        
        /// <summary>
        /// Both mode key strings are sent as given, with no check for null or empty values.
        /// </summary>
        public ManagedObjectReference ConfigureEvcMode_Task(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey) {
            return base.Channel.ConfigureEvcMode_Task(_this, evcModeKey, evcGraphicsModeKey);
        }
        
        public System.IAsyncResult BeginConfigureEvcMode_Task(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfigureEvcMode_Task(_this, evcModeKey, evcGraphicsModeKey, callback, asyncState);
        }
        
        public ManagedObjectReference EndConfigureEvcMode_Task(System.IAsyncResult result) {
            return base.Channel.EndConfigureEvcMode_Task(result);
        }
        
        /// <summary>
        /// Sends only the target reference and returns the reference from the reply.
        /// </summary>
        public ManagedObjectReference DisableEvcMode_Task(ManagedObjectReference _this) {
            return base.Channel.DisableEvcMode_Task(_this);
        }
        
        public System.IAsyncResult BeginDisableEvcMode_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableEvcMode_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndDisableEvcMode_Task(System.IAsyncResult result) {
            return base.Channel.EndDisableEvcMode_Task(result);
        }
        
        /// <summary>
        /// Same arguments as ConfigureEvcMode_Task, forwarded unchanged to a separate contract
        /// operation.
        /// </summary>
        public ManagedObjectReference CheckConfigureEvcMode_Task(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey) {
            return base.Channel.CheckConfigureEvcMode_Task(_this, evcModeKey, evcGraphicsModeKey);
        }
        
        public System.IAsyncResult BeginCheckConfigureEvcMode_Task(ManagedObjectReference _this, string evcModeKey, string evcGraphicsModeKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckConfigureEvcMode_Task(_this, evcModeKey, evcGraphicsModeKey, callback, asyncState);
        }
        
        public ManagedObjectReference EndCheckConfigureEvcMode_Task(System.IAsyncResult result) {
            return base.Channel.EndCheckConfigureEvcMode_Task(result);
        }
        
        /// <summary>
        /// Forwards the HostConnectSpec unchanged along with the target reference, and returns the
        /// reference from the reply.
        /// </summary>
        public ManagedObjectReference CheckAddHostEvc_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec) {
            return base.Channel.CheckAddHostEvc_Task(_this, cnxSpec);
        }
        
        /// <summary>
        /// Asynchronous start of the same check. The callback and state are handed to the channel
        /// as is.
        /// </summary>
        public System.IAsyncResult BeginCheckAddHostEvc_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckAddHostEvc_Task(_this, cnxSpec, callback, asyncState);
        }
    }
}

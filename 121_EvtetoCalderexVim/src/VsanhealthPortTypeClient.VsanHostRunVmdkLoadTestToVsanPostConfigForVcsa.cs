/*
 * Exposes a host-side health service contract through a ClientBase client. Most request-wrapped
 * operations come in layers: a public flat-parameter method builds a request object, copies each
 * argument into its field, and calls the matching explicit interface member through a cast of this
 * to the contract, and that member passes the request to base.Channel. Synchronous wrappers return
 * only the response's returnval field, while the Task-returning ones hand back the whole response
 * for the caller to unwrap. Operations whose contract takes plain parameters skip the request
 * object and call base.Channel directly. No argument is checked or altered on the way.
 */
namespace Evteto.Calderex.Vim
{
    public partial class VsanhealthPortTypeClient : System.ServiceModel.ClientBase<Evteto.Calderex.Vim.VsanhealthPortType>, Evteto.Calderex.Vim.VsanhealthPortType
    {
        /// <summary>
        /// Packs runname and specs into a new prepare request and returns the contract's task
        /// unchanged, so the awaited value is the whole response and the caller reads returnval
        /// from it. The run and cleanup methods below take the same runname and specs, but nothing
        /// in this class enforces calling them in any order.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestResponse> VsanHostPrepareVmdkLoadTestAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string runname, Evteto.Calderex.Vim.VsanVmdkLoadTestSpec[] specs)
        {
            // A new request object is built on every call, so concurrent calls never share one;
            // the specs array is stored by reference, not copied.
            Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestRequest inValue = new Evteto.Calderex.Vim.VsanHostPrepareVmdkLoadTestRequest();
            inValue._this = _this;
            inValue.runname = runname;
            inValue.specs = specs;
            // The cast is required because the request-taking async member is implemented
            // explicitly, so it is reachable only through an interface-typed reference, not
            // through this as the class type.
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostPrepareVmdkLoadTestAsync(inValue);
        }

        /// <summary>
        /// Explicit interface implementation that the Advanced attribute hides from editor
        /// completion; it forwards the request untouched, and callers normally reach it through the
        /// flat-parameter overload that follows.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostRunVmdkLoadTest(Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestRequest request)
        {
            // base.Channel is the contract proxy owned by ClientBase; if the client is faulted or
            // closed, the call fails inside the channel rather than in this class.
            return base.Channel.VsanHostRunVmdkLoadTest(request);
        }

        /// <summary>
        /// Runs the named load test and blocks until the service replies. durationSec goes out
        /// exactly as given, so zero or a negative value reaches the service unchecked. The result
        /// array is taken straight from the response; its length is whatever the service sends, as
        /// nothing here pads or trims it to match specs.
        /// </summary>
        public Evteto.Calderex.Vim.VsanVmdkLoadTestResult[] VsanHostRunVmdkLoadTest(Evteto.Calderex.Vim.ManagedObjectReference _this, string runname, int durationSec, Evteto.Calderex.Vim.VsanVmdkLoadTestSpec[] specs)
        {
            // The request carries four fields here, one more than prepare and cleanup, because the
            // run step also needs durationSec.
            Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestRequest inValue = new Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestRequest();
            inValue._this = _this;
            inValue.runname = runname;
            inValue.durationSec = durationSec;
            inValue.specs = specs;
            // Going through the interface runs the explicit member above, so the synchronous
            // overload reaches the channel through the same member as any other caller of the
            // contract.
            Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostRunVmdkLoadTest(inValue);
            // Only the payload is returned and the rest of the response object is dropped; a null
            // response would raise NullReferenceException at this line.
            return retVal.returnval;
        }

        /// <summary>
        /// Async twin of the explicit member above: it returns the channel's task without awaiting
        /// it, so faults from the call surface when the caller awaits.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostRunVmdkLoadTestAsync(Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestRequest request)
        {
            return base.Channel.VsanHostRunVmdkLoadTestAsync(request);
        }

        /// <summary>
        /// Fills the same four fields as the synchronous run wrapper but returns a Task of the
        /// whole response; after awaiting, returnval holds the same array the synchronous overload
        /// would have returned.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestResponse> VsanHostRunVmdkLoadTestAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string runname, int durationSec, Evteto.Calderex.Vim.VsanVmdkLoadTestSpec[] specs)
        {
            Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestRequest inValue = new Evteto.Calderex.Vim.VsanHostRunVmdkLoadTestRequest();
            inValue._this = _this;
            inValue.runname = runname;
            inValue.durationSec = durationSec;
            inValue.specs = specs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostRunVmdkLoadTestAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the cleanup request; it forwards to the channel unchanged and, like
        /// the other request-taking members, stays hidden from editor completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostCleanupVmdkLoadTest(Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestRequest request)
        {
            return base.Channel.VsanHostCleanupVmdkLoadTest(request);
        }

        /// <summary>
        /// Cleans up the load test identified by runname and specs and returns the service's string
        /// reply. It takes no duration, so the request carries the same three fields as the prepare
        /// step.
        /// </summary>
        public string VsanHostCleanupVmdkLoadTest(Evteto.Calderex.Vim.ManagedObjectReference _this, string runname, Evteto.Calderex.Vim.VsanVmdkLoadTestSpec[] specs)
        {
            Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestRequest inValue = new Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestRequest();
            inValue._this = _this;
            inValue.runname = runname;
            inValue.specs = specs;
            // Routed through the explicit member so that member and this overload share the
            // channel path; returnval is then the string passed back to the caller.
            Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostCleanupVmdkLoadTest(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning cleanup member; the response is not unwrapped here, so the caller sees
        /// the full response type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostCleanupVmdkLoadTestAsync(Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestRequest request)
        {
            return base.Channel.VsanHostCleanupVmdkLoadTestAsync(request);
        }

        /// <summary>
        /// Same field copying as the synchronous cleanup, then the explicit async member through
        /// the interface cast; await the task and read returnval to get the string.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestResponse> VsanHostCleanupVmdkLoadTestAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string runname, Evteto.Calderex.Vim.VsanVmdkLoadTestSpec[] specs)
        {
            Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestRequest inValue = new Evteto.Calderex.Vim.VsanHostCleanupVmdkLoadTestRequest();
            inValue._this = _this;
            inValue.runname = runname;
            inValue.specs = specs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostCleanupVmdkLoadTestAsync(inValue);
        }

        /// <summary>
        /// The contract takes these parameters directly, so no request object is built: _this and
        /// displayVersion go straight to the channel and the string reply is returned as is.
        /// </summary>
        public string VsanHostQueryHealthSystemVersion(Evteto.Calderex.Vim.ManagedObjectReference _this, bool displayVersion)
        {
            return base.Channel.VsanHostQueryHealthSystemVersion(_this, displayVersion);
        }

        /// <summary>
        /// Direct pass-through that returns the channel's Task&lt;string&gt; without awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<string> VsanHostQueryHealthSystemVersionAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, bool displayVersion)
        {
            return base.Channel.VsanHostQueryHealthSystemVersionAsync(_this, displayVersion);
        }

        /// <summary>
        /// Returns the bool the service reports for the referenced object; a communication failure
        /// surfaces as an exception from the channel rather than as false.
        /// </summary>
        public bool VsanHostClomdLiveness(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanHostClomdLiveness(_this);
        }

        /// <summary>
        /// Async form of the liveness query; the Task&lt;bool&gt; comes straight from the channel.
        /// </summary>
        public System.Threading.Tasks.Task<bool> VsanHostClomdLivenessAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanHostClomdLivenessAsync(_this);
        }

        /// <summary>
        /// Explicit member for the immediate-repair request; forwards the request to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostRepairImmediateObjects(Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsRequest request)
        {
            return base.Channel.VsanHostRepairImmediateObjects(request);
        }

        /// <summary>
        /// Sends the uuids to repair together with repairType and returns the repair result
        /// payload. A null or empty uuids array is not rejected here, so either case goes to the
        /// service as given.
        /// </summary>
        public Evteto.Calderex.Vim.VsanRepairObjectsResult VsanHostRepairImmediateObjects(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] uuids, string repairType)
        {
            Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsRequest inValue = new Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.repairType = repairType;
            // Calls the explicit member through the contract type; without the cast, the explicit
            // member is not accessible on this class and the call would not compile.
            Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostRepairImmediateObjects(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning repair member; returns the channel's task unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostRepairImmediateObjectsAsync(Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsRequest request)
        {
            return base.Channel.VsanHostRepairImmediateObjectsAsync(request);
        }

        /// <summary>
        /// Builds the same three-field repair request as the synchronous overload and returns the
        /// task of the whole response.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsResponse> VsanHostRepairImmediateObjectsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] uuids, string repairType)
        {
            Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsRequest inValue = new Evteto.Calderex.Vim.VsanHostRepairImmediateObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.repairType = repairType;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostRepairImmediateObjectsAsync(inValue);
        }

        /// <summary>
        /// Direct pass-through of two independent flags, so all four combinations of
        /// includeVendorInfo and vsanEsaEligibleDisksOnly reach the service unchanged.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostHclInfo VsanGetHclInfo(Evteto.Calderex.Vim.ManagedObjectReference _this, bool includeVendorInfo, bool vsanEsaEligibleDisksOnly)
        {
            return base.Channel.VsanGetHclInfo(_this, includeVendorInfo, vsanEsaEligibleDisksOnly);
        }

        /// <summary>
        /// Async form of the same query; the task comes straight from the channel.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostHclInfo> VsanGetHclInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, bool includeVendorInfo, bool vsanEsaEligibleDisksOnly)
        {
            return base.Channel.VsanGetHclInfoAsync(_this, includeVendorInfo, vsanEsaEligibleDisksOnly);
        }

        /// <summary>
        /// Starts proactive rebalance with the four tuning values sent unchanged: timeSpan,
        /// timeThreshold and rateThreshold as ints and varianceThreshold as a float. No range
        /// checks happen here, so a timeSpan of 0 or a negative threshold is forwarded as is.
        /// </summary>
        public bool VsanStartProactiveRebalance(Evteto.Calderex.Vim.ManagedObjectReference _this, int timeSpan, float varianceThreshold, int timeThreshold, int rateThreshold)
        {
            return base.Channel.VsanStartProactiveRebalance(_this, timeSpan, varianceThreshold, timeThreshold, rateThreshold);
        }

        /// <summary>
        /// Async form of the start call, with the same five arguments in the same order.
        /// </summary>
        public System.Threading.Tasks.Task<bool> VsanStartProactiveRebalanceAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, int timeSpan, float varianceThreshold, int timeThreshold, int rateThreshold)
        {
            return base.Channel.VsanStartProactiveRebalanceAsync(_this, timeSpan, varianceThreshold, timeThreshold, rateThreshold);
        }

        /// <summary>
        /// Stop counterpart of the start call; takes only the object reference and returns the
        /// service's bool.
        /// </summary>
        public bool VsanStopProactiveRebalance(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanStopProactiveRebalance(_this);
        }

        /// <summary>
        /// Async form of the stop call.
        /// </summary>
        public System.Threading.Tasks.Task<bool> VsanStopProactiveRebalanceAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanStopProactiveRebalanceAsync(_this);
        }

        /// <summary>
        /// Reads current rebalance information for the referenced object; it keeps no state, so it
        /// can be called before, during or after a start/stop pair.
        /// </summary>
        public Evteto.Calderex.Vim.VsanProactiveRebalanceInfoEx VsanGetProactiveRebalanceInfo(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanGetProactiveRebalanceInfo(_this);
        }

        /// <summary>
        /// Async form of the rebalance information query.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanProactiveRebalanceInfoEx> VsanGetProactiveRebalanceInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanGetProactiveRebalanceInfoAsync(_this);
        }

        /// <summary>
        /// The timeout value is sent to the service as given; locally the call blocks until the
        /// channel returns, and the client binding's own timeouts also limit how long that can
        /// take.
        /// </summary>
        public bool VsanWaitForVsanHealthGenerationIdChange(Evteto.Calderex.Vim.ManagedObjectReference _this, int timeout)
        {
            return base.Channel.VsanWaitForVsanHealthGenerationIdChange(_this, timeout);
        }

        /// <summary>
        /// Async form of the wait call; awaiting the task does not block a thread while the channel
        /// call is pending.
        /// </summary>
        public System.Threading.Tasks.Task<bool> VsanWaitForVsanHealthGenerationIdChangeAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, int timeout)
        {
            return base.Channel.VsanWaitForVsanHealthGenerationIdChangeAsync(_this, timeout);
        }

        /// <summary>
        /// Returns the ManagedObjectReference the service sends back for the firmware spec; this
        /// class does no waiting or polling on it.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanFlashScsiControllerFirmware_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHclFirmwareUpdateSpec spec)
        {
            return base.Channel.VsanFlashScsiControllerFirmware_Task(_this, spec);
        }

        /// <summary>
        /// Async form of the firmware call; the task yields the same kind of reference.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.ManagedObjectReference> VsanFlashScsiControllerFirmware_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHclFirmwareUpdateSpec spec)
        {
            return base.Channel.VsanFlashScsiControllerFirmware_TaskAsync(_this, spec);
        }

        /// <summary>
        /// timeout is forwarded unchecked and the result object comes straight from the channel.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostCreateVmHealthTestResult VsanHostCreateVmHealthTest(Evteto.Calderex.Vim.ManagedObjectReference _this, int timeout)
        {
            return base.Channel.VsanHostCreateVmHealthTest(_this, timeout);
        }

        /// <summary>
        /// Async form of the VM health test call.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostCreateVmHealthTestResult> VsanHostCreateVmHealthTestAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, int timeout)
        {
            return base.Channel.VsanHostCreateVmHealthTestAsync(_this, timeout);
        }

        /// <summary>
        /// Explicit member for the SMART statistics request; forwards to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostQuerySmartStatsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQuerySmartStats(Evteto.Calderex.Vim.VsanHostQuerySmartStatsRequest request)
        {
            return base.Channel.VsanHostQuerySmartStats(request);
        }

        /// <summary>
        /// Sends both the disks list and the includeAllDisks flag; this method does not reconcile
        /// them, so a null disks array with the flag false is still sent as is.
        /// </summary>
        public Evteto.Calderex.Vim.VsanSmartStatsHostSummary VsanHostQuerySmartStats(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks, bool includeAllDisks)
        {
            Evteto.Calderex.Vim.VsanHostQuerySmartStatsRequest inValue = new Evteto.Calderex.Vim.VsanHostQuerySmartStatsRequest();
            inValue._this = _this;
            inValue.disks = disks;
            inValue.includeAllDisks = includeAllDisks;
            // Routed through the explicit member so the synchronous and async paths both end at
            // the channel the same way.
            Evteto.Calderex.Vim.VsanHostQuerySmartStatsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQuerySmartStats(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning SMART statistics member; returns the channel's task unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQuerySmartStatsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQuerySmartStatsAsync(Evteto.Calderex.Vim.VsanHostQuerySmartStatsRequest request)
        {
            return base.Channel.VsanHostQuerySmartStatsAsync(request);
        }

        /// <summary>
        /// Copies the same three fields as the synchronous version and returns the task of the
        /// whole response.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQuerySmartStatsResponse> VsanHostQuerySmartStatsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks, bool includeAllDisks)
        {
            Evteto.Calderex.Vim.VsanHostQuerySmartStatsRequest inValue = new Evteto.Calderex.Vim.VsanHostQuerySmartStatsRequest();
            inValue._this = _this;
            inValue.disks = disks;
            inValue.includeAllDisks = includeAllDisks;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQuerySmartStatsAsync(inValue);
        }

        /// <summary>
        /// Direct pass-through; only the object reference is sent and the summary is returned as
        /// the channel gives it.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostEMMSummary VsanQueryHostEMMState(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanQueryHostEMMState(_this);
        }

        /// <summary>
        /// Async form of the EMM state query.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostEMMSummary> VsanQueryHostEMMStateAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanQueryHostEMMStateAsync(_this);
        }

        /// <summary>
        /// Direct pass-through returning the network diagnostics information object unchanged.
        /// </summary>
        public Evteto.Calderex.Vim.VsanNetworkDiagnosticsHealthInfo VsanGetNetworkDiagnosticsHealthInfo(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanGetNetworkDiagnosticsHealthInfo(_this);
        }

        /// <summary>
        /// Async form of the network diagnostics query.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanNetworkDiagnosticsHealthInfo> VsanGetNetworkDiagnosticsHealthInfoAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanGetNetworkDiagnosticsHealthInfoAsync(_this);
        }

        /// <summary>
        /// evacEntityUuid is a single string, not an array, and is forwarded unchanged, null
        /// included.
        /// </summary>
        public Evteto.Calderex.Vim.VsanWhatIfEvacResult VsanQueryWhatIfEvacuationResult(Evteto.Calderex.Vim.ManagedObjectReference _this, string evacEntityUuid)
        {
            return base.Channel.VsanQueryWhatIfEvacuationResult(_this, evacEntityUuid);
        }

        /// <summary>
        /// Async form of the what-if query; the task comes straight from the channel.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanWhatIfEvacResult> VsanQueryWhatIfEvacuationResultAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string evacEntityUuid)
        {
            return base.Channel.VsanQueryWhatIfEvacuationResultAsync(_this, evacEntityUuid);
        }

        /// <summary>
        /// Explicit member for the runtime statistics request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostGetRuntimeStatsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostGetRuntimeStats(Evteto.Calderex.Vim.VsanHostGetRuntimeStatsRequest request)
        {
            return base.Channel.VsanHostGetRuntimeStats(request);
        }

        /// <summary>
        /// Copies the stats names and clusterUuid into the request without validation and returns
        /// the statistics payload.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostRuntimeStats VsanHostGetRuntimeStats(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] stats, string clusterUuid)
        {
            Evteto.Calderex.Vim.VsanHostGetRuntimeStatsRequest inValue = new Evteto.Calderex.Vim.VsanHostGetRuntimeStatsRequest();
            inValue._this = _this;
            inValue.stats = stats;
            inValue.clusterUuid = clusterUuid;
            Evteto.Calderex.Vim.VsanHostGetRuntimeStatsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostGetRuntimeStats(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning runtime statistics member; not unwrapped here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostGetRuntimeStatsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostGetRuntimeStatsAsync(Evteto.Calderex.Vim.VsanHostGetRuntimeStatsRequest request)
        {
            return base.Channel.VsanHostGetRuntimeStatsAsync(request);
        }

        /// <summary>
        /// Same three-field request as the synchronous overload, returned as a task of the whole
        /// response.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostGetRuntimeStatsResponse> VsanHostGetRuntimeStatsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] stats, string clusterUuid)
        {
            Evteto.Calderex.Vim.VsanHostGetRuntimeStatsRequest inValue = new Evteto.Calderex.Vim.VsanHostGetRuntimeStatsRequest();
            inValue._this = _this;
            inValue.stats = stats;
            inValue.clusterUuid = clusterUuid;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostGetRuntimeStatsAsync(inValue);
        }

        /// <summary>
        /// Direct pass-through returning the about-information object from the channel.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostAboutInfoEx VsanGetAboutInfoEx(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanGetAboutInfoEx(_this);
        }

        /// <summary>
        /// Async form of the about-information query.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostAboutInfoEx> VsanGetAboutInfoExAsync(Evteto.Calderex.Vim.ManagedObjectReference _this)
        {
            return base.Channel.VsanGetAboutInfoExAsync(_this);
        }

        /// <summary>
        /// Explicit member for the syncing-objects request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanQuerySyncingVsanObjects(Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsRequest request)
        {
            return base.Channel.VsanQuerySyncingVsanObjects(request);
        }

        /// <summary>
        /// start and limit are copied without checks; for example start 100 and limit 50 become
        /// inValue.start = 100 and inValue.limit = 50, and negative values go out the same way.
        /// includeSummary is an independent flag.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostVsanObjectSyncQueryResult VsanQuerySyncingVsanObjects(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] uuids, int start, int limit, bool includeSummary)
        {
            Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsRequest inValue = new Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.start = start;
            inValue.limit = limit;
            inValue.includeSummary = includeSummary;
            Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQuerySyncingVsanObjects(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning syncing-objects member; returns the channel's task unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanQuerySyncingVsanObjectsAsync(Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsRequest request)
        {
            return base.Channel.VsanQuerySyncingVsanObjectsAsync(request);
        }

        /// <summary>
        /// Fills the same five fields as the synchronous overload; the caller reads returnval after
        /// awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsResponse> VsanQuerySyncingVsanObjectsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] uuids, int start, int limit, bool includeSummary)
        {
            Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsRequest inValue = new Evteto.Calderex.Vim.VsanQuerySyncingVsanObjectsRequest();
            inValue._this = _this;
            inValue.uuids = uuids;
            inValue.start = start;
            inValue.limit = limit;
            inValue.includeSummary = includeSummary;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQuerySyncingVsanObjectsAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the DRS statistics request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanQueryHostDrsStatsResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryHostDrsStats(Evteto.Calderex.Vim.VsanQueryHostDrsStatsRequest request)
        {
            return base.Channel.VsanQueryHostDrsStats(request);
        }

        /// <summary>
        /// hostIndex is sent independently of hostUuids; nothing here checks that it falls inside
        /// that array, so hostIndex 5 with three hostUuids still goes out unchanged.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostDrsStats VsanQueryHostDrsStats(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hostUuids, string[] vms, int hostIndex)
        {
            Evteto.Calderex.Vim.VsanQueryHostDrsStatsRequest inValue = new Evteto.Calderex.Vim.VsanQueryHostDrsStatsRequest();
            inValue._this = _this;
            inValue.hostUuids = hostUuids;
            inValue.vms = vms;
            inValue.hostIndex = hostIndex;
            Evteto.Calderex.Vim.VsanQueryHostDrsStatsResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryHostDrsStats(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning DRS statistics member; not unwrapped here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryHostDrsStatsResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryHostDrsStatsAsync(Evteto.Calderex.Vim.VsanQueryHostDrsStatsRequest request)
        {
            return base.Channel.VsanQueryHostDrsStatsAsync(request);
        }

        /// <summary>
        /// Same four-field request as the synchronous overload, returned as a task of the whole
        /// response.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryHostDrsStatsResponse> VsanQueryHostDrsStatsAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] hostUuids, string[] vms, int hostIndex)
        {
            Evteto.Calderex.Vim.VsanQueryHostDrsStatsRequest inValue = new Evteto.Calderex.Vim.VsanQueryHostDrsStatsRequest();
            inValue._this = _this;
            inValue.hostUuids = hostUuids;
            inValue.vms = vms;
            inValue.hostIndex = hostIndex;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryHostDrsStatsAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the unmount request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanUnmountDiskMappingExResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanUnmountDiskMappingEx(Evteto.Calderex.Vim.VsanUnmountDiskMappingExRequest request)
        {
            return base.Channel.VsanUnmountDiskMappingEx(request);
        }

        /// <summary>
        /// Builds a five-field request from the mappings, maintenanceSpec, timeout and evacReason,
        /// all copied as given, and returns the ManagedObjectReference from the response.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanUnmountDiskMappingEx(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHostDiskMapping[] mappings, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec, int timeout, string evacReason)
        {
            Evteto.Calderex.Vim.VsanUnmountDiskMappingExRequest inValue = new Evteto.Calderex.Vim.VsanUnmountDiskMappingExRequest();
            inValue._this = _this;
            inValue.mappings = mappings;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            inValue.evacReason = evacReason;
            Evteto.Calderex.Vim.VsanUnmountDiskMappingExResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanUnmountDiskMappingEx(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning unmount member; returns the channel's task unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanUnmountDiskMappingExResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanUnmountDiskMappingExAsync(Evteto.Calderex.Vim.VsanUnmountDiskMappingExRequest request)
        {
            return base.Channel.VsanUnmountDiskMappingExAsync(request);
        }

        /// <summary>
        /// Same five fields as the synchronous unmount; awaiting yields the response whose
        /// returnval is the reference.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanUnmountDiskMappingExResponse> VsanUnmountDiskMappingExAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanHostDiskMapping[] mappings, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec, int timeout, string evacReason)
        {
            Evteto.Calderex.Vim.VsanUnmountDiskMappingExRequest inValue = new Evteto.Calderex.Vim.VsanUnmountDiskMappingExRequest();
            inValue._this = _this;
            inValue.mappings = mappings;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.timeout = timeout;
            inValue.evacReason = evacReason;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanUnmountDiskMappingExAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the host status request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanQueryHostStatusExResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryHostStatusEx(Evteto.Calderex.Vim.VsanQueryHostStatusExRequest request)
        {
            return base.Channel.VsanQueryHostStatusEx(request);
        }

        /// <summary>
        /// Sends clusterUuids and returns the status array exactly as the service supplies it, with
        /// no filtering or ordering.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostClusterStatus[] VsanQueryHostStatusEx(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] clusterUuids)
        {
            Evteto.Calderex.Vim.VsanQueryHostStatusExRequest inValue = new Evteto.Calderex.Vim.VsanQueryHostStatusExRequest();
            inValue._this = _this;
            inValue.clusterUuids = clusterUuids;
            Evteto.Calderex.Vim.VsanQueryHostStatusExResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryHostStatusEx(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning host status member; not unwrapped here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryHostStatusExResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanQueryHostStatusExAsync(Evteto.Calderex.Vim.VsanQueryHostStatusExRequest request)
        {
            return base.Channel.VsanQueryHostStatusExAsync(request);
        }

        /// <summary>
        /// Two-field request returned as a task of the whole response.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanQueryHostStatusExResponse> VsanQueryHostStatusExAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] clusterUuids)
        {
            Evteto.Calderex.Vim.VsanQueryHostStatusExRequest inValue = new Evteto.Calderex.Vim.VsanQueryHostStatusExRequest();
            inValue._this = _this;
            inValue.clusterUuids = clusterUuids;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanQueryHostStatusExAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the wipe request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostWipeDiskResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostWipeDisk(Evteto.Calderex.Vim.VsanHostWipeDiskRequest request)
        {
            return base.Channel.VsanHostWipeDisk(request);
        }

        /// <summary>
        /// Wipe, query-wipe and abort-wipe all take the same disks shape, so one array can be
        /// passed to each; this class imposes no order among the three calls.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanHostWipeDisk(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            Evteto.Calderex.Vim.VsanHostWipeDiskRequest inValue = new Evteto.Calderex.Vim.VsanHostWipeDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            Evteto.Calderex.Vim.VsanHostWipeDiskResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostWipeDisk(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning wipe member; returns the channel's task unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostWipeDiskResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostWipeDiskAsync(Evteto.Calderex.Vim.VsanHostWipeDiskRequest request)
        {
            return base.Channel.VsanHostWipeDiskAsync(request);
        }

        /// <summary>
        /// Builds the same two-field request as the synchronous wipe and returns the task of the
        /// whole response.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostWipeDiskResponse> VsanHostWipeDiskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            Evteto.Calderex.Vim.VsanHostWipeDiskRequest inValue = new Evteto.Calderex.Vim.VsanHostWipeDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostWipeDiskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the wipe status query; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostQueryWipeDiskResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryWipeDisk(Evteto.Calderex.Vim.VsanHostQueryWipeDiskRequest request)
        {
            return base.Channel.VsanHostQueryWipeDisk(request);
        }

        /// <summary>
        /// Returns one status array for the disks given; the array comes straight from the response
        /// without checks against the input length.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostWipeDiskStatus[] VsanHostQueryWipeDisk(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            Evteto.Calderex.Vim.VsanHostQueryWipeDiskRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryWipeDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            Evteto.Calderex.Vim.VsanHostQueryWipeDiskResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryWipeDisk(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning wipe status member; not unwrapped here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryWipeDiskResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostQueryWipeDiskAsync(Evteto.Calderex.Vim.VsanHostQueryWipeDiskRequest request)
        {
            return base.Channel.VsanHostQueryWipeDiskAsync(request);
        }

        /// <summary>
        /// Async wipe status wrapper; the caller reads returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostQueryWipeDiskResponse> VsanHostQueryWipeDiskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            Evteto.Calderex.Vim.VsanHostQueryWipeDiskRequest inValue = new Evteto.Calderex.Vim.VsanHostQueryWipeDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostQueryWipeDiskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the abort request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanHostAbortWipeDiskResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanHostAbortWipeDisk(Evteto.Calderex.Vim.VsanHostAbortWipeDiskRequest request)
        {
            return base.Channel.VsanHostAbortWipeDisk(request);
        }

        /// <summary>
        /// Sends the disks whose wipe should be aborted and returns the per-disk status array from
        /// the response.
        /// </summary>
        public Evteto.Calderex.Vim.VsanHostAbortWipeDiskStatus[] VsanHostAbortWipeDisk(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            Evteto.Calderex.Vim.VsanHostAbortWipeDiskRequest inValue = new Evteto.Calderex.Vim.VsanHostAbortWipeDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            Evteto.Calderex.Vim.VsanHostAbortWipeDiskResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostAbortWipeDisk(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning abort member; returns the channel's task unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostAbortWipeDiskResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanHostAbortWipeDiskAsync(Evteto.Calderex.Vim.VsanHostAbortWipeDiskRequest request)
        {
            return base.Channel.VsanHostAbortWipeDiskAsync(request);
        }

        /// <summary>
        /// Async abort wrapper with the same two fields as the synchronous one.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanHostAbortWipeDiskResponse> VsanHostAbortWipeDiskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, string[] disks)
        {
            Evteto.Calderex.Vim.VsanHostAbortWipeDiskRequest inValue = new Evteto.Calderex.Vim.VsanHostAbortWipeDiskRequest();
            inValue._this = _this;
            inValue.disks = disks;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanHostAbortWipeDiskAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the scan request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVibScanResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanVibScan(Evteto.Calderex.Vim.VsanVibScanRequest request)
        {
            return base.Channel.VsanVibScan(request);
        }

        /// <summary>
        /// Takes two references, the called object _this and a separate cluster, and copies both
        /// with vibSpecs into the request before returning the scan result array.
        /// </summary>
        public Evteto.Calderex.Vim.VsanVibScanResult[] VsanVibScan(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVibSpec[] vibSpecs)
        {
            Evteto.Calderex.Vim.VsanVibScanRequest inValue = new Evteto.Calderex.Vim.VsanVibScanRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vibSpecs = vibSpecs;
            Evteto.Calderex.Vim.VsanVibScanResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVibScan(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning scan member; not unwrapped here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVibScanResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVibScanAsync(Evteto.Calderex.Vim.VsanVibScanRequest request)
        {
            return base.Channel.VsanVibScanAsync(request);
        }

        /// <summary>
        /// Same three-field scan request, returned as a task of the whole response.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVibScanResponse> VsanVibScanAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVibSpec[] vibSpecs)
        {
            Evteto.Calderex.Vim.VsanVibScanRequest inValue = new Evteto.Calderex.Vim.VsanVibScanRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vibSpecs = vibSpecs;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVibScanAsync(inValue);
        }

        /// <summary>
        /// Explicit member for the install request; forwards it unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Evteto.Calderex.Vim.VsanVibInstall_TaskResponse Evteto.Calderex.Vim.VsanhealthPortType.VsanVibInstall_Task(Evteto.Calderex.Vim.VsanVibInstall_TaskRequest request)
        {
            return base.Channel.VsanVibInstall_Task(request);
        }

        /// <summary>
        /// Builds an eight-field request. scanResults has the element type that VsanVibScan
        /// returns, so a scan's output can be passed straight in, though nothing here requires it;
        /// rolling and noSigCheck are copied as given and the returned reference comes from the
        /// response.
        /// </summary>
        public Evteto.Calderex.Vim.ManagedObjectReference VsanVibInstall_Task(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVibSpec[] vibSpecs, Evteto.Calderex.Vim.VsanVibScanResult[] scanResults, Evteto.Calderex.Vim.VsanHclFirmwareUpdateSpec[] firmwareSpecs, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec, bool rolling, bool noSigCheck)
        {
            Evteto.Calderex.Vim.VsanVibInstall_TaskRequest inValue = new Evteto.Calderex.Vim.VsanVibInstall_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vibSpecs = vibSpecs;
            inValue.scanResults = scanResults;
            inValue.firmwareSpecs = firmwareSpecs;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.rolling = rolling;
            inValue.noSigCheck = noSigCheck;
            Evteto.Calderex.Vim.VsanVibInstall_TaskResponse retVal = ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVibInstall_Task(inValue);
            return retVal.returnval;
        }

        /// <summary>
        /// Task-returning install member; returns the channel's task unawaited.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVibInstall_TaskResponse> Evteto.Calderex.Vim.VsanhealthPortType.VsanVibInstall_TaskAsync(Evteto.Calderex.Vim.VsanVibInstall_TaskRequest request)
        {
            return base.Channel.VsanVibInstall_TaskAsync(request);
        }

        /// <summary>
        /// Fills the same eight fields as the synchronous install and returns the task of the whole
        /// response.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVibInstall_TaskResponse> VsanVibInstall_TaskAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster, Evteto.Calderex.Vim.VsanVibSpec[] vibSpecs, Evteto.Calderex.Vim.VsanVibScanResult[] scanResults, Evteto.Calderex.Vim.VsanHclFirmwareUpdateSpec[] firmwareSpecs, Evteto.Calderex.Vim.HostMaintenanceSpec maintenanceSpec, bool rolling, bool noSigCheck)
        {
            Evteto.Calderex.Vim.VsanVibInstall_TaskRequest inValue = new Evteto.Calderex.Vim.VsanVibInstall_TaskRequest();
            inValue._this = _this;
            inValue.cluster = cluster;
            inValue.vibSpecs = vibSpecs;
            inValue.scanResults = scanResults;
            inValue.firmwareSpecs = firmwareSpecs;
            inValue.maintenanceSpec = maintenanceSpec;
            inValue.rolling = rolling;
            inValue.noSigCheck = noSigCheck;
            return ((Evteto.Calderex.Vim.VsanhealthPortType)(this)).VsanVibInstall_TaskAsync(inValue);
        }

        /// <summary>
        /// Direct pass-through of the two references, returning the preflight status object from
        /// the channel.
        /// </summary>
        public Evteto.Calderex.Vim.VsanVibInstallPreflightStatus VsanVibInstallPreflightCheck(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster)
        {
            return base.Channel.VsanVibInstallPreflightCheck(_this, cluster);
        }

        /// <summary>
        /// Async form of the preflight check.
        /// </summary>
        public System.Threading.Tasks.Task<Evteto.Calderex.Vim.VsanVibInstallPreflightStatus> VsanVibInstallPreflightCheckAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.ManagedObjectReference cluster)
        {
            return base.Channel.VsanVibInstallPreflightCheckAsync(_this, cluster);
        }

        /// <summary>
        /// Direct pass-through: spec goes to the channel unchanged and the string reply is returned
        /// as is.
        /// </summary>
        public string VsanPrepareVsanForVcsa(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanPrepareVsanForVcsaSpec spec)
        {
            return base.Channel.VsanPrepareVsanForVcsa(_this, spec);
        }

        /// <summary>
        /// Async form of the prepare call, returning the channel's Task&lt;string&gt;.
        /// </summary>
        public System.Threading.Tasks.Task<string> VsanPrepareVsanForVcsaAsync(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanPrepareVsanForVcsaSpec spec)
        {
            return base.Channel.VsanPrepareVsanForVcsaAsync(_this, spec);
        }

        /// <summary>
        /// Direct pass-through of the post-deploy spec; the string reply from the channel is
        /// returned unchanged.
        /// </summary>
        public string VsanPostConfigForVcsa(Evteto.Calderex.Vim.ManagedObjectReference _this, Evteto.Calderex.Vim.VsanVcPostDeployConfigSpec spec)
        {
            return base.Channel.VsanPostConfigForVcsa(_this, spec);
        }
    }
}

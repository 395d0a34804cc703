/*
 * Forwards host, lease and filter operations of the VimPortType service contract to the WCF
 * channel held by ClientBase. Each operation comes in three forms: a blocking call, a Begin method
 * that starts the call and returns an IAsyncResult, and an End method that takes that IAsyncResult
 * and yields the outcome. Most forms pass their arguments straight to base.Channel. For operations
 * whose contract uses request and response message objects, an explicit interface member does the
 * channel call, and a public overload packs loose arguments into a new request, calls that member
 * through a cast to VimPortType, and returns the response's returnval. No state is kept here
 * beyond the channel ClientBase owns, so the only required order is that each End call receives
 * the IAsyncResult from its matching Begin call.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {

        /// <summary>
        /// Finishes an asynchronous disconnect. The result must be the IAsyncResult that the
        /// matching Begin call returned. The call waits for the channel operation to end and passes
        /// on either the returned reference or the exception the operation raised.
        /// </summary>
        public ManagedObjectReference EndDisconnectHost_Task(System.IAsyncResult result) {
            return base.Channel.EndDisconnectHost_Task(result);
        }

        /// <summary>
        /// Blocking form: the four arguments go to the channel unchanged and in the same order.
        /// Nothing is checked here, so a null maintenanceSpec or any timeout value reaches the
        /// service exactly as given.
        /// </summary>
        public ManagedObjectReference EnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, HostMaintenanceSpec maintenanceSpec) {
            return base.Channel.EnterMaintenanceMode_Task(_this, timeout, evacuatePoweredOffVms, maintenanceSpec);
        }

        /// <summary>
        /// Returns as soon as the call is started. WCF invokes the callback, if one is given, when
        /// the operation completes, and asyncState comes back through IAsyncResult.AsyncState. Pass
        /// the returned IAsyncResult to EndEnterMaintenanceMode_Task to get the reference or the
        /// fault.
        /// </summary>
        public System.IAsyncResult BeginEnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, HostMaintenanceSpec maintenanceSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnterMaintenanceMode_Task(_this, timeout, evacuatePoweredOffVms, maintenanceSpec, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginEnterMaintenanceMode_Task. Calling it from
        /// inside the Begin callback does not block, because the operation has already completed by
        /// then.
        /// </summary>
        public ManagedObjectReference EndEnterMaintenanceMode_Task(System.IAsyncResult result) {
            return base.Channel.EndEnterMaintenanceMode_Task(result);
        }

        /// <summary>
        /// Takes only a target and a timeout; unlike the enter form it has no evacuation flag or
        /// spec. The timeout is forwarded as is.
        /// </summary>
        public ManagedObjectReference ExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout) {
            return base.Channel.ExitMaintenanceMode_Task(_this, timeout);
        }

        public System.IAsyncResult BeginExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExitMaintenanceMode_Task(_this, timeout, callback, asyncState);
        }

        public ManagedObjectReference EndExitMaintenanceMode_Task(System.IAsyncResult result) {
            return base.Channel.EndExitMaintenanceMode_Task(result);
        }

        /// <summary>
        /// The force flag goes to the channel unchanged. This reboot call and the shutdown call
        /// below have the same shape and differ only in the contract operation they reach.
        /// </summary>
        public ManagedObjectReference RebootHost_Task(ManagedObjectReference _this, bool force) {
            return base.Channel.RebootHost_Task(_this, force);
        }

        public System.IAsyncResult BeginRebootHost_Task(ManagedObjectReference _this, bool force, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRebootHost_Task(_this, force, callback, asyncState);
        }

        public ManagedObjectReference EndRebootHost_Task(System.IAsyncResult result) {
            return base.Channel.EndRebootHost_Task(result);
        }

        /// <summary>
        /// Same argument shape as RebootHost_Task: a target plus a force flag, forwarded without
        /// any check.
        /// </summary>
        public ManagedObjectReference ShutdownHost_Task(ManagedObjectReference _this, bool force) {
            return base.Channel.ShutdownHost_Task(_this, force);
        }

        public System.IAsyncResult BeginShutdownHost_Task(ManagedObjectReference _this, bool force, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginShutdownHost_Task(_this, force, callback, asyncState);
        }

        public ManagedObjectReference EndShutdownHost_Task(System.IAsyncResult result) {
            return base.Channel.EndShutdownHost_Task(result);
        }

        /// <summary>
        /// The int and the bool must stay in this order, because the overload passes them
        /// positionally to the contract method with the same signature.
        /// </summary>
        public ManagedObjectReference PowerDownHostToStandBy_Task(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms) {
            return base.Channel.PowerDownHostToStandBy_Task(_this, timeoutSec, evacuatePoweredOffVms);
        }

        public System.IAsyncResult BeginPowerDownHostToStandBy_Task(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPowerDownHostToStandBy_Task(_this, timeoutSec, evacuatePoweredOffVms, callback, asyncState);
        }

        public ManagedObjectReference EndPowerDownHostToStandBy_Task(System.IAsyncResult result) {
            return base.Channel.EndPowerDownHostToStandBy_Task(result);
        }

        /// <summary>
        /// Takes a target and timeoutSec only; no evacuation flag is involved when coming back from
        /// standby.
        /// </summary>
        public ManagedObjectReference PowerUpHostFromStandBy_Task(ManagedObjectReference _this, int timeoutSec) {
            return base.Channel.PowerUpHostFromStandBy_Task(_this, timeoutSec);
        }

        public System.IAsyncResult BeginPowerUpHostFromStandBy_Task(ManagedObjectReference _this, int timeoutSec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPowerUpHostFromStandBy_Task(_this, timeoutSec, callback, asyncState);
        }

        public ManagedObjectReference EndPowerUpHostFromStandBy_Task(System.IAsyncResult result) {
            return base.Channel.EndPowerUpHostFromStandBy_Task(result);
        }

        /// <summary>
        /// Returns the service's long result directly rather than a reference. memorySize is a long
        /// while videoRamSize and numVcpus are ints, so callers passing larger values for the last
        /// two must narrow them first.
        /// </summary>
        public long QueryMemoryOverhead(ManagedObjectReference _this, long memorySize, int videoRamSize, int numVcpus) {
            return base.Channel.QueryMemoryOverhead(_this, memorySize, videoRamSize, numVcpus);
        }

        public System.IAsyncResult BeginQueryMemoryOverhead(ManagedObjectReference _this, long memorySize, int videoRamSize, int numVcpus, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryMemoryOverhead(_this, memorySize, videoRamSize, numVcpus, callback, asyncState);
        }

        public long EndQueryMemoryOverhead(System.IAsyncResult result) {
            return base.Channel.EndQueryMemoryOverhead(result);
        }

        /// <summary>
        /// Variant that sends a whole VirtualMachineConfigInfo instead of three separate numbers.
        /// The object is handed to the channel for serialization exactly as the caller built it.
        /// </summary>
        public long QueryMemoryOverheadEx(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo) {
            return base.Channel.QueryMemoryOverheadEx(_this, vmConfigInfo);
        }

        public System.IAsyncResult BeginQueryMemoryOverheadEx(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryMemoryOverheadEx(_this, vmConfigInfo, callback, asyncState);
        }

        /// <summary>
        /// Yields the long result of the asynchronous variant; the IAsyncResult must come from
        /// BeginQueryMemoryOverheadEx.
        /// </summary>
        public long EndQueryMemoryOverheadEx(System.IAsyncResult result) {
            return base.Channel.EndQueryMemoryOverheadEx(result);
        }

        /// <summary>
        /// Takes only the target reference and forwards it; there are no other arguments to
        /// validate.
        /// </summary>
        public ManagedObjectReference ReconfigureHostForDAS_Task(ManagedObjectReference _this) {
            return base.Channel.ReconfigureHostForDAS_Task(_this);
        }

        public System.IAsyncResult BeginReconfigureHostForDAS_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureHostForDAS_Task(_this, callback, asyncState);
        }

        public ManagedObjectReference EndReconfigureHostForDAS_Task(System.IAsyncResult result) {
            return base.Channel.EndReconfigureHostForDAS_Task(result);
        }

        /// <summary>
        /// Returns nothing. The blocking call comes back once the channel call finishes, and a
        /// failure surfaces only as an exception thrown here.
        /// </summary>
        public void UpdateFlags(ManagedObjectReference _this, HostFlagInfo flagInfo) {
            base.Channel.UpdateFlags(_this, flagInfo);
        }

        public System.IAsyncResult BeginUpdateFlags(ManagedObjectReference _this, HostFlagInfo flagInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateFlags(_this, flagInfo, callback, asyncState);
        }

        /// <summary>
        /// Even with no return value, End should still be called with the Begin result, because
        /// that is the only point where a failure of the asynchronous call is thrown to the caller.
        /// </summary>
        public void EndUpdateFlags(System.IAsyncResult result) {
            base.Channel.EndUpdateFlags(result);
        }

        /// <summary>
        /// Enter and exit lockdown are separate operations with identical shapes: a target
        /// reference and no result.
        /// </summary>
        public void EnterLockdownMode(ManagedObjectReference _this) {
            base.Channel.EnterLockdownMode(_this);
        }

        public System.IAsyncResult BeginEnterLockdownMode(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnterLockdownMode(_this, callback, asyncState);
        }

        public void EndEnterLockdownMode(System.IAsyncResult result) {
            base.Channel.EndEnterLockdownMode(result);
        }

        public void ExitLockdownMode(ManagedObjectReference _this) {
            base.Channel.ExitLockdownMode(_this);
        }

        public System.IAsyncResult BeginExitLockdownMode(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExitLockdownMode(_this, callback, asyncState);
        }

        /// <summary>
        /// Completes the asynchronous exit and rethrows any fault; there is no value to return.
        /// </summary>
        public void EndExitLockdownMode(System.IAsyncResult result) {
            base.Channel.EndExitLockdownMode(result);
        }

        /// <summary>
        /// Returns a HostServiceTicket object from the service rather than a reference or a number.
        /// </summary>
        public HostServiceTicket AcquireCimServicesTicket(ManagedObjectReference _this) {
            return base.Channel.AcquireCimServicesTicket(_this);
        }

        public System.IAsyncResult BeginAcquireCimServicesTicket(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcquireCimServicesTicket(_this, callback, asyncState);
        }

        public HostServiceTicket EndAcquireCimServicesTicket(System.IAsyncResult result) {
            return base.Channel.EndAcquireCimServicesTicket(result);
        }

        public void UpdateIpmi(ManagedObjectReference _this, HostIpmiInfo ipmiInfo) {
            base.Channel.UpdateIpmi(_this, ipmiInfo);
        }

        public System.IAsyncResult BeginUpdateIpmi(ManagedObjectReference _this, HostIpmiInfo ipmiInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateIpmi(_this, ipmiInfo, callback, asyncState);
        }

        public void EndUpdateIpmi(System.IAsyncResult result) {
            base.Channel.EndUpdateIpmi(result);
        }

        /// <summary>
        /// Returns the service's long value unchanged; any unit or meaning is set by the service,
        /// not here.
        /// </summary>
        public long RetrieveHardwareUptime(ManagedObjectReference _this) {
            return base.Channel.RetrieveHardwareUptime(_this);
        }

        public System.IAsyncResult BeginRetrieveHardwareUptime(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveHardwareUptime(_this, callback, asyncState);
        }

        public long EndRetrieveHardwareUptime(System.IAsyncResult result) {
            return base.Channel.EndRetrieveHardwareUptime(result);
        }

        /// <summary>
        /// Takes only the target. This class forwards it without checking the target's state and
        /// enforces no order among the crypto calls below.
        /// </summary>
        public void PrepareCrypto(ManagedObjectReference _this) {
            base.Channel.PrepareCrypto(_this);
        }

        public System.IAsyncResult BeginPrepareCrypto(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrepareCrypto(_this, callback, asyncState);
        }

        public void EndPrepareCrypto(System.IAsyncResult result) {
            base.Channel.EndPrepareCrypto(result);
        }

        /// <summary>
        /// keyPlain is handed to the channel as given. This class neither stores nor clears it, so
        /// its lifetime after the call is up to the caller.
        /// </summary>
        public void EnableCrypto(ManagedObjectReference _this, CryptoKeyPlain keyPlain) {
            base.Channel.EnableCrypto(_this, keyPlain);
        }

        public System.IAsyncResult BeginEnableCrypto(ManagedObjectReference _this, CryptoKeyPlain keyPlain, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableCrypto(_this, keyPlain, callback, asyncState);
        }

        public void EndEnableCrypto(System.IAsyncResult result) {
            base.Channel.EndEnableCrypto(result);
        }

        /// <summary>
        /// Sends a CryptoKeyId, not key material, to the channel, together with the target
        /// reference.
        /// </summary>
        public void ConfigureCryptoKey(ManagedObjectReference _this, CryptoKeyId keyId) {
            base.Channel.ConfigureCryptoKey(_this, keyId);
        }

        public System.IAsyncResult BeginConfigureCryptoKey(ManagedObjectReference _this, CryptoKeyId keyId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConfigureCryptoKey(_this, keyId, callback, asyncState);
        }

        public void EndConfigureCryptoKey(System.IAsyncResult result) {
            base.Channel.EndConfigureCryptoKey(result);
        }

        /// <summary>
        /// Returns the string from the service as received; this code does not trim or check it.
        /// </summary>
        public string QueryProductLockerLocation(ManagedObjectReference _this) {
            return base.Channel.QueryProductLockerLocation(_this);
        }

        public System.IAsyncResult BeginQueryProductLockerLocation(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryProductLockerLocation(_this, callback, asyncState);
        }

        public string EndQueryProductLockerLocation(System.IAsyncResult result) {
            return base.Channel.EndQueryProductLockerLocation(result);
        }

        /// <summary>
        /// The path string is forwarded unchanged, and the call returns the reference the service
        /// gives back.
        /// </summary>
        public ManagedObjectReference UpdateProductLockerLocation_Task(ManagedObjectReference _this, string path) {
            return base.Channel.UpdateProductLockerLocation_Task(_this, path);
        }

        public System.IAsyncResult BeginUpdateProductLockerLocation_Task(ManagedObjectReference _this, string path, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateProductLockerLocation_Task(_this, path, callback, asyncState);
        }

        public ManagedObjectReference EndUpdateProductLockerLocation_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateProductLockerLocation_Task(result);
        }

        /// <summary>
        /// Another plain long query forwarded straight to the channel.
        /// </summary>
        public long RetrieveFreeEpcMemory(ManagedObjectReference _this) {
            return base.Channel.RetrieveFreeEpcMemory(_this);
        }

        public System.IAsyncResult BeginRetrieveFreeEpcMemory(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveFreeEpcMemory(_this, callback, asyncState);
        }

        public long EndRetrieveFreeEpcMemory(System.IAsyncResult result) {
            return base.Channel.EndRetrieveFreeEpcMemory(result);
        }

        /// <summary>
        /// Explicit implementation for the message-contract form. It is reachable only through a
        /// VimPortType reference, and the EditorBrowsable Advanced attribute hides it from some
        /// editor completion lists. It passes the request object straight to the channel and
        /// returns the response object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeaseGetManifestResponse VimPortType.HttpNfcLeaseGetManifest(HttpNfcLeaseGetManifestRequest request) {
            return base.Channel.HttpNfcLeaseGetManifest(request);
        }

        /// <summary>
        /// Convenience overload: wraps _this in a fresh request, so callers never build message
        /// objects, and unwraps the manifest array from the response.
        /// </summary>
        public HttpNfcLeaseManifestEntry[] HttpNfcLeaseGetManifest(ManagedObjectReference _this) {
            HttpNfcLeaseGetManifestRequest inValue = new HttpNfcLeaseGetManifestRequest();
            inValue._this = _this;
            // The cast to VimPortType is what selects the explicit member above. Without it,
            // overload resolution would look only at the public members, and none of them accepts
            // a request object.
            HttpNfcLeaseGetManifestResponse retVal = ((VimPortType)(this)).HttpNfcLeaseGetManifest(inValue);
            // The array comes back exactly as the response carries it; this code adds no check for
            // null or empty.
            return retVal.returnval;
        }

        /// <summary>
        /// Asynchronous counterpart that takes the request object. Like the blocking version, it is
        /// reached only through the interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHttpNfcLeaseGetManifest(HttpNfcLeaseGetManifestRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHttpNfcLeaseGetManifest(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same single-field request as the blocking overload and starts the call
        /// through the explicit Begin member, forwarding the callback and state untouched.
        /// </summary>
        public System.IAsyncResult BeginHttpNfcLeaseGetManifest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            HttpNfcLeaseGetManifestRequest inValue = new HttpNfcLeaseGetManifestRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginHttpNfcLeaseGetManifest(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeaseGetManifestResponse VimPortType.EndHttpNfcLeaseGetManifest(System.IAsyncResult result) {
            return base.Channel.EndHttpNfcLeaseGetManifest(result);
        }

        /// <summary>
        /// Ends the call through the explicit End member, then takes returnval. The IAsyncResult
        /// must come from one of the two Begin forms for this operation.
        /// </summary>
        public HttpNfcLeaseManifestEntry[] EndHttpNfcLeaseGetManifest(System.IAsyncResult result) {
            HttpNfcLeaseGetManifestResponse retVal = ((VimPortType)(this)).EndHttpNfcLeaseGetManifest(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Message-contract form for setting checksum types; the response object it returns is
        /// discarded by the public overload below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeaseSetManifestChecksumTypeResponse VimPortType.HttpNfcLeaseSetManifestChecksumType(HttpNfcLeaseSetManifestChecksumTypeRequest request) {
            return base.Channel.HttpNfcLeaseSetManifestChecksumType(request);
        }

        /// <summary>
        /// Packs _this and deviceUrlsToChecksumTypes into a new request. The same array reference
        /// is assigned, so later changes the caller makes to it before serialization would be
        /// visible.
        /// </summary>
        public void HttpNfcLeaseSetManifestChecksumType(ManagedObjectReference _this, KeyValue[] deviceUrlsToChecksumTypes) {
            HttpNfcLeaseSetManifestChecksumTypeRequest inValue = new HttpNfcLeaseSetManifestChecksumTypeRequest();
            inValue._this = _this;
            inValue.deviceUrlsToChecksumTypes = deviceUrlsToChecksumTypes;
            ((VimPortType)(this)).HttpNfcLeaseSetManifestChecksumType(inValue);
        }

        /// <summary>
        /// Starts the checksum-type call with an already-built request object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHttpNfcLeaseSetManifestChecksumType(HttpNfcLeaseSetManifestChecksumTypeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHttpNfcLeaseSetManifestChecksumType(request, callback, asyncState);
        }

        /// <summary>
        /// Asynchronous overload that fills the request in the same field order as the blocking
        /// one, then delegates to the explicit Begin member.
        /// </summary>
        public System.IAsyncResult BeginHttpNfcLeaseSetManifestChecksumType(ManagedObjectReference _this, KeyValue[] deviceUrlsToChecksumTypes, System.AsyncCallback callback, object asyncState) {
            HttpNfcLeaseSetManifestChecksumTypeRequest inValue = new HttpNfcLeaseSetManifestChecksumTypeRequest();
            inValue._this = _this;
            inValue.deviceUrlsToChecksumTypes = deviceUrlsToChecksumTypes;
            return ((VimPortType)(this)).BeginHttpNfcLeaseSetManifestChecksumType(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the raw response object; only callers holding a VimPortType reference ever see
        /// it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeaseSetManifestChecksumTypeResponse VimPortType.EndHttpNfcLeaseSetManifestChecksumType(System.IAsyncResult result) {
            return base.Channel.EndHttpNfcLeaseSetManifestChecksumType(result);
        }

        /// <summary>
        /// Completes the call and ignores the response. It is still needed to wait for completion
        /// and to surface any fault.
        /// </summary>
        public void EndHttpNfcLeaseSetManifestChecksumType(System.IAsyncResult result) {
            ((VimPortType)(this)).EndHttpNfcLeaseSetManifestChecksumType(result);
        }

        /// <summary>
        /// Takes only the target reference, with no result to return.
        /// </summary>
        public void HttpNfcLeaseComplete(ManagedObjectReference _this) {
            base.Channel.HttpNfcLeaseComplete(_this);
        }

        public System.IAsyncResult BeginHttpNfcLeaseComplete(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHttpNfcLeaseComplete(_this, callback, asyncState);
        }

        public void EndHttpNfcLeaseComplete(System.IAsyncResult result) {
            base.Channel.EndHttpNfcLeaseComplete(result);
        }

        /// <summary>
        /// The LocalizedMethodFault is sent along as data in the call, and may be null if the
        /// contract allows it. Nothing is thrown locally because of it.
        /// </summary>
        public void HttpNfcLeaseAbort(ManagedObjectReference _this, LocalizedMethodFault fault) {
            base.Channel.HttpNfcLeaseAbort(_this, fault);
        }

        public System.IAsyncResult BeginHttpNfcLeaseAbort(ManagedObjectReference _this, LocalizedMethodFault fault, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHttpNfcLeaseAbort(_this, fault, callback, asyncState);
        }

        public void EndHttpNfcLeaseAbort(System.IAsyncResult result) {
            base.Channel.EndHttpNfcLeaseAbort(result);
        }

        /// <summary>
        /// percent is an int passed with no range check here, so a value such as 150 or -1 reaches
        /// the service unchanged.
        /// </summary>
        public void HttpNfcLeaseProgress(ManagedObjectReference _this, int percent) {
            base.Channel.HttpNfcLeaseProgress(_this, percent);
        }

        public System.IAsyncResult BeginHttpNfcLeaseProgress(ManagedObjectReference _this, int percent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHttpNfcLeaseProgress(_this, percent, callback, asyncState);
        }

        /// <summary>
        /// Completes the progress call asynchronously; void, so it exists only to wait and to
        /// rethrow failures.
        /// </summary>
        public void EndHttpNfcLeaseProgress(System.IAsyncResult result) {
            base.Channel.EndHttpNfcLeaseProgress(result);
        }

        /// <summary>
        /// Message-contract form whose response carries a reference in returnval.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeasePullFromUrls_TaskResponse VimPortType.HttpNfcLeasePullFromUrls_Task(HttpNfcLeasePullFromUrls_TaskRequest request) {
            return base.Channel.HttpNfcLeasePullFromUrls_Task(request);
        }

        /// <summary>
        /// Copies _this and files into a new request and returns the reference from the response.
        /// The files array is assigned, not rebuilt element by element.
        /// </summary>
        public ManagedObjectReference HttpNfcLeasePullFromUrls_Task(ManagedObjectReference _this, HttpNfcLeaseSourceFile[] files) {
            HttpNfcLeasePullFromUrls_TaskRequest inValue = new HttpNfcLeasePullFromUrls_TaskRequest();
            inValue._this = _this;
            inValue.files = files;
            HttpNfcLeasePullFromUrls_TaskResponse retVal = ((VimPortType)(this)).HttpNfcLeasePullFromUrls_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHttpNfcLeasePullFromUrls_Task(HttpNfcLeasePullFromUrls_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHttpNfcLeasePullFromUrls_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Mirrors the blocking overload's request setup before starting the asynchronous call.
        /// </summary>
        public System.IAsyncResult BeginHttpNfcLeasePullFromUrls_Task(ManagedObjectReference _this, HttpNfcLeaseSourceFile[] files, System.AsyncCallback callback, object asyncState) {
            HttpNfcLeasePullFromUrls_TaskRequest inValue = new HttpNfcLeasePullFromUrls_TaskRequest();
            inValue._this = _this;
            inValue.files = files;
            return ((VimPortType)(this)).BeginHttpNfcLeasePullFromUrls_Task(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeasePullFromUrls_TaskResponse VimPortType.EndHttpNfcLeasePullFromUrls_Task(System.IAsyncResult result) {
            return base.Channel.EndHttpNfcLeasePullFromUrls_Task(result);
        }

        /// <summary>
        /// Unwraps returnval from the response obtained through the explicit End member.
        /// </summary>
        public ManagedObjectReference EndHttpNfcLeasePullFromUrls_Task(System.IAsyncResult result) {
            HttpNfcLeasePullFromUrls_TaskResponse retVal = ((VimPortType)(this)).EndHttpNfcLeasePullFromUrls_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Message-contract form for probing URLs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeaseProbeUrlsResponse VimPortType.HttpNfcLeaseProbeUrls(HttpNfcLeaseProbeUrlsRequest request) {
            return base.Channel.HttpNfcLeaseProbeUrls(request);
        }

        /// <summary>
        /// The request carries three fields: the target, the files and the timeout. All three must
        /// be set before the call, because the request is serialized as a whole.
        /// </summary>
        public HttpNfcLeaseProbeResult[] HttpNfcLeaseProbeUrls(ManagedObjectReference _this, HttpNfcLeaseSourceFile[] files, int timeout) {
            HttpNfcLeaseProbeUrlsRequest inValue = new HttpNfcLeaseProbeUrlsRequest();
            inValue._this = _this;
            inValue.files = files;
            inValue.timeout = timeout;
            HttpNfcLeaseProbeUrlsResponse retVal = ((VimPortType)(this)).HttpNfcLeaseProbeUrls(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginHttpNfcLeaseProbeUrls(HttpNfcLeaseProbeUrlsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHttpNfcLeaseProbeUrls(request, callback, asyncState);
        }

        /// <summary>
        /// Fills the same three fields as the blocking overload; leaving one unset would send the
        /// request type's default value for that field.
        /// </summary>
        public System.IAsyncResult BeginHttpNfcLeaseProbeUrls(ManagedObjectReference _this, HttpNfcLeaseSourceFile[] files, int timeout, System.AsyncCallback callback, object asyncState) {
            HttpNfcLeaseProbeUrlsRequest inValue = new HttpNfcLeaseProbeUrlsRequest();
            inValue._this = _this;
            inValue.files = files;
            inValue.timeout = timeout;
            return ((VimPortType)(this)).BeginHttpNfcLeaseProbeUrls(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HttpNfcLeaseProbeUrlsResponse VimPortType.EndHttpNfcLeaseProbeUrls(System.IAsyncResult result) {
            return base.Channel.EndHttpNfcLeaseProbeUrls(result);
        }

        /// <summary>
        /// Returns the probe result array from returnval unchanged.
        /// </summary>
        public HttpNfcLeaseProbeResult[] EndHttpNfcLeaseProbeUrls(System.IAsyncResult result) {
            HttpNfcLeaseProbeUrlsResponse retVal = ((VimPortType)(this)).EndHttpNfcLeaseProbeUrls(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Plain forwarding of three arguments; vibUrl and compRes are not checked locally.
        /// </summary>
        public ManagedObjectReference InstallIoFilter_Task(ManagedObjectReference _this, string vibUrl, ManagedObjectReference compRes) {
            return base.Channel.InstallIoFilter_Task(_this, vibUrl, compRes);
        }

        public System.IAsyncResult BeginInstallIoFilter_Task(ManagedObjectReference _this, string vibUrl, ManagedObjectReference compRes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInstallIoFilter_Task(_this, vibUrl, compRes, callback, asyncState);
        }

        public ManagedObjectReference EndInstallIoFilter_Task(System.IAsyncResult result) {
            return base.Channel.EndInstallIoFilter_Task(result);
        }

        /// <summary>
        /// Same shape as the install call, but takes filterId in place of vibUrl.
        /// </summary>
        public ManagedObjectReference UninstallIoFilter_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            return base.Channel.UninstallIoFilter_Task(_this, filterId, compRes);
        }

        public System.IAsyncResult BeginUninstallIoFilter_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUninstallIoFilter_Task(_this, filterId, compRes, callback, asyncState);
        }

        public ManagedObjectReference EndUninstallIoFilter_Task(System.IAsyncResult result) {
            return base.Channel.EndUninstallIoFilter_Task(result);
        }

        /// <summary>
        /// Argument order here is filterId, compRes, then vibUrl, which differs from
        /// InstallIoFilter_Task, so callers must not assume matching positions.
        /// </summary>
        public ManagedObjectReference UpgradeIoFilter_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, string vibUrl) {
            return base.Channel.UpgradeIoFilter_Task(_this, filterId, compRes, vibUrl);
        }

        public System.IAsyncResult BeginUpgradeIoFilter_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, string vibUrl, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpgradeIoFilter_Task(_this, filterId, compRes, vibUrl, callback, asyncState);
        }

        public ManagedObjectReference EndUpgradeIoFilter_Task(System.IAsyncResult result) {
            return base.Channel.EndUpgradeIoFilter_Task(result);
        }

        /// <summary>
        /// Returns an IoFilterQueryIssueResult object straight from the channel.
        /// </summary>
        public IoFilterQueryIssueResult QueryIoFilterIssues(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            return base.Channel.QueryIoFilterIssues(_this, filterId, compRes);
        }

        public System.IAsyncResult BeginQueryIoFilterIssues(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryIoFilterIssues(_this, filterId, compRes, callback, asyncState);
        }

        public IoFilterQueryIssueResult EndQueryIoFilterIssues(System.IAsyncResult result) {
            return base.Channel.EndQueryIoFilterIssues(result);
        }

        /// <summary>
        /// Message-contract form of the filter-info query.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIoFilterInfoResponse VimPortType.QueryIoFilterInfo(QueryIoFilterInfoRequest request) {
            return base.Channel.QueryIoFilterInfo(request);
        }

        /// <summary>
        /// Wraps _this and compRes into a request and returns the ClusterIoFilterInfo array from
        /// returnval.
        /// </summary>
        public ClusterIoFilterInfo[] QueryIoFilterInfo(ManagedObjectReference _this, ManagedObjectReference compRes) {
            QueryIoFilterInfoRequest inValue = new QueryIoFilterInfoRequest();
            inValue._this = _this;
            inValue.compRes = compRes;
            QueryIoFilterInfoResponse retVal = ((VimPortType)(this)).QueryIoFilterInfo(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryIoFilterInfo(QueryIoFilterInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryIoFilterInfo(request, callback, asyncState);
        }

        /// <summary>
        /// Asynchronous overload with the same two request fields, delegating through the interface
        /// cast.
        /// </summary>
        public System.IAsyncResult BeginQueryIoFilterInfo(ManagedObjectReference _this, ManagedObjectReference compRes, System.AsyncCallback callback, object asyncState) {
            QueryIoFilterInfoRequest inValue = new QueryIoFilterInfoRequest();
            inValue._this = _this;
            inValue.compRes = compRes;
            return ((VimPortType)(this)).BeginQueryIoFilterInfo(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryIoFilterInfoResponse VimPortType.EndQueryIoFilterInfo(System.IAsyncResult result) {
            return base.Channel.EndQueryIoFilterInfo(result);
        }

        /// <summary>
        /// Completes the query via the explicit End member and unwraps the array.
        /// </summary>
        public ClusterIoFilterInfo[] EndQueryIoFilterInfo(System.IAsyncResult result) {
            QueryIoFilterInfoResponse retVal = ((VimPortType)(this)).EndQueryIoFilterInfo(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Forwards a filter id and a host reference; the cluster variant below differs only in its
        /// last argument.
        /// </summary>
        public ManagedObjectReference ResolveInstallationErrorsOnHost_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference host) {
            return base.Channel.ResolveInstallationErrorsOnHost_Task(_this, filterId, host);
        }

        public System.IAsyncResult BeginResolveInstallationErrorsOnHost_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResolveInstallationErrorsOnHost_Task(_this, filterId, host, callback, asyncState);
        }

        public ManagedObjectReference EndResolveInstallationErrorsOnHost_Task(System.IAsyncResult result) {
            return base.Channel.EndResolveInstallationErrorsOnHost_Task(result);
        }

        /// <summary>
        /// Takes a cluster reference as the third argument, otherwise the same as the host variant.
        /// </summary>
        public ManagedObjectReference ResolveInstallationErrorsOnCluster_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference cluster) {
            return base.Channel.ResolveInstallationErrorsOnCluster_Task(_this, filterId, cluster);
        }

        public System.IAsyncResult BeginResolveInstallationErrorsOnCluster_Task(ManagedObjectReference _this, string filterId, ManagedObjectReference cluster, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResolveInstallationErrorsOnCluster_Task(_this, filterId, cluster, callback, asyncState);
        }

        public ManagedObjectReference EndResolveInstallationErrorsOnCluster_Task(System.IAsyncResult result) {
            return base.Channel.EndResolveInstallationErrorsOnCluster_Task(result);
        }

        /// <summary>
        /// Message-contract form for listing disks by filter.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDisksUsingFilterResponse VimPortType.QueryDisksUsingFilter(QueryDisksUsingFilterRequest request) {
            return base.Channel.QueryDisksUsingFilter(request);
        }

        /// <summary>
        /// Builds the request from three values, the target, the filter id and compRes, then
        /// returns the VirtualDiskId array from the response.
        /// </summary>
        public VirtualDiskId[] QueryDisksUsingFilter(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes) {
            QueryDisksUsingFilterRequest inValue = new QueryDisksUsingFilterRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.compRes = compRes;
            QueryDisksUsingFilterResponse retVal = ((VimPortType)(this)).QueryDisksUsingFilter(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryDisksUsingFilter(QueryDisksUsingFilterRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDisksUsingFilter(request, callback, asyncState);
        }

        /// <summary>
        /// Fills the same three fields and starts the call through the explicit Begin member,
        /// passing callback and state through.
        /// </summary>
        public System.IAsyncResult BeginQueryDisksUsingFilter(ManagedObjectReference _this, string filterId, ManagedObjectReference compRes, System.AsyncCallback callback, object asyncState) {
            QueryDisksUsingFilterRequest inValue = new QueryDisksUsingFilterRequest();
            inValue._this = _this;
            inValue.filterId = filterId;
            inValue.compRes = compRes;
            return ((VimPortType)(this)).BeginQueryDisksUsingFilter(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDisksUsingFilterResponse VimPortType.EndQueryDisksUsingFilter(System.IAsyncResult result) {
            return base.Channel.EndQueryDisksUsingFilter(result);
        }

        /// <summary>
        /// Must be given the IAsyncResult from a BeginQueryDisksUsingFilter call; it returns the
        /// disk id array exactly as the response holds it.
        /// </summary>
        public VirtualDiskId[] EndQueryDisksUsingFilter(System.IAsyncResult result) {
            QueryDisksUsingFilterResponse retVal = ((VimPortType)(this)).EndQueryDisksUsingFilter(result);
            return retVal.returnval;
        }
    }
}

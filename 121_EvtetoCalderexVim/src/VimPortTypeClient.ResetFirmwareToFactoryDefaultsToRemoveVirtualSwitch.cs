/*
 * Exposes host-management operations of the VimPortType service contract on the client proxy. Each
 * operation comes as a blocking method and a Task-returning twin, and both hand the call to the
 * WCF channel that ClientBase holds. Most methods pass their arguments straight to base.Channel
 * and return its result unchanged. Operations whose contract uses wrapped request and response
 * messages have two layers: an explicit interface implementation that forwards the message object,
 * and a public overload that builds the request from plain arguments and calls that implementation
 * through a cast of this to VimPortType. Nothing here catches exceptions, so channel failures and
 * service faults reach the caller as thrown.
 */
namespace Evteto.Calderex.Vim {
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Returns only when the channel call completes. With no return value, success is known
        /// only by the absence of an exception.
        /// </summary>
        public void ResetFirmwareToFactoryDefaults(ManagedObjectReference _this) {
            base.Channel.ResetFirmwareToFactoryDefaults(_this);
        }
        
        /// <summary>
        /// The channel's Task is returned directly rather than awaited. An exception the channel
        /// throws while starting the call escapes at call time, while a failure reported later
        /// appears only when the Task is awaited. The same holds for every Async method in this
        /// class.
        /// </summary>
        public System.Threading.Tasks.Task ResetFirmwareToFactoryDefaultsAsync(ManagedObjectReference _this) {
            return base.Channel.ResetFirmwareToFactoryDefaultsAsync(_this);
        }
        
        /// <summary>
        /// The string is returned exactly as the channel produced it; this method neither parses
        /// nor checks it.
        /// </summary>
        public string BackupFirmwareConfiguration(ManagedObjectReference _this) {
            return base.Channel.BackupFirmwareConfiguration(_this);
        }
        
        public System.Threading.Tasks.Task<string> BackupFirmwareConfigurationAsync(ManagedObjectReference _this) {
            return base.Channel.BackupFirmwareConfigurationAsync(_this);
        }
        
        /// <summary>
        /// The result is handed back untouched. Using it together with BackupFirmwareConfiguration
        /// or RestoreFirmwareConfiguration is left entirely to the caller, since this class keeps
        /// nothing between calls.
        /// </summary>
        public string QueryFirmwareConfigUploadURL(ManagedObjectReference _this) {
            return base.Channel.QueryFirmwareConfigUploadURL(_this);
        }
        
        public System.Threading.Tasks.Task<string> QueryFirmwareConfigUploadURLAsync(ManagedObjectReference _this) {
            return base.Channel.QueryFirmwareConfigUploadURLAsync(_this);
        }
        
        /// <summary>
        /// force is forwarded unchanged. Its effect is decided by the service, not by any branch
        /// here.
        /// </summary>
        public void RestoreFirmwareConfiguration(ManagedObjectReference _this, bool force) {
            base.Channel.RestoreFirmwareConfiguration(_this, force);
        }
        
        public System.Threading.Tasks.Task RestoreFirmwareConfigurationAsync(ManagedObjectReference _this, bool force) {
            return base.Channel.RestoreFirmwareConfigurationAsync(_this, force);
        }
        
        /// <summary>
        /// Explicit implementation of the message-based contract member, so it can be called only
        /// through a VimPortType reference. EditorBrowsable Advanced keeps it out of default
        /// IntelliSense listings. The whole request object goes to the channel, so whatever fields
        /// the caller set are what is sent.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        RetrieveVgpuDeviceInfoResponse Evteto.Calderex.Vim.VimPortType.RetrieveVgpuDeviceInfo(RetrieveVgpuDeviceInfoRequest request) {
            return base.Channel.RetrieveVgpuDeviceInfo(request);
        }
        
        /// <summary>
        /// Builds a request with only _this set, routes it through the explicit implementation
        /// above and unwraps returnval. The array comes back as the response holds it: it is not
        /// copied, and a null is not replaced with an empty array.
        /// </summary>
        public VirtualMachineVgpuDeviceInfo[] RetrieveVgpuDeviceInfo(ManagedObjectReference _this) {
            RetrieveVgpuDeviceInfoRequest inValue = new RetrieveVgpuDeviceInfoRequest();
            inValue._this = _this;
            // The cast is required because the message-based overload is an explicit interface
            // member. Without it, no method taking a request object would be found on this class.
            RetrieveVgpuDeviceInfoResponse retVal = ((VimPortType)(this)).RetrieveVgpuDeviceInfo(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Async twin of the explicit member above; it forwards the request object and returns the
        /// channel's response task as is.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveVgpuDeviceInfoResponse> Evteto.Calderex.Vim.VimPortType.RetrieveVgpuDeviceInfoAsync(RetrieveVgpuDeviceInfoRequest request) {
            return base.Channel.RetrieveVgpuDeviceInfoAsync(request);
        }
        
        /// <summary>
        /// Unlike the blocking overload, this returns the whole response task rather than the
        /// array, so callers read returnval after awaiting. The request is built before the channel
        /// call, so it uses the value _this has when this method runs.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveVgpuDeviceInfoResponse> RetrieveVgpuDeviceInfoAsync(ManagedObjectReference _this) {
            RetrieveVgpuDeviceInfoRequest inValue = new RetrieveVgpuDeviceInfoRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveVgpuDeviceInfoAsync(inValue);
        }
        
        /// <summary>
        /// Same explicit forwarding as RetrieveVgpuDeviceInfo, with the profile request and
        /// response types.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        RetrieveVgpuProfileInfoResponse Evteto.Calderex.Vim.VimPortType.RetrieveVgpuProfileInfo(RetrieveVgpuProfileInfoRequest request) {
            return base.Channel.RetrieveVgpuProfileInfo(request);
        }
        
        /// <summary>
        /// Wraps _this in a request and unwraps returnval in the same steps as
        /// RetrieveVgpuDeviceInfo; only the message and element types differ.
        /// </summary>
        public VirtualMachineVgpuProfileInfo[] RetrieveVgpuProfileInfo(ManagedObjectReference _this) {
            RetrieveVgpuProfileInfoRequest inValue = new RetrieveVgpuProfileInfoRequest();
            inValue._this = _this;
            RetrieveVgpuProfileInfoResponse retVal = ((VimPortType)(this)).RetrieveVgpuProfileInfo(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveVgpuProfileInfoResponse> Evteto.Calderex.Vim.VimPortType.RetrieveVgpuProfileInfoAsync(RetrieveVgpuProfileInfoRequest request) {
            return base.Channel.RetrieveVgpuProfileInfoAsync(request);
        }
        
        /// <summary>
        /// Returns the response task, not the profile array, so the caller unwraps returnval after
        /// awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveVgpuProfileInfoResponse> RetrieveVgpuProfileInfoAsync(ManagedObjectReference _this) {
            RetrieveVgpuProfileInfoRequest inValue = new RetrieveVgpuProfileInfoRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveVgpuProfileInfoAsync(inValue);
        }
        
        /// <summary>
        /// Nothing local is refreshed; the only effect on this side is the channel round trip.
        /// </summary>
        public void RefreshGraphicsManager(ManagedObjectReference _this) {
            base.Channel.RefreshGraphicsManager(_this);
        }
        
        public System.Threading.Tasks.Task RefreshGraphicsManagerAsync(ManagedObjectReference _this) {
            return base.Channel.RefreshGraphicsManagerAsync(_this);
        }
        
        /// <summary>
        /// The bool comes straight from the channel; no default is substituted if the call fails,
        /// because the exception propagates instead.
        /// </summary>
        public bool IsSharedGraphicsActive(ManagedObjectReference _this) {
            return base.Channel.IsSharedGraphicsActive(_this);
        }
        
        public System.Threading.Tasks.Task<bool> IsSharedGraphicsActiveAsync(ManagedObjectReference _this) {
            return base.Channel.IsSharedGraphicsActiveAsync(_this);
        }
        
        /// <summary>
        /// config is sent as the caller built it. Nothing here checks it for null or completeness.
        /// </summary>
        public void UpdateGraphicsConfig(ManagedObjectReference _this, HostGraphicsConfig config) {
            base.Channel.UpdateGraphicsConfig(_this, config);
        }
        
        public System.Threading.Tasks.Task UpdateGraphicsConfigAsync(ManagedObjectReference _this, HostGraphicsConfig config) {
            return base.Channel.UpdateGraphicsConfigAsync(_this, config);
        }
        
        /// <summary>
        /// A plain pass-through with no result; any refreshed state lives on the service side and
        /// must be read with other calls.
        /// </summary>
        public void RefreshHealthStatusSystem(ManagedObjectReference _this) {
            base.Channel.RefreshHealthStatusSystem(_this);
        }
        
        public System.Threading.Tasks.Task RefreshHealthStatusSystemAsync(ManagedObjectReference _this) {
            return base.Channel.RefreshHealthStatusSystemAsync(_this);
        }
        
        /// <summary>
        /// Like RefreshHealthStatusSystem, this returns nothing and signals failure only by
        /// exception.
        /// </summary>
        public void ResetSystemHealthInfo(ManagedObjectReference _this) {
            base.Channel.ResetSystemHealthInfo(_this);
        }
        
        public System.Threading.Tasks.Task ResetSystemHealthInfoAsync(ManagedObjectReference _this) {
            return base.Channel.ResetSystemHealthInfoAsync(_this);
        }
        
        /// <summary>
        /// Clearing happens on the service side. Arrays already returned by FetchSystemEventLog
        /// belong to the caller and are not changed by this call.
        /// </summary>
        public void ClearSystemEventLog(ManagedObjectReference _this) {
            base.Channel.ClearSystemEventLog(_this);
        }
        
        public System.Threading.Tasks.Task ClearSystemEventLogAsync(ManagedObjectReference _this) {
            return base.Channel.ClearSystemEventLogAsync(_this);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        FetchSystemEventLogResponse Evteto.Calderex.Vim.VimPortType.FetchSystemEventLog(FetchSystemEventLogRequest request) {
            return base.Channel.FetchSystemEventLog(request);
        }
        
        /// <summary>
        /// Wraps _this in a request, sends it through the explicit member and returns returnval
        /// without copying or null replacement.
        /// </summary>
        public SystemEventInfo[] FetchSystemEventLog(ManagedObjectReference _this) {
            FetchSystemEventLogRequest inValue = new FetchSystemEventLogRequest();
            inValue._this = _this;
            FetchSystemEventLogResponse retVal = ((VimPortType)(this)).FetchSystemEventLog(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FetchSystemEventLogResponse> Evteto.Calderex.Vim.VimPortType.FetchSystemEventLogAsync(FetchSystemEventLogRequest request) {
            return base.Channel.FetchSystemEventLogAsync(request);
        }
        
        /// <summary>
        /// Returns the response task; the caller reads returnval from the awaited
        /// FetchSystemEventLogResponse.
        /// </summary>
        public System.Threading.Tasks.Task<FetchSystemEventLogResponse> FetchSystemEventLogAsync(ManagedObjectReference _this) {
            FetchSystemEventLogRequest inValue = new FetchSystemEventLogRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).FetchSystemEventLogAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        RetrieveHostAccessControlEntriesResponse Evteto.Calderex.Vim.VimPortType.RetrieveHostAccessControlEntries(RetrieveHostAccessControlEntriesRequest request) {
            return base.Channel.RetrieveHostAccessControlEntries(request);
        }
        
        /// <summary>
        /// Same wrap, forward and unwrap sequence as the other message-based reads. The entries
        /// array is returned as the response holds it.
        /// </summary>
        public HostAccessControlEntry[] RetrieveHostAccessControlEntries(ManagedObjectReference _this) {
            RetrieveHostAccessControlEntriesRequest inValue = new RetrieveHostAccessControlEntriesRequest();
            inValue._this = _this;
            RetrieveHostAccessControlEntriesResponse retVal = ((VimPortType)(this)).RetrieveHostAccessControlEntries(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveHostAccessControlEntriesResponse> Evteto.Calderex.Vim.VimPortType.RetrieveHostAccessControlEntriesAsync(RetrieveHostAccessControlEntriesRequest request) {
            return base.Channel.RetrieveHostAccessControlEntriesAsync(request);
        }
        
        /// <summary>
        /// Builds the request at call time and returns the response task unawaited.
        /// </summary>
        public System.Threading.Tasks.Task<RetrieveHostAccessControlEntriesResponse> RetrieveHostAccessControlEntriesAsync(ManagedObjectReference _this) {
            RetrieveHostAccessControlEntriesRequest inValue = new RetrieveHostAccessControlEntriesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).RetrieveHostAccessControlEntriesAsync(inValue);
        }
        
        /// <summary>
        /// principal, isGroup and accessMode are sent together. Nothing here checks that principal
        /// exists or that it matches the kind isGroup indicates.
        /// </summary>
        public void ChangeAccessMode(ManagedObjectReference _this, string principal, bool isGroup, HostAccessMode accessMode) {
            base.Channel.ChangeAccessMode(_this, principal, isGroup, accessMode);
        }
        
        public System.Threading.Tasks.Task ChangeAccessModeAsync(ManagedObjectReference _this, string principal, bool isGroup, HostAccessMode accessMode) {
            return base.Channel.ChangeAccessModeAsync(_this, principal, isGroup, accessMode);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QuerySystemUsersResponse Evteto.Calderex.Vim.VimPortType.QuerySystemUsers(QuerySystemUsersRequest request) {
            return base.Channel.QuerySystemUsers(request);
        }
        
        /// <summary>
        /// Returns the user names from returnval exactly as received; an absent list is not turned
        /// into an empty array here.
        /// </summary>
        public string[] QuerySystemUsers(ManagedObjectReference _this) {
            QuerySystemUsersRequest inValue = new QuerySystemUsersRequest();
            inValue._this = _this;
            QuerySystemUsersResponse retVal = ((VimPortType)(this)).QuerySystemUsers(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QuerySystemUsersResponse> Evteto.Calderex.Vim.VimPortType.QuerySystemUsersAsync(QuerySystemUsersRequest request) {
            return base.Channel.QuerySystemUsersAsync(request);
        }
        
        public System.Threading.Tasks.Task<QuerySystemUsersResponse> QuerySystemUsersAsync(ManagedObjectReference _this) {
            QuerySystemUsersRequest inValue = new QuerySystemUsersRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QuerySystemUsersAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member that returns the response object even though the public overload below
        /// has no use for it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        UpdateSystemUsersResponse Evteto.Calderex.Vim.VimPortType.UpdateSystemUsers(UpdateSystemUsersRequest request) {
            return base.Channel.UpdateSystemUsers(request);
        }
        
        /// <summary>
        /// Declared void although the message operation returns a response: the response is
        /// obtained and dropped, so only an exception signals failure. users is placed in the
        /// request by reference, without a copy.
        /// </summary>
        public void UpdateSystemUsers(ManagedObjectReference _this, string[] users) {
            UpdateSystemUsersRequest inValue = new UpdateSystemUsersRequest();
            inValue._this = _this;
            inValue.users = users;
            ((VimPortType)(this)).UpdateSystemUsers(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateSystemUsersResponse> Evteto.Calderex.Vim.VimPortType.UpdateSystemUsersAsync(UpdateSystemUsersRequest request) {
            return base.Channel.UpdateSystemUsersAsync(request);
        }
        
        /// <summary>
        /// Returns the response task. Its result carries no value the blocking overload uses, so
        /// awaiting it matters mainly to observe completion or failure.
        /// </summary>
        public System.Threading.Tasks.Task<UpdateSystemUsersResponse> UpdateSystemUsersAsync(ManagedObjectReference _this, string[] users) {
            UpdateSystemUsersRequest inValue = new UpdateSystemUsersRequest();
            inValue._this = _this;
            inValue.users = users;
            return ((VimPortType)(this)).UpdateSystemUsersAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryLockdownExceptionsResponse Evteto.Calderex.Vim.VimPortType.QueryLockdownExceptions(QueryLockdownExceptionsRequest request) {
            return base.Channel.QueryLockdownExceptions(request);
        }
        
        /// <summary>
        /// Same read pattern as QuerySystemUsers: builds the request from _this and returns
        /// returnval untouched.
        /// </summary>
        public string[] QueryLockdownExceptions(ManagedObjectReference _this) {
            QueryLockdownExceptionsRequest inValue = new QueryLockdownExceptionsRequest();
            inValue._this = _this;
            QueryLockdownExceptionsResponse retVal = ((VimPortType)(this)).QueryLockdownExceptions(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryLockdownExceptionsResponse> Evteto.Calderex.Vim.VimPortType.QueryLockdownExceptionsAsync(QueryLockdownExceptionsRequest request) {
            return base.Channel.QueryLockdownExceptionsAsync(request);
        }
        
        /// <summary>
        /// Returns the response task; returnval holds the names once it completes.
        /// </summary>
        public System.Threading.Tasks.Task<QueryLockdownExceptionsResponse> QueryLockdownExceptionsAsync(ManagedObjectReference _this) {
            QueryLockdownExceptionsRequest inValue = new QueryLockdownExceptionsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryLockdownExceptionsAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        UpdateLockdownExceptionsResponse Evteto.Calderex.Vim.VimPortType.UpdateLockdownExceptions(UpdateLockdownExceptionsRequest request) {
            return base.Channel.UpdateLockdownExceptions(request);
        }
        
        /// <summary>
        /// Mirrors UpdateSystemUsers: builds the request with _this and users, sends it and
        /// discards the response.
        /// </summary>
        public void UpdateLockdownExceptions(ManagedObjectReference _this, string[] users) {
            UpdateLockdownExceptionsRequest inValue = new UpdateLockdownExceptionsRequest();
            inValue._this = _this;
            inValue.users = users;
            ((VimPortType)(this)).UpdateLockdownExceptions(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateLockdownExceptionsResponse> Evteto.Calderex.Vim.VimPortType.UpdateLockdownExceptionsAsync(UpdateLockdownExceptionsRequest request) {
            return base.Channel.UpdateLockdownExceptionsAsync(request);
        }
        
        /// <summary>
        /// Returns the response task so the caller can await completion; nothing is unwrapped.
        /// </summary>
        public System.Threading.Tasks.Task<UpdateLockdownExceptionsResponse> UpdateLockdownExceptionsAsync(ManagedObjectReference _this, string[] users) {
            UpdateLockdownExceptionsRequest inValue = new UpdateLockdownExceptionsRequest();
            inValue._this = _this;
            inValue.users = users;
            return ((VimPortType)(this)).UpdateLockdownExceptionsAsync(inValue);
        }
        
        /// <summary>
        /// mode is forwarded as given; whether a given transition is allowed is decided by the
        /// service.
        /// </summary>
        public void ChangeLockdownMode(ManagedObjectReference _this, HostLockdownMode mode) {
            base.Channel.ChangeLockdownMode(_this, mode);
        }
        
        public System.Threading.Tasks.Task ChangeLockdownModeAsync(ManagedObjectReference _this, HostLockdownMode mode) {
            return base.Channel.ChangeLockdownModeAsync(_this, mode);
        }
        
        /// <summary>
        /// The acceptance value is a plain string passed back as received, with no mapping to an
        /// enum here.
        /// </summary>
        public string HostImageConfigGetAcceptance(ManagedObjectReference _this) {
            return base.Channel.HostImageConfigGetAcceptance(_this);
        }
        
        public System.Threading.Tasks.Task<string> HostImageConfigGetAcceptanceAsync(ManagedObjectReference _this) {
            return base.Channel.HostImageConfigGetAcceptanceAsync(_this);
        }
        
        /// <summary>
        /// Returns the summary object the channel produced, without copying it.
        /// </summary>
        public HostImageProfileSummary HostImageConfigGetProfile(ManagedObjectReference _this) {
            return base.Channel.HostImageConfigGetProfile(_this);
        }
        
        public System.Threading.Tasks.Task<HostImageProfileSummary> HostImageConfigGetProfileAsync(ManagedObjectReference _this) {
            return base.Channel.HostImageConfigGetProfileAsync(_this);
        }
        
        /// <summary>
        /// newAcceptanceLevel is a free-form string, not an enum, so any value reaches the service
        /// unchecked.
        /// </summary>
        public void UpdateHostImageAcceptanceLevel(ManagedObjectReference _this, string newAcceptanceLevel) {
            base.Channel.UpdateHostImageAcceptanceLevel(_this, newAcceptanceLevel);
        }
        
        public System.Threading.Tasks.Task UpdateHostImageAcceptanceLevelAsync(ManagedObjectReference _this, string newAcceptanceLevel) {
            return base.Channel.UpdateHostImageAcceptanceLevelAsync(_this, newAcceptanceLevel);
        }
        
        /// <summary>
        /// Explicit member for the lower-case contract operation; the name is kept as the interface
        /// declares it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        fetchSoftwarePackagesResponse Evteto.Calderex.Vim.VimPortType.fetchSoftwarePackages(fetchSoftwarePackagesRequest request) {
            return base.Channel.fetchSoftwarePackages(request);
        }
        
        /// <summary>
        /// Wraps _this, forwards through the explicit member and returns the package array from
        /// returnval as is.
        /// </summary>
        public SoftwarePackage[] fetchSoftwarePackages(ManagedObjectReference _this) {
            fetchSoftwarePackagesRequest inValue = new fetchSoftwarePackagesRequest();
            inValue._this = _this;
            fetchSoftwarePackagesResponse retVal = ((VimPortType)(this)).fetchSoftwarePackages(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<fetchSoftwarePackagesResponse> Evteto.Calderex.Vim.VimPortType.fetchSoftwarePackagesAsync(fetchSoftwarePackagesRequest request) {
            return base.Channel.fetchSoftwarePackagesAsync(request);
        }
        
        public System.Threading.Tasks.Task<fetchSoftwarePackagesResponse> fetchSoftwarePackagesAsync(ManagedObjectReference _this) {
            fetchSoftwarePackagesRequest inValue = new fetchSoftwarePackagesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).fetchSoftwarePackagesAsync(inValue);
        }
        
        /// <summary>
        /// The DateTime is returned as the channel produced it; no time-zone conversion happens
        /// here.
        /// </summary>
        public System.DateTime installDate(ManagedObjectReference _this) {
            return base.Channel.installDate(_this);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> installDateAsync(ManagedObjectReference _this) {
            return base.Channel.installDateAsync(_this);
        }
        
        /// <summary>
        /// vnicDevice is sent as the device name given by the caller, unchecked.
        /// </summary>
        public IscsiStatus QueryVnicStatus(ManagedObjectReference _this, string vnicDevice) {
            return base.Channel.QueryVnicStatus(_this, vnicDevice);
        }
        
        public System.Threading.Tasks.Task<IscsiStatus> QueryVnicStatusAsync(ManagedObjectReference _this, string vnicDevice) {
            return base.Channel.QueryVnicStatusAsync(_this, vnicDevice);
        }
        
        /// <summary>
        /// Same as QueryVnicStatus but keyed by a physical NIC device name.
        /// </summary>
        public IscsiStatus QueryPnicStatus(ManagedObjectReference _this, string pnicDevice) {
            return base.Channel.QueryPnicStatus(_this, pnicDevice);
        }
        
        public System.Threading.Tasks.Task<IscsiStatus> QueryPnicStatusAsync(ManagedObjectReference _this, string pnicDevice) {
            return base.Channel.QueryPnicStatusAsync(_this, pnicDevice);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryBoundVnicsResponse Evteto.Calderex.Vim.VimPortType.QueryBoundVnics(QueryBoundVnicsRequest request) {
            return base.Channel.QueryBoundVnics(request);
        }
        
        /// <summary>
        /// The request carries two fields, _this and iScsiHbaName; both are set before the call so
        /// the response reflects that adapter name.
        /// </summary>
        public IscsiPortInfo[] QueryBoundVnics(ManagedObjectReference _this, string iScsiHbaName) {
            QueryBoundVnicsRequest inValue = new QueryBoundVnicsRequest();
            inValue._this = _this;
            inValue.iScsiHbaName = iScsiHbaName;
            QueryBoundVnicsResponse retVal = ((VimPortType)(this)).QueryBoundVnics(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryBoundVnicsResponse> Evteto.Calderex.Vim.VimPortType.QueryBoundVnicsAsync(QueryBoundVnicsRequest request) {
            return base.Channel.QueryBoundVnicsAsync(request);
        }
        
        /// <summary>
        /// Fills both request fields and returns the response task; the caller unwraps returnval.
        /// </summary>
        public System.Threading.Tasks.Task<QueryBoundVnicsResponse> QueryBoundVnicsAsync(ManagedObjectReference _this, string iScsiHbaName) {
            QueryBoundVnicsRequest inValue = new QueryBoundVnicsRequest();
            inValue._this = _this;
            inValue.iScsiHbaName = iScsiHbaName;
            return ((VimPortType)(this)).QueryBoundVnicsAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryCandidateNicsResponse Evteto.Calderex.Vim.VimPortType.QueryCandidateNics(QueryCandidateNicsRequest request) {
            return base.Channel.QueryCandidateNics(request);
        }
        
        /// <summary>
        /// Same two-field request as QueryBoundVnics; only the message types differ.
        /// </summary>
        public IscsiPortInfo[] QueryCandidateNics(ManagedObjectReference _this, string iScsiHbaName) {
            QueryCandidateNicsRequest inValue = new QueryCandidateNicsRequest();
            inValue._this = _this;
            inValue.iScsiHbaName = iScsiHbaName;
            QueryCandidateNicsResponse retVal = ((VimPortType)(this)).QueryCandidateNics(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryCandidateNicsResponse> Evteto.Calderex.Vim.VimPortType.QueryCandidateNicsAsync(QueryCandidateNicsRequest request) {
            return base.Channel.QueryCandidateNicsAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryCandidateNicsResponse> QueryCandidateNicsAsync(ManagedObjectReference _this, string iScsiHbaName) {
            QueryCandidateNicsRequest inValue = new QueryCandidateNicsRequest();
            inValue._this = _this;
            inValue.iScsiHbaName = iScsiHbaName;
            return ((VimPortType)(this)).QueryCandidateNicsAsync(inValue);
        }
        
        /// <summary>
        /// Passes both names unchanged; binding state is kept by the service, not by this proxy.
        /// </summary>
        public void BindVnic(ManagedObjectReference _this, string iScsiHbaName, string vnicDevice) {
            base.Channel.BindVnic(_this, iScsiHbaName, vnicDevice);
        }
        
        public System.Threading.Tasks.Task BindVnicAsync(ManagedObjectReference _this, string iScsiHbaName, string vnicDevice) {
            return base.Channel.BindVnicAsync(_this, iScsiHbaName, vnicDevice);
        }
        
        /// <summary>
        /// force is forwarded as given alongside the two names; its effect is decided by the
        /// service.
        /// </summary>
        public void UnbindVnic(ManagedObjectReference _this, string iScsiHbaName, string vnicDevice, bool force) {
            base.Channel.UnbindVnic(_this, iScsiHbaName, vnicDevice, force);
        }
        
        public System.Threading.Tasks.Task UnbindVnicAsync(ManagedObjectReference _this, string iScsiHbaName, string vnicDevice, bool force) {
            return base.Channel.UnbindVnicAsync(_this, iScsiHbaName, vnicDevice, force);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryMigrationDependenciesResponse Evteto.Calderex.Vim.VimPortType.QueryMigrationDependencies(QueryMigrationDependenciesRequest request) {
            return base.Channel.QueryMigrationDependencies(request);
        }
        
        /// <summary>
        /// Takes an array of device names but returns a single object from returnval, not an array.
        /// The array goes into the request by reference.
        /// </summary>
        public IscsiMigrationDependency QueryMigrationDependencies(ManagedObjectReference _this, string[] pnicDevice) {
            QueryMigrationDependenciesRequest inValue = new QueryMigrationDependenciesRequest();
            inValue._this = _this;
            inValue.pnicDevice = pnicDevice;
            QueryMigrationDependenciesResponse retVal = ((VimPortType)(this)).QueryMigrationDependencies(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryMigrationDependenciesResponse> Evteto.Calderex.Vim.VimPortType.QueryMigrationDependenciesAsync(QueryMigrationDependenciesRequest request) {
            return base.Channel.QueryMigrationDependenciesAsync(request);
        }
        
        /// <summary>
        /// Returns the response task; the single dependency object is in returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<QueryMigrationDependenciesResponse> QueryMigrationDependenciesAsync(ManagedObjectReference _this, string[] pnicDevice) {
            QueryMigrationDependenciesRequest inValue = new QueryMigrationDependenciesRequest();
            inValue._this = _this;
            inValue.pnicDevice = pnicDevice;
            return ((VimPortType)(this)).QueryMigrationDependenciesAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        QueryModulesResponse Evteto.Calderex.Vim.VimPortType.QueryModules(QueryModulesRequest request) {
            return base.Channel.QueryModules(request);
        }
        
        /// <summary>
        /// Same read pattern: builds the request from _this and returns the module array from
        /// returnval untouched.
        /// </summary>
        public KernelModuleInfo[] QueryModules(ManagedObjectReference _this) {
            QueryModulesRequest inValue = new QueryModulesRequest();
            inValue._this = _this;
            QueryModulesResponse retVal = ((VimPortType)(this)).QueryModules(inValue);
            return retVal.returnval;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryModulesResponse> Evteto.Calderex.Vim.VimPortType.QueryModulesAsync(QueryModulesRequest request) {
            return base.Channel.QueryModulesAsync(request);
        }
        
        public System.Threading.Tasks.Task<QueryModulesResponse> QueryModulesAsync(ManagedObjectReference _this) {
            QueryModulesRequest inValue = new QueryModulesRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryModulesAsync(inValue);
        }
        
        /// <summary>
        /// name selects the module and options is sent verbatim; neither string is checked here.
        /// </summary>
        public void UpdateModuleOptionString(ManagedObjectReference _this, string name, string options) {
            base.Channel.UpdateModuleOptionString(_this, name, options);
        }
        
        public System.Threading.Tasks.Task UpdateModuleOptionStringAsync(ManagedObjectReference _this, string name, string options) {
            return base.Channel.UpdateModuleOptionStringAsync(_this, name, options);
        }
        
        /// <summary>
        /// Reads back the options string for name as the service reports it.
        /// </summary>
        public string QueryConfiguredModuleOptionString(ManagedObjectReference _this, string name) {
            return base.Channel.QueryConfiguredModuleOptionString(_this, name);
        }
        
        public System.Threading.Tasks.Task<string> QueryConfiguredModuleOptionStringAsync(ManagedObjectReference _this, string name) {
            return base.Channel.QueryConfiguredModuleOptionStringAsync(_this, name);
        }
        
        /// <summary>
        /// The account spec is forwarded unchanged; the same type is used by UpdateUser and
        /// CreateGroup.
        /// </summary>
        public void CreateUser(ManagedObjectReference _this, HostAccountSpec user) {
            base.Channel.CreateUser(_this, user);
        }
        
        public System.Threading.Tasks.Task CreateUserAsync(ManagedObjectReference _this, HostAccountSpec user) {
            return base.Channel.CreateUserAsync(_this, user);
        }
        
        public void UpdateUser(ManagedObjectReference _this, HostAccountSpec user) {
            base.Channel.UpdateUser(_this, user);
        }
        
        public System.Threading.Tasks.Task UpdateUserAsync(ManagedObjectReference _this, HostAccountSpec user) {
            return base.Channel.UpdateUserAsync(_this, user);
        }
        
        public void CreateGroup(ManagedObjectReference _this, HostAccountSpec group) {
            base.Channel.CreateGroup(_this, group);
        }
        
        public System.Threading.Tasks.Task CreateGroupAsync(ManagedObjectReference _this, HostAccountSpec group) {
            return base.Channel.CreateGroupAsync(_this, group);
        }
        
        /// <summary>
        /// userName is sent as given; nothing local records which accounts exist.
        /// </summary>
        public void RemoveUser(ManagedObjectReference _this, string userName) {
            base.Channel.RemoveUser(_this, userName);
        }
        
        public System.Threading.Tasks.Task RemoveUserAsync(ManagedObjectReference _this, string userName) {
            return base.Channel.RemoveUserAsync(_this, userName);
        }
        
        public void RemoveGroup(ManagedObjectReference _this, string groupName) {
            base.Channel.RemoveGroup(_this, groupName);
        }
        
        public System.Threading.Tasks.Task RemoveGroupAsync(ManagedObjectReference _this, string groupName) {
            return base.Channel.RemoveGroupAsync(_this, groupName);
        }
        
        /// <summary>
        /// user and group are independent strings; the pairing is validated only by the service.
        /// </summary>
        public void AssignUserToGroup(ManagedObjectReference _this, string user, string group) {
            base.Channel.AssignUserToGroup(_this, user, group);
        }
        
        public System.Threading.Tasks.Task AssignUserToGroupAsync(ManagedObjectReference _this, string user, string group) {
            return base.Channel.AssignUserToGroupAsync(_this, user, group);
        }
        
        public void UnassignUserFromGroup(ManagedObjectReference _this, string user, string group) {
            base.Channel.UnassignUserFromGroup(_this, user, group);
        }
        
        public System.Threading.Tasks.Task UnassignUserFromGroupAsync(ManagedObjectReference _this, string user, string group) {
            return base.Channel.UnassignUserFromGroupAsync(_this, user, group);
        }
        
        /// <summary>
        /// Both passwords are forwarded as given; this method neither compares them nor clears them
        /// afterwards.
        /// </summary>
        public void ChangePassword(ManagedObjectReference _this, string user, string oldPassword, string newPassword) {
            base.Channel.ChangePassword(_this, user, oldPassword, newPassword);
        }
        
        public System.Threading.Tasks.Task ChangePasswordAsync(ManagedObjectReference _this, string user, string oldPassword, string newPassword) {
            return base.Channel.ChangePasswordAsync(_this, user, oldPassword, newPassword);
        }
        
        /// <summary>
        /// cfgBytes is a signed long passed without a range check, so zero or negative values reach
        /// the service as is.
        /// </summary>
        public void ReconfigureServiceConsoleReservation(ManagedObjectReference _this, long cfgBytes) {
            base.Channel.ReconfigureServiceConsoleReservation(_this, cfgBytes);
        }
        
        public System.Threading.Tasks.Task ReconfigureServiceConsoleReservationAsync(ManagedObjectReference _this, long cfgBytes) {
            return base.Channel.ReconfigureServiceConsoleReservationAsync(_this, cfgBytes);
        }
        
        /// <summary>
        /// The reservation spec is forwarded unchanged.
        /// </summary>
        public void ReconfigureVirtualMachineReservation(ManagedObjectReference _this, VirtualMachineMemoryReservationSpec spec) {
            base.Channel.ReconfigureVirtualMachineReservation(_this, spec);
        }
        
        public System.Threading.Tasks.Task ReconfigureVirtualMachineReservationAsync(ManagedObjectReference _this, VirtualMachineMemoryReservationSpec spec) {
            return base.Channel.ReconfigureVirtualMachineReservationAsync(_this, spec);
        }
        
        /// <summary>
        /// The only network update here that returns a result; changeMode is a plain string sent
        /// unchecked, and the result object comes back as the channel produced it.
        /// </summary>
        public HostNetworkConfigResult UpdateNetworkConfig(ManagedObjectReference _this, HostNetworkConfig config, string changeMode) {
            return base.Channel.UpdateNetworkConfig(_this, config, changeMode);
        }
        
        public System.Threading.Tasks.Task<HostNetworkConfigResult> UpdateNetworkConfigAsync(ManagedObjectReference _this, HostNetworkConfig config, string changeMode) {
            return base.Channel.UpdateNetworkConfigAsync(_this, config, changeMode);
        }
        
        public void UpdateDnsConfig(ManagedObjectReference _this, HostDnsConfig config) {
            base.Channel.UpdateDnsConfig(_this, config);
        }
        
        public System.Threading.Tasks.Task UpdateDnsConfigAsync(ManagedObjectReference _this, HostDnsConfig config) {
            return base.Channel.UpdateDnsConfigAsync(_this, config);
        }
        
        public void UpdateIpRouteConfig(ManagedObjectReference _this, HostIpRouteConfig config) {
            base.Channel.UpdateIpRouteConfig(_this, config);
        }
        
        public System.Threading.Tasks.Task UpdateIpRouteConfigAsync(ManagedObjectReference _this, HostIpRouteConfig config) {
            return base.Channel.UpdateIpRouteConfigAsync(_this, config);
        }
        
        /// <summary>
        /// Takes the same config type as UpdateIpRouteConfig but calls a separate channel
        /// operation.
        /// </summary>
        public void UpdateConsoleIpRouteConfig(ManagedObjectReference _this, HostIpRouteConfig config) {
            base.Channel.UpdateConsoleIpRouteConfig(_this, config);
        }
        
        public System.Threading.Tasks.Task UpdateConsoleIpRouteConfigAsync(ManagedObjectReference _this, HostIpRouteConfig config) {
            return base.Channel.UpdateConsoleIpRouteConfigAsync(_this, config);
        }
        
        /// <summary>
        /// Uses a route table config type distinct from the single route config above.
        /// </summary>
        public void UpdateIpRouteTableConfig(ManagedObjectReference _this, HostIpRouteTableConfig config) {
            base.Channel.UpdateIpRouteTableConfig(_this, config);
        }
        
        public System.Threading.Tasks.Task UpdateIpRouteTableConfigAsync(ManagedObjectReference _this, HostIpRouteTableConfig config) {
            return base.Channel.UpdateIpRouteTableConfigAsync(_this, config);
        }
        
        /// <summary>
        /// vswitchName and spec are sent as given. Nothing here tracks which switch names were
        /// added.
        /// </summary>
        public void AddVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec) {
            base.Channel.AddVirtualSwitch(_this, vswitchName, spec);
        }
        
        public System.Threading.Tasks.Task AddVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec) {
            return base.Channel.AddVirtualSwitchAsync(_this, vswitchName, spec);
        }
        
        /// <summary>
        /// Independent of AddVirtualSwitch on this side: whether vswitchName exists is decided by
        /// the service, and no local list is updated.
        /// </summary>
        public void RemoveVirtualSwitch(ManagedObjectReference _this, string vswitchName) {
            base.Channel.RemoveVirtualSwitch(_this, vswitchName);
        }
        
        public System.Threading.Tasks.Task RemoveVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName) {
            return base.Channel.RemoveVirtualSwitchAsync(_this, vswitchName);
        }
    }
}

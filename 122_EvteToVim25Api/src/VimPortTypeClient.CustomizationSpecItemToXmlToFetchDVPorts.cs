/*
 * Exposes a set of remote operations on a service client by forwarding every call to the WCF
 * channel held by the ClientBase base class. Each operation comes as a synchronous method plus a
 * Begin/End pair in the IAsyncResult pattern, where End must receive the IAsyncResult that its own
 * Begin returned. Some operations pass their arguments to the channel directly. Others use a
 * request/response message: a hidden explicit interface implementation talks to the channel, and a
 * public overload packs the arguments into the request object, calls that implementation through a
 * VimPortType cast, and returns the response's returnval. Nothing here catches exceptions, so
 * channel and service errors reach the caller unchanged.
 */
namespace EvteTo.Vim25Api {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;


    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Finishes an asynchronous call by handing the IAsyncResult to the channel's matching End
        /// method. The string comes back as the channel produced it. The result object must be the
        /// one that the matching Begin call returned; the channel, not this method, checks that.
        /// </summary>
        public string EndCustomizationSpecItemToXml(System.IAsyncResult result) {
            return base.Channel.EndCustomizationSpecItemToXml(result);
        }
        
        /// <summary>
        /// This operation's contract takes plain parameters rather than a request message, so _this
        /// and specItemXml go straight to the channel in the same order. The channel's returned
        /// CustomizationSpecItem is returned as is.
        /// </summary>
        public EvteTo.Vim25Api.CustomizationSpecItem XmlToCustomizationSpecItem(EvteTo.Vim25Api.ManagedObjectReference _this, string specItemXml) {
            return base.Channel.XmlToCustomizationSpecItem(_this, specItemXml);
        }
        
        /// <summary>
        /// Starts the asynchronous form of the same call. The callback and asyncState are passed
        /// through untouched, so the callback runs with whatever state the caller supplied here.
        /// </summary>
        public System.IAsyncResult BeginXmlToCustomizationSpecItem(EvteTo.Vim25Api.ManagedObjectReference _this, string specItemXml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginXmlToCustomizationSpecItem(_this, specItemXml, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call begun above and yields the CustomizationSpecItem. Any exception
        /// raised by the remote call surfaces here rather than in Begin, because the channel
        /// reports the outcome when End is called.
        /// </summary>
        public EvteTo.Vim25Api.CustomizationSpecItem EndXmlToCustomizationSpecItem(System.IAsyncResult result) {
            return base.Channel.EndXmlToCustomizationSpecItem(result);
        }
        
        /// <summary>
        /// A void operation: success means the channel call returned without throwing. Any failure
        /// reported by the remote side reaches the caller as an exception, since nothing here
        /// catches it.
        /// </summary>
        public void CheckCustomizationResources(EvteTo.Vim25Api.ManagedObjectReference _this, string guestOs) {
            base.Channel.CheckCustomizationResources(_this, guestOs);
        }
        
        /// <summary>
        /// Asynchronous start for the void check above; the same two arguments go ahead of the
        /// callback and state.
        /// </summary>
        public System.IAsyncResult BeginCheckCustomizationResources(EvteTo.Vim25Api.ManagedObjectReference _this, string guestOs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckCustomizationResources(_this, guestOs, callback, asyncState);
        }
        
        /// <summary>
        /// Must still be called even though it returns nothing, because calling End is how the
        /// caller learns whether the remote check succeeded or threw.
        /// </summary>
        public void EndCheckCustomizationResources(System.IAsyncResult result) {
            base.Channel.EndCheckCustomizationResources(result);
        }
        
        /// <summary>
        /// Explicit implementation of the message-based contract member. It can be called only
        /// through a VimPortType reference, and EditorBrowsable(Advanced) hides it from ordinary
        /// member lists so callers see the parameter-style overload below. It forwards the whole
        /// request object to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.BatchQueryConnectInfoResponse VimPortType.BatchQueryConnectInfo(EvteTo.Vim25Api.BatchQueryConnectInfoRequest request) {
            return base.Channel.BatchQueryConnectInfo(request);
        }
        
        /// <summary>
        /// Convenience overload that builds the request message from loose arguments, sends it
        /// through the explicit implementation above, and unwraps the array the response carries.
        /// </summary>
        public EvteTo.Vim25Api.DatacenterBasicConnectInfo[] BatchQueryConnectInfo(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostConnectSpec[] hostSpecs) {
            EvteTo.Vim25Api.BatchQueryConnectInfoRequest inValue = new EvteTo.Vim25Api.BatchQueryConnectInfoRequest();
            inValue._this = _this;
            inValue.hostSpecs = hostSpecs;
            // The cast to VimPortType is required: explicit interface members are not reachable
            // through this, so without it the compiler would pick this public overload, whose
            // parameters do not match.
            EvteTo.Vim25Api.BatchQueryConnectInfoResponse retVal = ((VimPortType)(this)).BatchQueryConnectInfo(inValue);
            // Returns the response's returnval as it came back, with no null check or copy made
            // here, so an empty or null array passes through unchanged.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginBatchQueryConnectInfo(EvteTo.Vim25Api.BatchQueryConnectInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBatchQueryConnectInfo(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request shape as the synchronous overload, so both paths put _this and
        /// hostSpecs into the same fields before anything reaches the channel.
        /// </summary>
        public System.IAsyncResult BeginBatchQueryConnectInfo(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostConnectSpec[] hostSpecs, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.BatchQueryConnectInfoRequest inValue = new EvteTo.Vim25Api.BatchQueryConnectInfoRequest();
            inValue._this = _this;
            inValue.hostSpecs = hostSpecs;
            // Dispatches through the interface cast so that the hidden Begin above, not this
            // overload, talks to the channel.
            return ((VimPortType)(this)).BeginBatchQueryConnectInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.BatchQueryConnectInfoResponse VimPortType.EndBatchQueryConnectInfo(System.IAsyncResult result) {
            return base.Channel.EndBatchQueryConnectInfo(result);
        }
        
        /// <summary>
        /// Completes the batched query. The IAsyncResult must come from either
        /// BeginBatchQueryConnectInfo overload, since both end up in the same channel Begin call.
        /// </summary>
        public EvteTo.Vim25Api.DatacenterBasicConnectInfo[] EndBatchQueryConnectInfo(System.IAsyncResult result) {
            // Goes through the explicit End so the response message is obtained first, then hands
            // back only its returnval array.
            EvteTo.Vim25Api.BatchQueryConnectInfoResponse retVal = ((VimPortType)(this)).EndBatchQueryConnectInfo(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through with six arguments in fixed order. Because hostname, username and
        /// password are all strings, swapping two of them at a call site would compile and be sent
        /// as given.
        /// </summary>
        public EvteTo.Vim25Api.HostConnectInfo QueryConnectionInfo(EvteTo.Vim25Api.ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint) {
            return base.Channel.QueryConnectionInfo(_this, hostname, port, username, password, sslThumbprint);
        }
        
        /// <summary>
        /// The asynchronous start takes the same six arguments followed by callback and state, and
        /// keeps the same order.
        /// </summary>
        public System.IAsyncResult BeginQueryConnectionInfo(EvteTo.Vim25Api.ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryConnectionInfo(_this, hostname, port, username, password, sslThumbprint, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the HostConnectInfo produced by the call started in BeginQueryConnectionInfo.
        /// </summary>
        public EvteTo.Vim25Api.HostConnectInfo EndQueryConnectionInfo(System.IAsyncResult result) {
            return base.Channel.EndQueryConnectionInfo(result);
        }
        
        /// <summary>
        /// Same result type as QueryConnectionInfo, but the connection details travel as one
        /// HostConnectSpec object instead of separate parameters.
        /// </summary>
        public EvteTo.Vim25Api.HostConnectInfo QueryConnectionInfoViaSpec(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostConnectSpec spec) {
            return base.Channel.QueryConnectionInfoViaSpec(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous start for the spec-based query; the spec reference is handed to the channel
        /// as given.
        /// </summary>
        public System.IAsyncResult BeginQueryConnectionInfoViaSpec(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostConnectSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryConnectionInfoViaSpec(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the spec-based query and returns its HostConnectInfo.
        /// </summary>
        public EvteTo.Vim25Api.HostConnectInfo EndQueryConnectionInfoViaSpec(System.IAsyncResult result) {
            return base.Channel.EndQueryConnectionInfoViaSpec(result);
        }
        
        /// <summary>
        /// Hidden message-form entry for powering on several machines at once. It forwards the
        /// complete request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.PowerOnMultiVM_TaskResponse VimPortType.PowerOnMultiVM_Task(EvteTo.Vim25Api.PowerOnMultiVM_TaskRequest request) {
            return base.Channel.PowerOnMultiVM_Task(request);
        }
        
        /// <summary>
        /// Packs the target reference, the vm array and the option array into one request. The
        /// return value is a ManagedObjectReference taken from the response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference PowerOnMultiVM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] vm, EvteTo.Vim25Api.OptionValue[] option) {
            EvteTo.Vim25Api.PowerOnMultiVM_TaskRequest inValue = new EvteTo.Vim25Api.PowerOnMultiVM_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.option = option;
            // Routed through the VimPortType cast so the explicit member above performs the
            // channel call.
            EvteTo.Vim25Api.PowerOnMultiVM_TaskResponse retVal = ((VimPortType)(this)).PowerOnMultiVM_Task(inValue);
            // The caller receives only returnval, a ManagedObjectReference; the rest of the
            // response message is dropped here.
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginPowerOnMultiVM_Task(EvteTo.Vim25Api.PowerOnMultiVM_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPowerOnMultiVM_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the request with the same three fields as the synchronous overload, so synchronous
        /// and asynchronous calls send identical messages.
        /// </summary>
        public System.IAsyncResult BeginPowerOnMultiVM_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference[] vm, EvteTo.Vim25Api.OptionValue[] option, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.PowerOnMultiVM_TaskRequest inValue = new EvteTo.Vim25Api.PowerOnMultiVM_TaskRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.option = option;
            return ((VimPortType)(this)).BeginPowerOnMultiVM_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.PowerOnMultiVM_TaskResponse VimPortType.EndPowerOnMultiVM_Task(System.IAsyncResult result) {
            return base.Channel.EndPowerOnMultiVM_Task(result);
        }
        
        /// <summary>
        /// Completes the multi-VM power-on. Exceptions from the remote call appear here, and on
        /// success the returnval reference is returned.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndPowerOnMultiVM_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.PowerOnMultiVM_TaskResponse retVal = ((VimPortType)(this)).EndPowerOnMultiVM_Task(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorResponse VimPortType.queryDatacenterConfigOptionDescriptor(EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorRequest request) {
            return base.Channel.queryDatacenterConfigOptionDescriptor(request);
        }
        
        /// <summary>
        /// The request needs only the target reference, and the reply is an array of descriptors
        /// taken from returnval.
        /// </summary>
        public EvteTo.Vim25Api.VirtualMachineConfigOptionDescriptor[] queryDatacenterConfigOptionDescriptor(EvteTo.Vim25Api.ManagedObjectReference _this) {
            EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorRequest inValue = new EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorRequest();
            inValue._this = _this;
            EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorResponse retVal = ((VimPortType)(this)).queryDatacenterConfigOptionDescriptor(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginqueryDatacenterConfigOptionDescriptor(EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginqueryDatacenterConfigOptionDescriptor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps _this into a fresh request before dispatching through the interface cast,
        /// mirroring the synchronous overload.
        /// </summary>
        public System.IAsyncResult BeginqueryDatacenterConfigOptionDescriptor(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorRequest inValue = new EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginqueryDatacenterConfigOptionDescriptor(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorResponse VimPortType.EndqueryDatacenterConfigOptionDescriptor(System.IAsyncResult result) {
            return base.Channel.EndqueryDatacenterConfigOptionDescriptor(result);
        }
        
        /// <summary>
        /// Unwraps the descriptor array from the completed response and returns it as is.
        /// </summary>
        public EvteTo.Vim25Api.VirtualMachineConfigOptionDescriptor[] EndqueryDatacenterConfigOptionDescriptor(System.IAsyncResult result) {
            EvteTo.Vim25Api.queryDatacenterConfigOptionDescriptorResponse retVal = ((VimPortType)(this)).EndqueryDatacenterConfigOptionDescriptor(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through: spec and the modify flag go to the channel unchanged. The returned
        /// ManagedObjectReference comes straight from the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ReconfigureDatacenter_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatacenterConfigSpec spec, bool modify) {
            return base.Channel.ReconfigureDatacenter_Task(_this, spec, modify);
        }
        
        /// <summary>
        /// Asynchronous start with the same spec and modify arguments ahead of callback and state.
        /// </summary>
        public System.IAsyncResult BeginReconfigureDatacenter_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatacenterConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigureDatacenter_Task(_this, spec, modify, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the reconfigure call and returns the channel's ManagedObjectReference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndReconfigureDatacenter_Task(System.IAsyncResult result) {
            return base.Channel.EndReconfigureDatacenter_Task(result);
        }
        
        /// <summary>
        /// Void pass-through taking only the target reference. Completing without an exception is
        /// the only success signal.
        /// </summary>
        public void RefreshDatastore(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.RefreshDatastore(_this);
        }
        
        /// <summary>
        /// Asynchronous start for the refresh; only _this, callback and state are needed.
        /// </summary>
        public System.IAsyncResult BeginRefreshDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshDatastore(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Call this to finish the refresh and observe any remote failure.
        /// </summary>
        public void EndRefreshDatastore(System.IAsyncResult result) {
            base.Channel.EndRefreshDatastore(result);
        }
        
        /// <summary>
        /// A separate void operation from RefreshDatastore with the same shape: target reference
        /// only, no result.
        /// </summary>
        public void RefreshDatastoreStorageInfo(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.RefreshDatastoreStorageInfo(_this);
        }
        
        /// <summary>
        /// Asynchronous start for the storage-info refresh.
        /// </summary>
        public System.IAsyncResult BeginRefreshDatastoreStorageInfo(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshDatastoreStorageInfo(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the storage-info refresh; failures surface here.
        /// </summary>
        public void EndRefreshDatastoreStorageInfo(System.IAsyncResult result) {
            base.Channel.EndRefreshDatastoreStorageInfo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskResponse VimPortType.UpdateVirtualMachineFiles_Task(EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskRequest request) {
            return base.Channel.UpdateVirtualMachineFiles_Task(request);
        }
        
        /// <summary>
        /// Packs the mapping array into the request and returns the ManagedObjectReference found in
        /// the response.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference UpdateVirtualMachineFiles_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatastoreMountPathDatastorePair[] mountPathDatastoreMapping) {
            EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskRequest inValue = new EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskRequest();
            inValue._this = _this;
            inValue.mountPathDatastoreMapping = mountPathDatastoreMapping;
            // The VimPortType cast is needed to reach the explicit member; a plain call would
            // resolve back to this overload.
            EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskResponse retVal = ((VimPortType)(this)).UpdateVirtualMachineFiles_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateVirtualMachineFiles_Task(EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateVirtualMachineFiles_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same two-field request as the synchronous path before starting the call.
        /// </summary>
        public System.IAsyncResult BeginUpdateVirtualMachineFiles_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatastoreMountPathDatastorePair[] mountPathDatastoreMapping, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskRequest inValue = new EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskRequest();
            inValue._this = _this;
            inValue.mountPathDatastoreMapping = mountPathDatastoreMapping;
            return ((VimPortType)(this)).BeginUpdateVirtualMachineFiles_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskResponse VimPortType.EndUpdateVirtualMachineFiles_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateVirtualMachineFiles_Task(result);
        }
        
        /// <summary>
        /// Completes the file update and returns its returnval reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndUpdateVirtualMachineFiles_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.UpdateVirtualMachineFiles_TaskResponse retVal = ((VimPortType)(this)).EndUpdateVirtualMachineFiles_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Void pass-through sending the new name. No check is made here on newName, so empty or
        /// null values go to the service as given.
        /// </summary>
        public void RenameDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, string newName) {
            base.Channel.RenameDatastore(_this, newName);
        }
        
        /// <summary>
        /// Asynchronous start for the rename.
        /// </summary>
        public System.IAsyncResult BeginRenameDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, string newName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRenameDatastore(_this, newName, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the rename; an error from the remote call is thrown here.
        /// </summary>
        public void EndRenameDatastore(System.IAsyncResult result) {
            base.Channel.EndRenameDatastore(result);
        }
        
        /// <summary>
        /// Void pass-through with only the target reference.
        /// </summary>
        public void DestroyDatastore(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.DestroyDatastore(_this);
        }
        
        /// <summary>
        /// Asynchronous start for the destroy call.
        /// </summary>
        public System.IAsyncResult BeginDestroyDatastore(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyDatastore(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the destroy call and rethrows any remote failure.
        /// </summary>
        public void EndDestroyDatastore(System.IAsyncResult result) {
            base.Channel.EndDestroyDatastore(result);
        }
        
        /// <summary>
        /// Unlike the exit call below, this one returns a StoragePlacementResult object rather than
        /// a ManagedObjectReference.
        /// </summary>
        public EvteTo.Vim25Api.StoragePlacementResult DatastoreEnterMaintenanceMode(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.DatastoreEnterMaintenanceMode(_this);
        }
        
        /// <summary>
        /// Asynchronous start for entering maintenance mode.
        /// </summary>
        public System.IAsyncResult BeginDatastoreEnterMaintenanceMode(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDatastoreEnterMaintenanceMode(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and yields the StoragePlacementResult.
        /// </summary>
        public EvteTo.Vim25Api.StoragePlacementResult EndDatastoreEnterMaintenanceMode(System.IAsyncResult result) {
            return base.Channel.EndDatastoreEnterMaintenanceMode(result);
        }
        
        /// <summary>
        /// Returns a ManagedObjectReference, in contrast to the StoragePlacementResult of the enter
        /// call above.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference DatastoreExitMaintenanceMode_Task(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.DatastoreExitMaintenanceMode_Task(_this);
        }
        
        /// <summary>
        /// Asynchronous start for exiting maintenance mode.
        /// </summary>
        public System.IAsyncResult BeginDatastoreExitMaintenanceMode_Task(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDatastoreExitMaintenanceMode_Task(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the exit call and returns the channel's reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndDatastoreExitMaintenanceMode_Task(System.IAsyncResult result) {
            return base.Channel.EndDatastoreExitMaintenanceMode_Task(result);
        }
        
        /// <summary>
        /// Returns the channel's bool unchanged. A failed call throws rather than returning false,
        /// so false always means the service answered.
        /// </summary>
        public bool IsClusteredVmdkEnabled(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.IsClusteredVmdkEnabled(_this);
        }
        
        /// <summary>
        /// Asynchronous start for the bool query.
        /// </summary>
        public System.IAsyncResult BeginIsClusteredVmdkEnabled(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsClusteredVmdkEnabled(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the query; the bool is available only after this returns.
        /// </summary>
        public bool EndIsClusteredVmdkEnabled(System.IAsyncResult result) {
            return base.Channel.EndIsClusteredVmdkEnabled(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskResponse VimPortType.UpdateVVolVirtualMachineFiles_Task(EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskRequest request) {
            return base.Channel.UpdateVVolVirtualMachineFiles_Task(request);
        }
        
        /// <summary>
        /// Same wrapping pattern as UpdateVirtualMachineFiles_Task, but the array goes into the
        /// failoverPair field.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference UpdateVVolVirtualMachineFiles_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatastoreVVolContainerFailoverPair[] failoverPair) {
            EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskRequest inValue = new EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskRequest();
            inValue._this = _this;
            inValue.failoverPair = failoverPair;
            // Dispatches through the interface cast to the explicit implementation above.
            EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskResponse retVal = ((VimPortType)(this)).UpdateVVolVirtualMachineFiles_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateVVolVirtualMachineFiles_Task(EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateVVolVirtualMachineFiles_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request with _this and failoverPair before starting the call.
        /// </summary>
        public System.IAsyncResult BeginUpdateVVolVirtualMachineFiles_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DatastoreVVolContainerFailoverPair[] failoverPair, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskRequest inValue = new EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskRequest();
            inValue._this = _this;
            inValue.failoverPair = failoverPair;
            return ((VimPortType)(this)).BeginUpdateVVolVirtualMachineFiles_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskResponse VimPortType.EndUpdateVVolVirtualMachineFiles_Task(System.IAsyncResult result) {
            return base.Channel.EndUpdateVVolVirtualMachineFiles_Task(result);
        }
        
        /// <summary>
        /// Completes the VVol update and returns its returnval reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndUpdateVVolVirtualMachineFiles_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.UpdateVVolVirtualMachineFiles_TaskResponse retVal = ((VimPortType)(this)).EndUpdateVVolVirtualMachineFiles_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through of five arguments. size is a long and is sent without any range
        /// check here. The returned string comes straight from the channel.
        /// </summary>
        public string CreateDirectory(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, string displayName, string policy, long size) {
            return base.Channel.CreateDirectory(_this, datastore, displayName, policy, size);
        }
        
        /// <summary>
        /// Asynchronous start with the same five arguments in the same order.
        /// </summary>
        public System.IAsyncResult BeginCreateDirectory(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, string displayName, string policy, long size, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDirectory(_this, datastore, displayName, policy, size, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the directory creation and returns the string result.
        /// </summary>
        public string EndCreateDirectory(System.IAsyncResult result) {
            return base.Channel.EndCreateDirectory(result);
        }
        
        /// <summary>
        /// Void pass-through. The target reference, datacenter reference and path are sent
        /// unchanged.
        /// </summary>
        public void DeleteDirectory(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string datastorePath) {
            base.Channel.DeleteDirectory(_this, datacenter, datastorePath);
        }
        
        /// <summary>
        /// Asynchronous start for the delete.
        /// </summary>
        public System.IAsyncResult BeginDeleteDirectory(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string datastorePath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteDirectory(_this, datacenter, datastorePath, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the delete; remote errors are thrown here.
        /// </summary>
        public void EndDeleteDirectory(System.IAsyncResult result) {
            base.Channel.EndDeleteDirectory(result);
        }
        
        /// <summary>
        /// Takes a namespaceUrl string and returns the channel's string result unchanged.
        /// </summary>
        public string ConvertNamespacePathToUuidPath(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string namespaceUrl) {
            return base.Channel.ConvertNamespacePathToUuidPath(_this, datacenter, namespaceUrl);
        }
        
        /// <summary>
        /// Asynchronous start for the conversion.
        /// </summary>
        public System.IAsyncResult BeginConvertNamespacePathToUuidPath(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string namespaceUrl, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConvertNamespacePathToUuidPath(_this, datacenter, namespaceUrl, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the conversion and returns the string.
        /// </summary>
        public string EndConvertNamespacePathToUuidPath(System.IAsyncResult result) {
            return base.Channel.EndConvertNamespacePathToUuidPath(result);
        }
        
        /// <summary>
        /// Void pass-through. stableName and the long size are forwarded as given.
        /// </summary>
        public void IncreaseDirectorySize(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string stableName, long size) {
            base.Channel.IncreaseDirectorySize(_this, datacenter, stableName, size);
        }
        
        /// <summary>
        /// Asynchronous start with the same four arguments.
        /// </summary>
        public System.IAsyncResult BeginIncreaseDirectorySize(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string stableName, long size, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIncreaseDirectorySize(_this, datacenter, stableName, size, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the size increase; completing without an exception is the success signal.
        /// </summary>
        public void EndIncreaseDirectorySize(System.IAsyncResult result) {
            base.Channel.EndIncreaseDirectorySize(result);
        }
        
        /// <summary>
        /// Looks up information by datacenter and stableName, the same pair used by
        /// IncreaseDirectorySize.
        /// </summary>
        public EvteTo.Vim25Api.DatastoreNamespaceManagerDirectoryInfo QueryDirectoryInfo(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string stableName) {
            return base.Channel.QueryDirectoryInfo(_this, datacenter, stableName);
        }
        
        /// <summary>
        /// Asynchronous start for the directory info query.
        /// </summary>
        public System.IAsyncResult BeginQueryDirectoryInfo(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datacenter, string stableName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDirectoryInfo(_this, datacenter, stableName, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the query and returns the DatastoreNamespaceManagerDirectoryInfo.
        /// </summary>
        public EvteTo.Vim25Api.DatastoreNamespaceManagerDirectoryInfo EndQueryDirectoryInfo(System.IAsyncResult result) {
            return base.Channel.EndQueryDirectoryInfo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryDescriptionsResponse VimPortType.QueryDescriptions(EvteTo.Vim25Api.QueryDescriptionsRequest request) {
            return base.Channel.QueryDescriptions(request);
        }
        
        /// <summary>
        /// Builds the request from the two references and returns the descriptor array from
        /// returnval.
        /// </summary>
        public EvteTo.Vim25Api.DiagnosticManagerLogDescriptor[] QueryDescriptions(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host) {
            EvteTo.Vim25Api.QueryDescriptionsRequest inValue = new EvteTo.Vim25Api.QueryDescriptionsRequest();
            inValue._this = _this;
            inValue.host = host;
            // The interface cast routes the call to the explicit member so the request reaches the
            // channel.
            EvteTo.Vim25Api.QueryDescriptionsResponse retVal = ((VimPortType)(this)).QueryDescriptions(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryDescriptions(EvteTo.Vim25Api.QueryDescriptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryDescriptions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills _this and host exactly as the synchronous overload does.
        /// </summary>
        public System.IAsyncResult BeginQueryDescriptions(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.QueryDescriptionsRequest inValue = new EvteTo.Vim25Api.QueryDescriptionsRequest();
            inValue._this = _this;
            inValue.host = host;
            return ((VimPortType)(this)).BeginQueryDescriptions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryDescriptionsResponse VimPortType.EndQueryDescriptions(System.IAsyncResult result) {
            return base.Channel.EndQueryDescriptions(result);
        }
        
        /// <summary>
        /// Completes the call and returns the log descriptor array unchanged.
        /// </summary>
        public EvteTo.Vim25Api.DiagnosticManagerLogDescriptor[] EndQueryDescriptions(System.IAsyncResult result) {
            EvteTo.Vim25Api.QueryDescriptionsResponse retVal = ((VimPortType)(this)).EndQueryDescriptions(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through. start and lines are ints, key a string, and all three go to the
        /// service with no range checks here.
        /// </summary>
        public EvteTo.Vim25Api.DiagnosticManagerLogHeader BrowseDiagnosticLog(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, string key, int start, int lines) {
            return base.Channel.BrowseDiagnosticLog(_this, host, key, start, lines);
        }
        
        /// <summary>
        /// Asynchronous start with the same five arguments in the same order.
        /// </summary>
        public System.IAsyncResult BeginBrowseDiagnosticLog(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference host, string key, int start, int lines, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBrowseDiagnosticLog(_this, host, key, start, lines, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the browse and returns the DiagnosticManagerLogHeader.
        /// </summary>
        public EvteTo.Vim25Api.DiagnosticManagerLogHeader EndBrowseDiagnosticLog(System.IAsyncResult result) {
            return base.Channel.EndBrowseDiagnosticLog(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.GenerateLogBundles_TaskResponse VimPortType.GenerateLogBundles_Task(EvteTo.Vim25Api.GenerateLogBundles_TaskRequest request) {
            return base.Channel.GenerateLogBundles_Task(request);
        }
        
        /// <summary>
        /// Copies includeDefault and the host array into the request; a null host array is stored
        /// and sent as is.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference GenerateLogBundles_Task(EvteTo.Vim25Api.ManagedObjectReference _this, bool includeDefault, EvteTo.Vim25Api.ManagedObjectReference[] host) {
            EvteTo.Vim25Api.GenerateLogBundles_TaskRequest inValue = new EvteTo.Vim25Api.GenerateLogBundles_TaskRequest();
            inValue._this = _this;
            inValue.includeDefault = includeDefault;
            inValue.host = host;
            // Calls the explicit member through the VimPortType cast and keeps the response to
            // unwrap.
            EvteTo.Vim25Api.GenerateLogBundles_TaskResponse retVal = ((VimPortType)(this)).GenerateLogBundles_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginGenerateLogBundles_Task(EvteTo.Vim25Api.GenerateLogBundles_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateLogBundles_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the three-field request in the same way as the synchronous overload.
        /// </summary>
        public System.IAsyncResult BeginGenerateLogBundles_Task(EvteTo.Vim25Api.ManagedObjectReference _this, bool includeDefault, EvteTo.Vim25Api.ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.GenerateLogBundles_TaskRequest inValue = new EvteTo.Vim25Api.GenerateLogBundles_TaskRequest();
            inValue._this = _this;
            inValue.includeDefault = includeDefault;
            inValue.host = host;
            return ((VimPortType)(this)).BeginGenerateLogBundles_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.GenerateLogBundles_TaskResponse VimPortType.EndGenerateLogBundles_Task(System.IAsyncResult result) {
            return base.Channel.EndGenerateLogBundles_Task(result);
        }
        
        /// <summary>
        /// Completes the bundle request and returns its returnval reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndGenerateLogBundles_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.GenerateLogBundles_TaskResponse retVal = ((VimPortType)(this)).EndGenerateLogBundles_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct pass-through of the token string. The result object comes from the channel
        /// unchanged.
        /// </summary>
        public EvteTo.Vim25Api.DiagnosticManagerAuditRecordResult FetchAuditRecords(EvteTo.Vim25Api.ManagedObjectReference _this, string token) {
            return base.Channel.FetchAuditRecords(_this, token);
        }
        
        /// <summary>
        /// Asynchronous start for fetching audit records.
        /// </summary>
        public System.IAsyncResult BeginFetchAuditRecords(EvteTo.Vim25Api.ManagedObjectReference _this, string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFetchAuditRecords(_this, token, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the fetch and returns the DiagnosticManagerAuditRecordResult.
        /// </summary>
        public EvteTo.Vim25Api.DiagnosticManagerAuditRecordResult EndFetchAuditRecords(System.IAsyncResult result) {
            return base.Channel.EndFetchAuditRecords(result);
        }
        
        /// <summary>
        /// Void pass-through of the message string.
        /// </summary>
        public void EmitSyslogMark(EvteTo.Vim25Api.ManagedObjectReference _this, string message) {
            base.Channel.EmitSyslogMark(_this, message);
        }
        
        /// <summary>
        /// Asynchronous start for emitting the mark.
        /// </summary>
        public System.IAsyncResult BeginEmitSyslogMark(EvteTo.Vim25Api.ManagedObjectReference _this, string message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEmitSyslogMark(_this, message, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the emit call; remote errors surface here.
        /// </summary>
        public void EndEmitSyslogMark(System.IAsyncResult result) {
            base.Channel.EndEmitSyslogMark(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FetchDVPortKeysResponse VimPortType.FetchDVPortKeys(EvteTo.Vim25Api.FetchDVPortKeysRequest request) {
            return base.Channel.FetchDVPortKeys(request);
        }
        
        /// <summary>
        /// Wraps the criteria into a request and returns the string array from returnval. A null
        /// criteria is stored in the request and sent as given.
        /// </summary>
        public string[] FetchDVPortKeys(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DistributedVirtualSwitchPortCriteria criteria) {
            EvteTo.Vim25Api.FetchDVPortKeysRequest inValue = new EvteTo.Vim25Api.FetchDVPortKeysRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            // The interface cast is needed to reach the explicit member rather than recursing into
            // this overload.
            EvteTo.Vim25Api.FetchDVPortKeysResponse retVal = ((VimPortType)(this)).FetchDVPortKeys(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginFetchDVPortKeys(EvteTo.Vim25Api.FetchDVPortKeysRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFetchDVPortKeys(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same two-field request before starting the asynchronous call.
        /// </summary>
        public System.IAsyncResult BeginFetchDVPortKeys(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DistributedVirtualSwitchPortCriteria criteria, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.FetchDVPortKeysRequest inValue = new EvteTo.Vim25Api.FetchDVPortKeysRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            return ((VimPortType)(this)).BeginFetchDVPortKeys(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FetchDVPortKeysResponse VimPortType.EndFetchDVPortKeys(System.IAsyncResult result) {
            return base.Channel.EndFetchDVPortKeys(result);
        }
        
        /// <summary>
        /// Completes the key fetch and returns the string array unchanged.
        /// </summary>
        public string[] EndFetchDVPortKeys(System.IAsyncResult result) {
            EvteTo.Vim25Api.FetchDVPortKeysResponse retVal = ((VimPortType)(this)).EndFetchDVPortKeys(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FetchDVPortsResponse VimPortType.FetchDVPorts(EvteTo.Vim25Api.FetchDVPortsRequest request) {
            return base.Channel.FetchDVPorts(request);
        }
        
        /// <summary>
        /// Packs _this and criteria into the request and unwraps the port array from the response.
        /// </summary>
        public EvteTo.Vim25Api.DistributedVirtualPort[] FetchDVPorts(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DistributedVirtualSwitchPortCriteria criteria) {
            EvteTo.Vim25Api.FetchDVPortsRequest inValue = new EvteTo.Vim25Api.FetchDVPortsRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            // Dispatches through the VimPortType cast to the explicit implementation above.
            EvteTo.Vim25Api.FetchDVPortsResponse retVal = ((VimPortType)(this)).FetchDVPorts(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginFetchDVPorts(EvteTo.Vim25Api.FetchDVPortsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFetchDVPorts(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the request with _this and criteria in the same way as the synchronous overload.
        /// </summary>
        public System.IAsyncResult BeginFetchDVPorts(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.DistributedVirtualSwitchPortCriteria criteria, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.FetchDVPortsRequest inValue = new EvteTo.Vim25Api.FetchDVPortsRequest();
            inValue._this = _this;
            inValue.criteria = criteria;
            return ((VimPortType)(this)).BeginFetchDVPorts(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.FetchDVPortsResponse VimPortType.EndFetchDVPorts(System.IAsyncResult result) {
            return base.Channel.EndFetchDVPorts(result);
        }
        
        /// <summary>
        /// Completes the fetch and returns the DistributedVirtualPort array as is.
        /// </summary>
        public EvteTo.Vim25Api.DistributedVirtualPort[] EndFetchDVPorts(System.IAsyncResult result) {
            EvteTo.Vim25Api.FetchDVPortsResponse retVal = ((VimPortType)(this)).EndFetchDVPorts(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.QueryUsedVlanIdInDvsResponse VimPortType.QueryUsedVlanIdInDvs(EvteTo.Vim25Api.QueryUsedVlanIdInDvsRequest request) {
            return base.Channel.QueryUsedVlanIdInDvs(request);
        }
    }
}

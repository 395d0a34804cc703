/*
 * Turns remote service operations into methods on a WCF client proxy built on
 * ClientBase<VimPortType>. The operations cover disk locator LEDs, SSD and local disk marking,
 * VMFS unmap settings, perennial reservation, NVMe and software adapters, vFlash, IP and virtual
 * NIC selection, and a CMMDS query. Most operations have a blocking form and an APM pair, in which
 * Begin returns an IAsyncResult that must later be handed to the matching End. Where the contract
 * uses wrapper messages, a public method packs its arguments into a ...Request object and calls
 * the explicit interface member through a cast of this. That member forwards to base.Channel, and
 * the public method then returns the ...Response's returnval. Every other method passes its
 * arguments straight to base.Channel and keeps no state of its own.
 */
namespace EvteTo.Vim25Api {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Security.Cryptography.X509Certificates;
    
    
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference TurnDiskLocatorLedOn_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] scsiDiskUuids) {
            // The contract's TurnDiskLocatorLedOn_Task takes a wrapper message, so this public
            // overload turns its two plain parameters into that message and callers never handle
            // the request type.
            TurnDiskLocatorLedOn_TaskRequest inValue = new TurnDiskLocatorLedOn_TaskRequest();
            // The managed object reference is copied into the request as given, null included,
            // because nothing here checks it.
            inValue._this = _this;
            // The request keeps a reference to the caller's array, not a copy, so the same array
            // instance travels with the message.
            inValue.scsiDiskUuids = scsiDiskUuids;
            // The cast to VimPortType selects the explicit interface member that takes the request
            // object. Without it, the class itself exposes only the public two-argument overload,
            // so this call would not compile. The explicit member forwards to base.Channel and
            // blocks until the reply is deserialized.
            TurnDiskLocatorLedOn_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).TurnDiskLocatorLedOn_Task(inValue);
            // The response wrapper is dropped here, and only its returnval, a
            // ManagedObjectReference, reaches the caller.
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginTurnDiskLocatorLedOn_Task(TurnDiskLocatorLedOn_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            // EditorBrowsable Advanced hides this explicit member from IntelliSense by default. It
            // passes request, callback and state to the channel unchanged, and the caller must
            // keep the returned IAsyncResult to finish the call.
            return base.Channel.BeginTurnDiskLocatorLedOn_Task(request, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTurnDiskLocatorLedOn_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] scsiDiskUuids, System.AsyncCallback callback, object asyncState) {
            // The async path builds the same wrapper message as the blocking form, because the
            // channel's Begin method expects the request type and not loose parameters.
            TurnDiskLocatorLedOn_TaskRequest inValue = new TurnDiskLocatorLedOn_TaskRequest();
            inValue._this = _this;
            inValue.scsiDiskUuids = scsiDiskUuids;
            // This goes through the interface cast for the same reason as the blocking call.
            // asyncState is not inspected and comes back to the caller as IAsyncResult.AsyncState.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginTurnDiskLocatorLedOn_Task(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TurnDiskLocatorLedOn_TaskResponse EvteTo.Vim25Api.VimPortType.EndTurnDiskLocatorLedOn_Task(System.IAsyncResult result) {
            // Finishes a call started by BeginTurnDiskLocatorLedOn_Task and must be given the
            // IAsyncResult from that Begin. Under the APM pattern it blocks if the operation has
            // not yet completed.
            return base.Channel.EndTurnDiskLocatorLedOn_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndTurnDiskLocatorLedOn_Task(System.IAsyncResult result) {
            // Calling the explicit End through the interface yields the typed response. Unwrapping
            // it gives the same value the blocking TurnDiskLocatorLedOn_Task would have returned.
            TurnDiskLocatorLedOn_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndTurnDiskLocatorLedOn_Task(result);
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TurnDiskLocatorLedOff_TaskResponse EvteTo.Vim25Api.VimPortType.TurnDiskLocatorLedOff_Task(TurnDiskLocatorLedOff_TaskRequest request) {
            // The Off operation mirrors the On operation: this explicit member hands the wrapper
            // message to the channel and returns the wrapped response as received.
            return base.Channel.TurnDiskLocatorLedOff_Task(request);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference TurnDiskLocatorLedOff_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] scsiDiskUuids) {
            // This packs the arguments in the same way as the On variant, because only the message
            // type differs between the two.
            TurnDiskLocatorLedOff_TaskRequest inValue = new TurnDiskLocatorLedOff_TaskRequest();
            inValue._this = _this;
            inValue.scsiDiskUuids = scsiDiskUuids;
            // The interface cast is required to reach the explicit overload that takes
            // TurnDiskLocatorLedOff_TaskRequest, since the class only exposes the flattened
            // signature publicly.
            TurnDiskLocatorLedOff_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).TurnDiskLocatorLedOff_Task(inValue);
            // Callers receive only the returnval field, and the response object itself is not
            // kept.
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginTurnDiskLocatorLedOff_Task(TurnDiskLocatorLedOff_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            // The callback passed here runs on completion. The returned IAsyncResult is the token
            // that EndTurnDiskLocatorLedOff_Task needs.
            return base.Channel.BeginTurnDiskLocatorLedOff_Task(request, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTurnDiskLocatorLedOff_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] scsiDiskUuids, System.AsyncCallback callback, object asyncState) {
            // The async Off path builds its own request instance, so it shares no object with a
            // concurrent blocking call.
            TurnDiskLocatorLedOff_TaskRequest inValue = new TurnDiskLocatorLedOff_TaskRequest();
            inValue._this = _this;
            inValue.scsiDiskUuids = scsiDiskUuids;
            // Dispatch goes through the explicit member so that the channel sees the wrapper
            // message type defined by the contract.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginTurnDiskLocatorLedOff_Task(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TurnDiskLocatorLedOff_TaskResponse EvteTo.Vim25Api.VimPortType.EndTurnDiskLocatorLedOff_Task(System.IAsyncResult result) {
            // This must be paired with the IAsyncResult from BeginTurnDiskLocatorLedOff_Task, and
            // it returns the raw response wrapper.
            return base.Channel.EndTurnDiskLocatorLedOff_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndTurnDiskLocatorLedOff_Task(System.IAsyncResult result) {
            // This unwraps the explicit End's response so that async callers get the same
            // ManagedObjectReference as the blocking overload.
            TurnDiskLocatorLedOff_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndTurnDiskLocatorLedOff_Task(result);
            return retVal.returnval;
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference MarkAsSsd_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string scsiDiskUuid) {
            // Unlike the LED methods, this operation has no wrapper message: the channel method
            // takes the reference and a single UUID string directly, so the client only forwards
            // the call.
            return base.Channel.MarkAsSsd_Task(_this, scsiDiskUuid);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMarkAsSsd_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string scsiDiskUuid, System.AsyncCallback callback, object asyncState) {
            // This starts the same single-disk call asynchronously, and the returned IAsyncResult
            // must go to EndMarkAsSsd_Task.
            return base.Channel.BeginMarkAsSsd_Task(_this, scsiDiskUuid, callback, asyncState);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndMarkAsSsd_Task(System.IAsyncResult result) {
            // Completes the call and returns the channel's ManagedObjectReference unchanged.
            return base.Channel.EndMarkAsSsd_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference MarkAsNonSsd_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string scsiDiskUuid) {
            // Same shape as MarkAsSsd_Task, with one disk UUID per call; marking several disks
            // needs one call each.
            return base.Channel.MarkAsNonSsd_Task(_this, scsiDiskUuid);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMarkAsNonSsd_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string scsiDiskUuid, System.AsyncCallback callback, object asyncState) {
            // Arguments, callback and state go to the channel unchanged.
            return base.Channel.BeginMarkAsNonSsd_Task(_this, scsiDiskUuid, callback, asyncState);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndMarkAsNonSsd_Task(System.IAsyncResult result) {
            // Must receive the IAsyncResult from BeginMarkAsNonSsd_Task.
            return base.Channel.EndMarkAsNonSsd_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference MarkAsLocal_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string scsiDiskUuid) {
            // This forwards a single scsiDiskUuid, and the client does no validation before
            // sending it.
            return base.Channel.MarkAsLocal_Task(_this, scsiDiskUuid);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMarkAsLocal_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string scsiDiskUuid, System.AsyncCallback callback, object asyncState) {
            // This is the async start for MarkAsLocal_Task; the callback fires when the channel
            // completes the call.
            return base.Channel.BeginMarkAsLocal_Task(_this, scsiDiskUuid, callback, asyncState);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndMarkAsLocal_Task(System.IAsyncResult result) {
            // Returns what the channel's End returns, with no unwrapping step because no response
            // wrapper is involved.
            return base.Channel.EndMarkAsLocal_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference MarkAsNonLocal_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string scsiDiskUuid) {
            // Same direct forwarding as MarkAsLocal_Task.
            return base.Channel.MarkAsNonLocal_Task(_this, scsiDiskUuid);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMarkAsNonLocal_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string scsiDiskUuid, System.AsyncCallback callback, object asyncState) {
            // Pairs with EndMarkAsNonLocal_Task through the returned IAsyncResult.
            return base.Channel.BeginMarkAsNonLocal_Task(_this, scsiDiskUuid, callback, asyncState);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndMarkAsNonLocal_Task(System.IAsyncResult result) {
            // Completes the non-local marking call and yields the channel's reference.
            return base.Channel.EndMarkAsNonLocal_Task(result);
        }
        
        /// <remarks/>
        public void UpdateVmfsUnmapPriority(EvteTo.Vim25Api.ManagedObjectReference _this, string vmfsUuid, string unmapPriority) {
            // The operation returns void, so on the client side the only outcome is normal
            // completion or an exception from the channel.
            base.Channel.UpdateVmfsUnmapPriority(_this, vmfsUuid, unmapPriority);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateVmfsUnmapPriority(EvteTo.Vim25Api.ManagedObjectReference _this, string vmfsUuid, string unmapPriority, System.AsyncCallback callback, object asyncState) {
            // unmapPriority travels as a plain string, and nothing here restricts its value before
            // it is sent.
            return base.Channel.BeginUpdateVmfsUnmapPriority(_this, vmfsUuid, unmapPriority, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateVmfsUnmapPriority(System.IAsyncResult result) {
            // Even though there is no result, End must still be called with the Begin result to
            // complete the call.
            base.Channel.EndUpdateVmfsUnmapPriority(result);
        }
        
        /// <remarks/>
        public void UpdateVmfsUnmapBandwidth(EvteTo.Vim25Api.ManagedObjectReference _this, string vmfsUuid, EvteTo.Vim25Api.VmfsUnmapBandwidthSpec unmapBandwidthSpec) {
            // The bandwidth spec object is passed by reference to the channel as given. Its
            // contents are whatever the caller set, and they are serialized by the channel.
            base.Channel.UpdateVmfsUnmapBandwidth(_this, vmfsUuid, unmapBandwidthSpec);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateVmfsUnmapBandwidth(EvteTo.Vim25Api.ManagedObjectReference _this, string vmfsUuid, EvteTo.Vim25Api.VmfsUnmapBandwidthSpec unmapBandwidthSpec, System.AsyncCallback callback, object asyncState) {
            // Async form of the bandwidth update, taking the same three operation arguments plus
            // callback and state.
            return base.Channel.BeginUpdateVmfsUnmapBandwidth(_this, vmfsUuid, unmapBandwidthSpec, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateVmfsUnmapBandwidth(System.IAsyncResult result) {
            // Completes the void bandwidth update, and any error from the call is raised here
            // rather than in Begin.
            base.Channel.EndUpdateVmfsUnmapBandwidth(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVmfsConfigOptionResponse EvteTo.Vim25Api.VimPortType.QueryVmfsConfigOption(QueryVmfsConfigOptionRequest request) {
            // This explicit member takes and returns wrapper messages for the config-option query
            // and hides them from IntelliSense.
            return base.Channel.QueryVmfsConfigOption(request);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.VmfsConfigOption[] QueryVmfsConfigOption(EvteTo.Vim25Api.ManagedObjectReference _this) {
            // Only _this goes into the request, because this query has no other input.
            QueryVmfsConfigOptionRequest inValue = new QueryVmfsConfigOptionRequest();
            inValue._this = _this;
            // The cast reaches the explicit overload; calling QueryVmfsConfigOption(inValue) on
            // the class would not resolve, since the public overload takes a
            // ManagedObjectReference.
            QueryVmfsConfigOptionResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryVmfsConfigOption(inValue);
            // The result is an array of VmfsConfigOption taken from returnval and passed on
            // unchanged.
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryVmfsConfigOption(QueryVmfsConfigOptionRequest request, System.AsyncCallback callback, object asyncState) {
            // Starts the wrapped query asynchronously on the channel.
            return base.Channel.BeginQueryVmfsConfigOption(request, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryVmfsConfigOption(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Same single-field request as the blocking form, built fresh for each call.
            QueryVmfsConfigOptionRequest inValue = new QueryVmfsConfigOptionRequest();
            inValue._this = _this;
            // Dispatches through the explicit Begin so the channel receives the request type.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryVmfsConfigOption(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryVmfsConfigOptionResponse EvteTo.Vim25Api.VimPortType.EndQueryVmfsConfigOption(System.IAsyncResult result) {
            // Returns the raw response wrapper for a call begun by BeginQueryVmfsConfigOption.
            return base.Channel.EndQueryVmfsConfigOption(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.VmfsConfigOption[] EndQueryVmfsConfigOption(System.IAsyncResult result) {
            // The typed response comes from the explicit End, and its returnval is returned just
            // as in the blocking form.
            QueryVmfsConfigOptionResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndQueryVmfsConfigOption(result);
            return retVal.returnval;
        }
        
        /// <remarks/>
        public void MarkPerenniallyReserved(EvteTo.Vim25Api.ManagedObjectReference _this, string lunUuid, bool state) {
            // One LUN UUID and a bool go straight to the channel. The Ex variant further down
            // takes an array of UUIDs instead and goes through a wrapper message.
            base.Channel.MarkPerenniallyReserved(_this, lunUuid, state);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMarkPerenniallyReserved(EvteTo.Vim25Api.ManagedObjectReference _this, string lunUuid, bool state, System.AsyncCallback callback, object asyncState) {
            // Async start of the single-LUN reservation call.
            return base.Channel.BeginMarkPerenniallyReserved(_this, lunUuid, state, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndMarkPerenniallyReserved(System.IAsyncResult result) {
            // Completes the void call; its only observable results are success or an exception.
            base.Channel.EndMarkPerenniallyReserved(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MarkPerenniallyReservedEx_TaskResponse EvteTo.Vim25Api.VimPortType.MarkPerenniallyReservedEx_Task(MarkPerenniallyReservedEx_TaskRequest request) {
            // This explicit member exists because the Ex operation's contract uses the
            // MarkPerenniallyReservedEx_Task wrapper messages.
            return base.Channel.MarkPerenniallyReservedEx_Task(request);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference MarkPerenniallyReservedEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] lunUuid, bool state) {
            // Three fields go into the request: the target reference, the UUID array and the state
            // flag.
            MarkPerenniallyReservedEx_TaskRequest inValue = new MarkPerenniallyReservedEx_TaskRequest();
            inValue._this = _this;
            // The same state value applies to every UUID in the array, since only one bool is sent
            // with it.
            inValue.lunUuid = lunUuid;
            inValue.state = state;
            // The interface cast selects the explicit request-taking overload, as with the other
            // wrapped operations.
            MarkPerenniallyReservedEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).MarkPerenniallyReservedEx_Task(inValue);
            // Unlike the void MarkPerenniallyReserved, this returns a ManagedObjectReference
            // extracted from the response.
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginMarkPerenniallyReservedEx_Task(MarkPerenniallyReservedEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            // Forwards the wrapped Ex request to the channel's async start.
            return base.Channel.BeginMarkPerenniallyReservedEx_Task(request, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMarkPerenniallyReservedEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] lunUuid, bool state, System.AsyncCallback callback, object asyncState) {
            // Builds the same three-field request for the async path.
            MarkPerenniallyReservedEx_TaskRequest inValue = new MarkPerenniallyReservedEx_TaskRequest();
            inValue._this = _this;
            inValue.lunUuid = lunUuid;
            inValue.state = state;
            // Callback and asyncState are passed through, and the IAsyncResult must reach
            // EndMarkPerenniallyReservedEx_Task.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginMarkPerenniallyReservedEx_Task(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MarkPerenniallyReservedEx_TaskResponse EvteTo.Vim25Api.VimPortType.EndMarkPerenniallyReservedEx_Task(System.IAsyncResult result) {
            // Returns the response wrapper for the async Ex call.
            return base.Channel.EndMarkPerenniallyReservedEx_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndMarkPerenniallyReservedEx_Task(System.IAsyncResult result) {
            // Unwraps the response so that async callers get the plain reference.
            MarkPerenniallyReservedEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndMarkPerenniallyReservedEx_Task(result);
            return retVal.returnval;
        }
        
        /// <remarks/>
        public void CreateNvmeOverRdmaAdapter(EvteTo.Vim25Api.ManagedObjectReference _this, string rdmaDeviceName) {
            // Forwards a device name string to the channel, and the method returns nothing.
            base.Channel.CreateNvmeOverRdmaAdapter(_this, rdmaDeviceName);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateNvmeOverRdmaAdapter(EvteTo.Vim25Api.ManagedObjectReference _this, string rdmaDeviceName, System.AsyncCallback callback, object asyncState) {
            // Async form of adapter creation.
            return base.Channel.BeginCreateNvmeOverRdmaAdapter(_this, rdmaDeviceName, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCreateNvmeOverRdmaAdapter(System.IAsyncResult result) {
            // Completes adapter creation.
            base.Channel.EndCreateNvmeOverRdmaAdapter(result);
        }
        
        /// <remarks/>
        public void RemoveNvmeOverRdmaAdapter(EvteTo.Vim25Api.ManagedObjectReference _this, string hbaDeviceName) {
            // Takes an HBA device name, not the RDMA device name used at creation, so the two
            // calls identify the adapter differently.
            base.Channel.RemoveNvmeOverRdmaAdapter(_this, hbaDeviceName);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveNvmeOverRdmaAdapter(EvteTo.Vim25Api.ManagedObjectReference _this, string hbaDeviceName, System.AsyncCallback callback, object asyncState) {
            // Async start of adapter removal.
            return base.Channel.BeginRemoveNvmeOverRdmaAdapter(_this, hbaDeviceName, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRemoveNvmeOverRdmaAdapter(System.IAsyncResult result) {
            // Completes adapter removal.
            base.Channel.EndRemoveNvmeOverRdmaAdapter(result);
        }
        
        /// <remarks/>
        public void CreateSoftwareAdapter(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostHbaCreateSpec spec) {
            // The HostHbaCreateSpec is passed as given, without a wrapper message.
            base.Channel.CreateSoftwareAdapter(_this, spec);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateSoftwareAdapter(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostHbaCreateSpec spec, System.AsyncCallback callback, object asyncState) {
            // Async form of software adapter creation.
            return base.Channel.BeginCreateSoftwareAdapter(_this, spec, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndCreateSoftwareAdapter(System.IAsyncResult result) {
            base.Channel.EndCreateSoftwareAdapter(result);
        }
        
        /// <remarks/>
        public void RemoveSoftwareAdapter(EvteTo.Vim25Api.ManagedObjectReference _this, string hbaDeviceName) {
            // Identifies the adapter to remove by HBA device name, like RemoveNvmeOverRdmaAdapter.
            base.Channel.RemoveSoftwareAdapter(_this, hbaDeviceName);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveSoftwareAdapter(EvteTo.Vim25Api.ManagedObjectReference _this, string hbaDeviceName, System.AsyncCallback callback, object asyncState) {
            // Async start of software adapter removal.
            return base.Channel.BeginRemoveSoftwareAdapter(_this, hbaDeviceName, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRemoveSoftwareAdapter(System.IAsyncResult result) {
            base.Channel.EndRemoveSoftwareAdapter(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.HostNvmeDiscoveryLog DiscoverNvmeControllers(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeDiscoverSpec discoverSpec) {
            // One of the few direct operations here that returns a data object, a
            // HostNvmeDiscoveryLog, rather than a reference or void.
            return base.Channel.DiscoverNvmeControllers(_this, discoverSpec);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDiscoverNvmeControllers(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeDiscoverSpec discoverSpec, System.AsyncCallback callback, object asyncState) {
            // Async start of discovery, with the discover spec forwarded unchanged.
            return base.Channel.BeginDiscoverNvmeControllers(_this, discoverSpec, callback, asyncState);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.HostNvmeDiscoveryLog EndDiscoverNvmeControllers(System.IAsyncResult result) {
            // Returns the discovery log produced by the call begun with
            // BeginDiscoverNvmeControllers.
            return base.Channel.EndDiscoverNvmeControllers(result);
        }
        
        /// <remarks/>
        public void ConnectNvmeController(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeConnectSpec connectSpec) {
            // Takes a single connect spec and returns nothing. ConnectNvmeControllerEx_Task below
            // accepts an array and returns a reference.
            base.Channel.ConnectNvmeController(_this, connectSpec);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConnectNvmeController(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeConnectSpec connectSpec, System.AsyncCallback callback, object asyncState) {
            // Async start of the single-spec connect.
            return base.Channel.BeginConnectNvmeController(_this, connectSpec, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndConnectNvmeController(System.IAsyncResult result) {
            base.Channel.EndConnectNvmeController(result);
        }
        
        /// <remarks/>
        public void DisconnectNvmeController(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeDisconnectSpec disconnectSpec) {
            // Mirrors ConnectNvmeController with a single disconnect spec.
            base.Channel.DisconnectNvmeController(_this, disconnectSpec);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDisconnectNvmeController(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeDisconnectSpec disconnectSpec, System.AsyncCallback callback, object asyncState) {
            // Async start of the single-spec disconnect.
            return base.Channel.BeginDisconnectNvmeController(_this, disconnectSpec, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDisconnectNvmeController(System.IAsyncResult result) {
            base.Channel.EndDisconnectNvmeController(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectNvmeControllerEx_TaskResponse EvteTo.Vim25Api.VimPortType.ConnectNvmeControllerEx_Task(ConnectNvmeControllerEx_TaskRequest request) {
            // Explicit member carrying the wrapper message for the array-based connect operation.
            return base.Channel.ConnectNvmeControllerEx_Task(request);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference ConnectNvmeControllerEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeConnectSpec[] connectSpec) {
            // The Ex form wraps an array of HostNvmeConnectSpec, so several controllers travel in
            // one request.
            ConnectNvmeControllerEx_TaskRequest inValue = new ConnectNvmeControllerEx_TaskRequest();
            inValue._this = _this;
            inValue.connectSpec = connectSpec;
            // The cast is again what lets this reach the overload that takes
            // ConnectNvmeControllerEx_TaskRequest.
            ConnectNvmeControllerEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ConnectNvmeControllerEx_Task(inValue);
            // Only the ManagedObjectReference in returnval is handed back.
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginConnectNvmeControllerEx_Task(ConnectNvmeControllerEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            // Forwards the wrapped connect request to the channel's Begin.
            return base.Channel.BeginConnectNvmeControllerEx_Task(request, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConnectNvmeControllerEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeConnectSpec[] connectSpec, System.AsyncCallback callback, object asyncState) {
            // Packs the spec array for the async path, keeping a reference to the caller's array.
            ConnectNvmeControllerEx_TaskRequest inValue = new ConnectNvmeControllerEx_TaskRequest();
            inValue._this = _this;
            inValue.connectSpec = connectSpec;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginConnectNvmeControllerEx_Task(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectNvmeControllerEx_TaskResponse EvteTo.Vim25Api.VimPortType.EndConnectNvmeControllerEx_Task(System.IAsyncResult result) {
            // Returns the raw wrapper for the async array-based connect.
            return base.Channel.EndConnectNvmeControllerEx_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndConnectNvmeControllerEx_Task(System.IAsyncResult result) {
            // Unwraps the async connect response in the same way as the blocking form.
            ConnectNvmeControllerEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndConnectNvmeControllerEx_Task(result);
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DisconnectNvmeControllerEx_TaskResponse EvteTo.Vim25Api.VimPortType.DisconnectNvmeControllerEx_Task(DisconnectNvmeControllerEx_TaskRequest request) {
            // Explicit member for the array-based disconnect message.
            return base.Channel.DisconnectNvmeControllerEx_Task(request);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference DisconnectNvmeControllerEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeDisconnectSpec[] disconnectSpec) {
            // Request for disconnecting several controllers in one message.
            DisconnectNvmeControllerEx_TaskRequest inValue = new DisconnectNvmeControllerEx_TaskRequest();
            inValue._this = _this;
            inValue.disconnectSpec = disconnectSpec;
            // The call is routed via the interface so the channel receives the wrapper type.
            DisconnectNvmeControllerEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).DisconnectNvmeControllerEx_Task(inValue);
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginDisconnectNvmeControllerEx_Task(DisconnectNvmeControllerEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            // Forwards the wrapped disconnect request to the channel's async start.
            return base.Channel.BeginDisconnectNvmeControllerEx_Task(request, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDisconnectNvmeControllerEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostNvmeDisconnectSpec[] disconnectSpec, System.AsyncCallback callback, object asyncState) {
            // Builds the async disconnect request from the spec array.
            DisconnectNvmeControllerEx_TaskRequest inValue = new DisconnectNvmeControllerEx_TaskRequest();
            inValue._this = _this;
            inValue.disconnectSpec = disconnectSpec;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginDisconnectNvmeControllerEx_Task(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DisconnectNvmeControllerEx_TaskResponse EvteTo.Vim25Api.VimPortType.EndDisconnectNvmeControllerEx_Task(System.IAsyncResult result) {
            // Returns the wrapper for the async array-based disconnect.
            return base.Channel.EndDisconnectNvmeControllerEx_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndDisconnectNvmeControllerEx_Task(System.IAsyncResult result) {
            // Unwraps it to the same reference the blocking form returns.
            DisconnectNvmeControllerEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndDisconnectNvmeControllerEx_Task(result);
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConfigureVFlashResourceEx_TaskResponse EvteTo.Vim25Api.VimPortType.ConfigureVFlashResourceEx_Task(ConfigureVFlashResourceEx_TaskRequest request) {
            // Explicit member for the vFlash Ex operation, which takes an array of device paths.
            return base.Channel.ConfigureVFlashResourceEx_Task(request);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference ConfigureVFlashResourceEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] devicePath) {
            // devicePath is an array of strings, stored by reference in the request.
            ConfigureVFlashResourceEx_TaskRequest inValue = new ConfigureVFlashResourceEx_TaskRequest();
            inValue._this = _this;
            inValue.devicePath = devicePath;
            // The interface cast reaches the explicit overload, which forwards the request to the
            // channel.
            ConfigureVFlashResourceEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).ConfigureVFlashResourceEx_Task(inValue);
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginConfigureVFlashResourceEx_Task(ConfigureVFlashResourceEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            // Async start with the wrapped device-path request.
            return base.Channel.BeginConfigureVFlashResourceEx_Task(request, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginConfigureVFlashResourceEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, string[] devicePath, System.AsyncCallback callback, object asyncState) {
            // Async request built the same way as in the blocking form.
            ConfigureVFlashResourceEx_TaskRequest inValue = new ConfigureVFlashResourceEx_TaskRequest();
            inValue._this = _this;
            inValue.devicePath = devicePath;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginConfigureVFlashResourceEx_Task(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConfigureVFlashResourceEx_TaskResponse EvteTo.Vim25Api.VimPortType.EndConfigureVFlashResourceEx_Task(System.IAsyncResult result) {
            // Returns the raw response for a call begun with BeginConfigureVFlashResourceEx_Task.
            return base.Channel.EndConfigureVFlashResourceEx_Task(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.ManagedObjectReference EndConfigureVFlashResourceEx_Task(System.IAsyncResult result) {
            // Unwraps returnval for async callers.
            ConfigureVFlashResourceEx_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndConfigureVFlashResourceEx_Task(result);
            return retVal.returnval;
        }
        
        /// <remarks/>
        public void HostConfigureVFlashResource(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostVFlashManagerVFlashResourceConfigSpec spec) {
            // Single-spec vFlash resource configuration, forwarded directly and returning nothing.
            base.Channel.HostConfigureVFlashResource(_this, spec);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginHostConfigureVFlashResource(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostVFlashManagerVFlashResourceConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            // Async form of the resource configuration.
            return base.Channel.BeginHostConfigureVFlashResource(_this, spec, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndHostConfigureVFlashResource(System.IAsyncResult result) {
            base.Channel.EndHostConfigureVFlashResource(result);
        }
        
        /// <remarks/>
        public void HostRemoveVFlashResource(EvteTo.Vim25Api.ManagedObjectReference _this) {
            // Takes only the target reference, because removal has no further arguments.
            base.Channel.HostRemoveVFlashResource(_this);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginHostRemoveVFlashResource(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Async start of removal with just _this, callback and state.
            return base.Channel.BeginHostRemoveVFlashResource(_this, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndHostRemoveVFlashResource(System.IAsyncResult result) {
            base.Channel.EndHostRemoveVFlashResource(result);
        }
        
        /// <remarks/>
        public void HostConfigVFlashCache(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostVFlashManagerVFlashCacheConfigSpec spec) {
            // Cache configuration spec forwarded directly to the channel.
            base.Channel.HostConfigVFlashCache(_this, spec);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginHostConfigVFlashCache(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostVFlashManagerVFlashCacheConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            // Async form of cache configuration.
            return base.Channel.BeginHostConfigVFlashCache(_this, spec, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndHostConfigVFlashCache(System.IAsyncResult result) {
            base.Channel.EndHostConfigVFlashCache(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.VirtualDiskVFlashCacheConfigInfo HostGetVFlashModuleDefaultConfig(EvteTo.Vim25Api.ManagedObjectReference _this, string vFlashModule) {
            // Looks up default cache settings for the named vFlash module and returns them as
            // VirtualDiskVFlashCacheConfigInfo.
            return base.Channel.HostGetVFlashModuleDefaultConfig(_this, vFlashModule);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginHostGetVFlashModuleDefaultConfig(EvteTo.Vim25Api.ManagedObjectReference _this, string vFlashModule, System.AsyncCallback callback, object asyncState) {
            // Async start of the default-config lookup.
            return base.Channel.BeginHostGetVFlashModuleDefaultConfig(_this, vFlashModule, callback, asyncState);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.VirtualDiskVFlashCacheConfigInfo EndHostGetVFlashModuleDefaultConfig(System.IAsyncResult result) {
            // Returns the config info for the call begun by BeginHostGetVFlashModuleDefaultConfig.
            return base.Channel.EndHostGetVFlashModuleDefaultConfig(result);
        }
        
        /// <remarks/>
        public void UpdateIpConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostIpConfig ipConfig) {
            // HostIpConfig is forwarded as given, and the call returns nothing.
            base.Channel.UpdateIpConfig(_this, ipConfig);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateIpConfig(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostIpConfig ipConfig, System.AsyncCallback callback, object asyncState) {
            // Async form of the IP config update.
            return base.Channel.BeginUpdateIpConfig(_this, ipConfig, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateIpConfig(System.IAsyncResult result) {
            base.Channel.EndUpdateIpConfig(result);
        }
        
        /// <remarks/>
        public void SelectVnic(EvteTo.Vim25Api.ManagedObjectReference _this, string device) {
            // Selects by device name without a nicType. SelectVnicForNicType further down takes
            // both a nicType and a device.
            base.Channel.SelectVnic(_this, device);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSelectVnic(EvteTo.Vim25Api.ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
            // Async form of SelectVnic.
            return base.Channel.BeginSelectVnic(_this, device, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSelectVnic(System.IAsyncResult result) {
            base.Channel.EndSelectVnic(result);
        }
        
        /// <remarks/>
        public void DeselectVnic(EvteTo.Vim25Api.ManagedObjectReference _this) {
            // Takes no device, only the target reference, unlike DeselectVnicForNicType, which
            // names both a nicType and a device.
            base.Channel.DeselectVnic(_this);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeselectVnic(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Async start of DeselectVnic.
            return base.Channel.BeginDeselectVnic(_this, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeselectVnic(System.IAsyncResult result) {
            base.Channel.EndDeselectVnic(result);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.VirtualNicManagerNetConfig QueryNetConfig(EvteTo.Vim25Api.ManagedObjectReference _this, string nicType) {
            // Returns the VirtualNicManagerNetConfig for the given nicType string.
            return base.Channel.QueryNetConfig(_this, nicType);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryNetConfig(EvteTo.Vim25Api.ManagedObjectReference _this, string nicType, System.AsyncCallback callback, object asyncState) {
            // Async start of the net config query.
            return base.Channel.BeginQueryNetConfig(_this, nicType, callback, asyncState);
        }
        
        /// <remarks/>
        public EvteTo.Vim25Api.VirtualNicManagerNetConfig EndQueryNetConfig(System.IAsyncResult result) {
            // Yields the net config for the completed query.
            return base.Channel.EndQueryNetConfig(result);
        }
        
        /// <remarks/>
        public void SelectVnicForNicType(EvteTo.Vim25Api.ManagedObjectReference _this, string nicType, string device) {
            // nicType and device are both plain strings sent unchanged.
            base.Channel.SelectVnicForNicType(_this, nicType, device);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSelectVnicForNicType(EvteTo.Vim25Api.ManagedObjectReference _this, string nicType, string device, System.AsyncCallback callback, object asyncState) {
            // Async form of selection by nic type.
            return base.Channel.BeginSelectVnicForNicType(_this, nicType, device, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSelectVnicForNicType(System.IAsyncResult result) {
            base.Channel.EndSelectVnicForNicType(result);
        }
        
        /// <remarks/>
        public void DeselectVnicForNicType(EvteTo.Vim25Api.ManagedObjectReference _this, string nicType, string device) {
            // Same two strings as SelectVnicForNicType, here used for deselection.
            base.Channel.DeselectVnicForNicType(_this, nicType, device);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeselectVnicForNicType(EvteTo.Vim25Api.ManagedObjectReference _this, string nicType, string device, System.AsyncCallback callback, object asyncState) {
            // Async form of deselection by nic type.
            return base.Channel.BeginDeselectVnicForNicType(_this, nicType, device, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeselectVnicForNicType(System.IAsyncResult result) {
            base.Channel.EndDeselectVnicForNicType(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCmmdsResponse EvteTo.Vim25Api.VimPortType.QueryCmmds(QueryCmmdsRequest request) {
            // Explicit member carrying the QueryCmmds wrapper messages to the channel.
            return base.Channel.QueryCmmds(request);
        }
        
        /// <remarks/>
        public string QueryCmmds(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostVsanInternalSystemCmmdsQuery[] queries) {
            // Packs the target and the array of HostVsanInternalSystemCmmdsQuery into one request.
            QueryCmmdsRequest inValue = new QueryCmmdsRequest();
            inValue._this = _this;
            inValue.queries = queries;
            // The cast selects the explicit request-taking overload and not this public method,
            // which would otherwise call itself only if its signature matched.
            QueryCmmdsResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).QueryCmmds(inValue);
            // The result is a single string taken from returnval, unlike the reference or array
            // results of the other wrapped operations here.
            return retVal.returnval;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginQueryCmmds(QueryCmmdsRequest request, System.AsyncCallback callback, object asyncState) {
            // Forwards the wrapped CMMDS request to the channel's async start.
            return base.Channel.BeginQueryCmmds(request, callback, asyncState);
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryCmmds(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.HostVsanInternalSystemCmmdsQuery[] queries, System.AsyncCallback callback, object asyncState) {
            // Builds the async CMMDS request, holding the caller's queries array by reference.
            QueryCmmdsRequest inValue = new QueryCmmdsRequest();
            inValue._this = _this;
            inValue.queries = queries;
            // Dispatches through the explicit Begin. The returned IAsyncResult identifies this
            // call and carries asyncState back to the callback.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginQueryCmmds(inValue, callback, asyncState);
        }
    }
}

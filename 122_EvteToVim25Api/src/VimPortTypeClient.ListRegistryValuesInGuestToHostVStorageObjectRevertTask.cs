/*
 * Exposes a group of remote service operations on the client proxy, each as a blocking call and as
 * a Begin/End pair in the asynchronous programming model, and all of them end in a call on the WCF
 * channel that ClientBase holds. Some operations take loose parameters and pass them straight to
 * base.Channel. Others use a wrapped message form: a public overload copies its arguments into a
 * new request object, calls a hidden explicit interface member that forwards that object to the
 * channel, and then takes returnval out of the response. No state is kept between calls apart from
 * the channel itself. For an asynchronous call, the IAsyncResult returned by a Begin method must
 * go to the End method of the same operation.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<EvteTo.Vim25Api.VimPortType>, EvteTo.Vim25Api.VimPortType {
        /// <summary>
        /// Explicit interface member that hands the whole wrapped request to the channel. It can
        /// only be reached through a VimPortType reference, and the attribute hides it from normal
        /// IntelliSense listings, so callers see the flat-parameter overload below instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginListRegistryValuesInGuest(EvteTo.Vim25Api.ListRegistryValuesInGuestRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListRegistryValuesInGuest(request, callback, asyncState);
        }
        
        /// <summary>
        /// Flat-parameter overload: it packs the six operation arguments into one request object so
        /// that the call matches the wrapped signature the channel expects. The callback and
        /// asyncState values are passed on untouched.
        /// </summary>
        public System.IAsyncResult BeginListRegistryValuesInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegKeyNameSpec keyName, bool expandStrings, string matchPattern, System.AsyncCallback callback, object asyncState) {
            // A new request object is built on every call, so two overlapping calls never share or
            // overwrite each other's arguments.
            EvteTo.Vim25Api.ListRegistryValuesInGuestRequest inValue = new EvteTo.Vim25Api.ListRegistryValuesInGuestRequest();
            inValue._this = _this;
            inValue.vm = vm;
            inValue.auth = auth;
            inValue.keyName = keyName;
            inValue.expandStrings = expandStrings;
            inValue.matchPattern = matchPattern;
            // The cast to the interface is what makes the explicit member above callable. Without
            // it, the class has no visible method with this request-object signature and the call
            // would not compile.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginListRegistryValuesInGuest(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the full response wrapper. The public End overload below relies on this member
        /// to finish the call before it unwraps the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.ListRegistryValuesInGuestResponse EvteTo.Vim25Api.VimPortType.EndListRegistryValuesInGuest(System.IAsyncResult result) {
            return base.Channel.EndListRegistryValuesInGuest(result);
        }
        
        /// <summary>
        /// Completes the call started by BeginListRegistryValuesInGuest and returns only the array
        /// carried in the response. Passing an IAsyncResult from any other Begin method does not
        /// match this operation.
        /// </summary>
        public EvteTo.Vim25Api.GuestRegValueSpec[] EndListRegistryValuesInGuest(System.IAsyncResult result) {
            EvteTo.Vim25Api.ListRegistryValuesInGuestResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndListRegistryValuesInGuest(result);
            // The array reference is returned as it sits in the response, with no copy made here.
            // If the response object itself were null, reading returnval would throw
            // NullReferenceException.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Unlike the registry-listing operation above, this operation takes its parameters
        /// directly on the channel, so no request wrapper is built and nothing is returned.
        /// </summary>
        public void DeleteRegistryValueInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegValueNameSpec valueName) {
            base.Channel.DeleteRegistryValueInGuest(_this, vm, auth, valueName);
        }
        
        /// <summary>
        /// Starts the same delete without blocking. Failures surface when
        /// EndDeleteRegistryValueInGuest is called with the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginDeleteRegistryValueInGuest(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference vm, EvteTo.Vim25Api.GuestAuthentication auth, EvteTo.Vim25Api.GuestRegValueNameSpec valueName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRegistryValueInGuest(_this, vm, auth, valueName, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching Begin call finishes. It returns nothing, so its only
        /// observable effect is whether it throws.
        /// </summary>
        public void EndDeleteRegistryValueInGuest(System.IAsyncResult result) {
            base.Channel.EndDeleteRegistryValueInGuest(result);
        }
        
        /// <summary>
        /// newCapacityInMB goes to the service unchanged, with no range or sign check here; for
        /// example, 2048 is sent as 2048. The method returns the object reference the service sends
        /// back and does not wait for any further work that reference may stand for.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference VStorageObjectExtendDiskEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, long newCapacityInMB) {
            return base.Channel.VStorageObjectExtendDiskEx_Task(_this, id, datastore, newCapacityInMB);
        }
        
        /// <summary>
        /// Asynchronous form of the extend call. The arguments are forwarded in the same order as
        /// in the blocking version.
        /// </summary>
        public System.IAsyncResult BeginVStorageObjectExtendDiskEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, long newCapacityInMB, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVStorageObjectExtendDiskEx_Task(_this, id, datastore, newCapacityInMB, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the same kind of reference that the blocking VStorageObjectExtendDiskEx_Task
        /// returns.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndVStorageObjectExtendDiskEx_Task(System.IAsyncResult result) {
            return base.Channel.EndVStorageObjectExtendDiskEx_Task(result);
        }
        
        /// <summary>
        /// Returns the service's vslmVClockInfo value directly from the channel call, without any
        /// wrapper object to unwrap.
        /// </summary>
        public EvteTo.Vim25Api.vslmVClockInfo RenameVStorageObjectEx(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string name) {
            return base.Channel.RenameVStorageObjectEx(_this, id, datastore, name);
        }
        
        /// <summary>
        /// Asynchronous counterpart of RenameVStorageObjectEx. The name string is forwarded as is,
        /// including when it is null or empty.
        /// </summary>
        public System.IAsyncResult BeginRenameVStorageObjectEx(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRenameVStorageObjectEx(_this, id, datastore, name, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginRenameVStorageObjectEx to obtain the
        /// vslmVClockInfo value.
        /// </summary>
        public EvteTo.Vim25Api.vslmVClockInfo EndRenameVStorageObjectEx(System.IAsyncResult result) {
            return base.Channel.EndRenameVStorageObjectEx(result);
        }
        
        /// <summary>
        /// The description string is passed to the service unchanged. The returned reference comes
        /// straight from the channel.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference VStorageObjectCreateSnapshotEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string description) {
            return base.Channel.VStorageObjectCreateSnapshotEx_Task(_this, id, datastore, description);
        }
        
        /// <summary>
        /// Non-blocking form of the snapshot-creation call, with the same argument order as the
        /// blocking one.
        /// </summary>
        public System.IAsyncResult BeginVStorageObjectCreateSnapshotEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVStorageObjectCreateSnapshotEx_Task(_this, id, datastore, description, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous snapshot creation and hands back the channel's returned
        /// reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndVStorageObjectCreateSnapshotEx_Task(System.IAsyncResult result) {
            return base.Channel.EndVStorageObjectCreateSnapshotEx_Task(result);
        }
        
        /// <summary>
        /// Both id and snapshotId are ID values forwarded as given. Which one names the object and
        /// which the snapshot follows from the order of the channel call's parameters.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference VStorageObjectDeleteSnapshotEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId) {
            return base.Channel.VStorageObjectDeleteSnapshotEx_Task(_this, id, datastore, snapshotId);
        }
        
        /// <summary>
        /// Asynchronous form of the snapshot deletion.
        /// </summary>
        public System.IAsyncResult BeginVStorageObjectDeleteSnapshotEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVStorageObjectDeleteSnapshotEx_Task(_this, id, datastore, snapshotId, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginVStorageObjectDeleteSnapshotEx_Task only.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndVStorageObjectDeleteSnapshotEx_Task(System.IAsyncResult result) {
            return base.Channel.EndVStorageObjectDeleteSnapshotEx_Task(result);
        }
        
        /// <summary>
        /// Takes the same four arguments as the snapshot-deletion call and forwards them in the
        /// same order to a different channel operation.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RevertVStorageObjectEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId) {
            return base.Channel.RevertVStorageObjectEx_Task(_this, id, datastore, snapshotId);
        }
        
        /// <summary>
        /// Begins the revert without blocking the caller.
        /// </summary>
        public System.IAsyncResult BeginRevertVStorageObjectEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRevertVStorageObjectEx_Task(_this, id, datastore, snapshotId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference produced by the revert started in
        /// BeginRevertVStorageObjectEx_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRevertVStorageObjectEx_Task(System.IAsyncResult result) {
            return base.Channel.EndRevertVStorageObjectEx_Task(result);
        }
        
        /// <summary>
        /// The VslmCreateSpec object is passed by reference to the channel. Nothing in this method
        /// reads or checks its fields.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostCreateDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VslmCreateSpec spec) {
            return base.Channel.HostCreateDisk_Task(_this, spec);
        }
        
        /// <summary>
        /// Asynchronous form of HostCreateDisk_Task.
        /// </summary>
        public System.IAsyncResult BeginHostCreateDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.VslmCreateSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostCreateDisk_Task(_this, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the create call and returns the channel's reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostCreateDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndHostCreateDisk_Task(result);
        }
        
        /// <summary>
        /// Returns a VStorageObject directly from the channel. The modifyControlFlags flag is
        /// forwarded as given.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObject HostRegisterDisk(EvteTo.Vim25Api.ManagedObjectReference _this, string path, string name, bool modifyControlFlags) {
            return base.Channel.HostRegisterDisk(_this, path, name, modifyControlFlags);
        }
        
        /// <summary>
        /// Asynchronous counterpart of HostRegisterDisk. The path and name strings are not
        /// validated here.
        /// </summary>
        public System.IAsyncResult BeginHostRegisterDisk(EvteTo.Vim25Api.ManagedObjectReference _this, string path, string name, bool modifyControlFlags, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostRegisterDisk(_this, path, name, modifyControlFlags, callback, asyncState);
        }
        
        /// <summary>
        /// Produces the VStorageObject for the matching BeginHostRegisterDisk call.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObject EndHostRegisterDisk(System.IAsyncResult result) {
            return base.Channel.EndHostRegisterDisk(result);
        }
        
        /// <summary>
        /// Takes the same arguments as VStorageObjectExtendDiskEx_Task but routes them to a
        /// separate channel operation. The capacity value is likewise sent unchanged.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostExtendDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, long newCapacityInMB) {
            return base.Channel.HostExtendDisk_Task(_this, id, datastore, newCapacityInMB);
        }
        
        /// <summary>
        /// Non-blocking form of HostExtendDisk_Task.
        /// </summary>
        public System.IAsyncResult BeginHostExtendDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, long newCapacityInMB, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostExtendDisk_Task(_this, id, datastore, newCapacityInMB, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous extend and returns the channel's reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostExtendDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndHostExtendDisk_Task(result);
        }
        
        /// <summary>
        /// Needs only the object id and datastore; no size argument is taken.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostInflateDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.HostInflateDisk_Task(_this, id, datastore);
        }
        
        /// <summary>
        /// Asynchronous form of HostInflateDisk_Task.
        /// </summary>
        public System.IAsyncResult BeginHostInflateDisk_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostInflateDisk_Task(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the matching BeginHostInflateDisk_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostInflateDisk_Task(System.IAsyncResult result) {
            return base.Channel.EndHostInflateDisk_Task(result);
        }
        
        /// <summary>
        /// Differs from RenameVStorageObjectEx in that it returns nothing, so the caller gets no
        /// vclock information back.
        /// </summary>
        public void HostRenameVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string name) {
            base.Channel.HostRenameVStorageObject(_this, id, datastore, name);
        }
        
        /// <summary>
        /// Asynchronous form of HostRenameVStorageObject.
        /// </summary>
        public System.IAsyncResult BeginHostRenameVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostRenameVStorageObject(_this, id, datastore, name, callback, asyncState);
        }
        
        /// <summary>
        /// Void completion; errors from the rename surface here.
        /// </summary>
        public void EndHostRenameVStorageObject(System.IAsyncResult result) {
            base.Channel.EndHostRenameVStorageObject(result);
        }
        
        /// <summary>
        /// Explicit wrapped-message member for retrieving infrastructure-object policy. It is used
        /// by both the blocking overload and, through its Begin/End siblings, the asynchronous
        /// path.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyResponse EvteTo.Vim25Api.VimPortType.HostRetrieveVStorageInfrastructureObjectPolicy(EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyRequest request) {
            return base.Channel.HostRetrieveVStorageInfrastructureObjectPolicy(request);
        }
        
        /// <summary>
        /// Builds a request holding only _this and datastore, sends it, and returns the policy
        /// array from the response.
        /// </summary>
        public EvteTo.Vim25Api.vslmInfrastructureObjectPolicy[] HostRetrieveVStorageInfrastructureObjectPolicy(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyRequest inValue = new EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            // The call goes through the interface cast to the explicit member, which then calls
            // the channel, so there are two hops before the service is reached.
            EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).HostRetrieveVStorageInfrastructureObjectPolicy(inValue);
            // The array is returned exactly as the response holds it; no copying or filtering
            // happens here.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden member that starts the wrapped policy request on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginHostRetrieveVStorageInfrastructureObjectPolicy(EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostRetrieveVStorageInfrastructureObjectPolicy(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the two references into a fresh request object and starts the call through the
        /// explicit member.
        /// </summary>
        public System.IAsyncResult BeginHostRetrieveVStorageInfrastructureObjectPolicy(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyRequest inValue = new EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginHostRetrieveVStorageInfrastructureObjectPolicy(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the whole response wrapper for the asynchronous policy call.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyResponse EvteTo.Vim25Api.VimPortType.EndHostRetrieveVStorageInfrastructureObjectPolicy(System.IAsyncResult result) {
            return base.Channel.EndHostRetrieveVStorageInfrastructureObjectPolicy(result);
        }
        
        /// <summary>
        /// Completes the policy call and unwraps returnval, mirroring the blocking overload.
        /// </summary>
        public EvteTo.Vim25Api.vslmInfrastructureObjectPolicy[] EndHostRetrieveVStorageInfrastructureObjectPolicy(System.IAsyncResult result) {
            EvteTo.Vim25Api.HostRetrieveVStorageInfrastructureObjectPolicyResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndHostRetrieveVStorageInfrastructureObjectPolicy(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Passes the three arguments directly to the channel and returns the reference the service
        /// replies with.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostDeleteVStorageObject_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.HostDeleteVStorageObject_Task(_this, id, datastore);
        }
        
        /// <summary>
        /// Asynchronous form of HostDeleteVStorageObject_Task.
        /// </summary>
        public System.IAsyncResult BeginHostDeleteVStorageObject_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostDeleteVStorageObject_Task(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete started by the matching Begin call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostDeleteVStorageObject_Task(System.IAsyncResult result) {
            return base.Channel.EndHostDeleteVStorageObject_Task(result);
        }
        
        /// <summary>
        /// Explicit member that sends the wrapped retrieval request and returns the unprocessed
        /// response.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostRetrieveVStorageObjectResponse EvteTo.Vim25Api.VimPortType.HostRetrieveVStorageObject(EvteTo.Vim25Api.HostRetrieveVStorageObjectRequest request) {
            return base.Channel.HostRetrieveVStorageObject(request);
        }
        
        /// <summary>
        /// Copies the four arguments into a request, including the diskInfoFlags array reference,
        /// and returns the VStorageObject found in the response.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObject HostRetrieveVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] diskInfoFlags) {
            EvteTo.Vim25Api.HostRetrieveVStorageObjectRequest inValue = new EvteTo.Vim25Api.HostRetrieveVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            // The array is stored by reference, not copied, so the request holds the caller's own
            // array instance.
            inValue.diskInfoFlags = diskInfoFlags;
            EvteTo.Vim25Api.HostRetrieveVStorageObjectResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).HostRetrieveVStorageObject(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden member that starts the wrapped retrieval on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginHostRetrieveVStorageObject(EvteTo.Vim25Api.HostRetrieveVStorageObjectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostRetrieveVStorageObject(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking overload and starts it asynchronously.
        /// </summary>
        public System.IAsyncResult BeginHostRetrieveVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] diskInfoFlags, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.HostRetrieveVStorageObjectRequest inValue = new EvteTo.Vim25Api.HostRetrieveVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.diskInfoFlags = diskInfoFlags;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginHostRetrieveVStorageObject(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response wrapper for the asynchronous retrieval.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostRetrieveVStorageObjectResponse EvteTo.Vim25Api.VimPortType.EndHostRetrieveVStorageObject(System.IAsyncResult result) {
            return base.Channel.EndHostRetrieveVStorageObject(result);
        }
        
        /// <summary>
        /// Unwraps returnval after finishing the call. The IAsyncResult must come from
        /// BeginHostRetrieveVStorageObject.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObject EndHostRetrieveVStorageObject(System.IAsyncResult result) {
            EvteTo.Vim25Api.HostRetrieveVStorageObjectResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndHostRetrieveVStorageObject(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Uses the flat-parameter channel call, so no request object is built.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObjectStateInfo HostRetrieveVStorageObjectState(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.HostRetrieveVStorageObjectState(_this, id, datastore);
        }
        
        /// <summary>
        /// Asynchronous form of HostRetrieveVStorageObjectState.
        /// </summary>
        public System.IAsyncResult BeginHostRetrieveVStorageObjectState(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostRetrieveVStorageObjectState(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the state info for the matching Begin call.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObjectStateInfo EndHostRetrieveVStorageObjectState(System.IAsyncResult result) {
            return base.Channel.EndHostRetrieveVStorageObjectState(result);
        }
        
        /// <summary>
        /// Explicit member that forwards the wrapped list request and returns the raw response.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostListVStorageObjectResponse EvteTo.Vim25Api.VimPortType.HostListVStorageObject(EvteTo.Vim25Api.HostListVStorageObjectRequest request) {
            return base.Channel.HostListVStorageObject(request);
        }
        
        /// <summary>
        /// Returns the ID array from the response. Only the _this and datastore references are
        /// sent.
        /// </summary>
        public EvteTo.Vim25Api.ID[] HostListVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            EvteTo.Vim25Api.HostListVStorageObjectRequest inValue = new EvteTo.Vim25Api.HostListVStorageObjectRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            EvteTo.Vim25Api.HostListVStorageObjectResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).HostListVStorageObject(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden member that starts the wrapped list request.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginHostListVStorageObject(EvteTo.Vim25Api.HostListVStorageObjectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostListVStorageObject(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the two references into a new request and begins the call through the interface
        /// cast.
        /// </summary>
        public System.IAsyncResult BeginHostListVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.HostListVStorageObjectRequest inValue = new EvteTo.Vim25Api.HostListVStorageObjectRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginHostListVStorageObject(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the full list response after the asynchronous call completes.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostListVStorageObjectResponse EvteTo.Vim25Api.VimPortType.EndHostListVStorageObject(System.IAsyncResult result) {
            return base.Channel.EndHostListVStorageObject(result);
        }
        
        /// <summary>
        /// Unwraps the ID array, handing back the same reference the response carries.
        /// </summary>
        public EvteTo.Vim25Api.ID[] EndHostListVStorageObject(System.IAsyncResult result) {
            EvteTo.Vim25Api.HostListVStorageObjectResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndHostListVStorageObject(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// The VslmCloneSpec object is passed through unchanged alongside the id and datastore.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostCloneVStorageObject_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VslmCloneSpec spec) {
            return base.Channel.HostCloneVStorageObject_Task(_this, id, datastore, spec);
        }
        
        /// <summary>
        /// Asynchronous form of HostCloneVStorageObject_Task.
        /// </summary>
        public System.IAsyncResult BeginHostCloneVStorageObject_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VslmCloneSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostCloneVStorageObject_Task(_this, id, datastore, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference produced by the matching clone call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostCloneVStorageObject_Task(System.IAsyncResult result) {
            return base.Channel.EndHostCloneVStorageObject_Task(result);
        }
        
        /// <summary>
        /// Same argument shape as the clone call, with a VslmRelocateSpec in place of the clone
        /// spec.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostRelocateVStorageObject_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VslmRelocateSpec spec) {
            return base.Channel.HostRelocateVStorageObject_Task(_this, id, datastore, spec);
        }
        
        /// <summary>
        /// Non-blocking form of the relocate call.
        /// </summary>
        public System.IAsyncResult BeginHostRelocateVStorageObject_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.VslmRelocateSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostRelocateVStorageObject_Task(_this, id, datastore, spec, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the relocate started by BeginHostRelocateVStorageObject_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostRelocateVStorageObject_Task(System.IAsyncResult result) {
            return base.Channel.EndHostRelocateVStorageObject_Task(result);
        }
        
        /// <summary>
        /// Explicit wrapped member; its response object is the only thing the channel returns for
        /// this operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostSetVStorageObjectControlFlagsResponse EvteTo.Vim25Api.VimPortType.HostSetVStorageObjectControlFlags(EvteTo.Vim25Api.HostSetVStorageObjectControlFlagsRequest request) {
            return base.Channel.HostSetVStorageObjectControlFlags(request);
        }
        
        /// <summary>
        /// Builds a request from the four arguments and sends it. The response wrapper from the
        /// explicit member is discarded, so this overload returns nothing.
        /// </summary>
        public void HostSetVStorageObjectControlFlags(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags) {
            EvteTo.Vim25Api.HostSetVStorageObjectControlFlagsRequest inValue = new EvteTo.Vim25Api.HostSetVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            // The controlFlags array reference is stored as given, whether it is null, empty or
            // filled.
            inValue.controlFlags = controlFlags;
            ((EvteTo.Vim25Api.VimPortType)(this)).HostSetVStorageObjectControlFlags(inValue);
        }
        
        /// <summary>
        /// Hidden member that starts the wrapped set-flags request.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginHostSetVStorageObjectControlFlags(EvteTo.Vim25Api.HostSetVStorageObjectControlFlagsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostSetVStorageObjectControlFlags(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the same four values as the blocking overload and starts the call asynchronously.
        /// </summary>
        public System.IAsyncResult BeginHostSetVStorageObjectControlFlags(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.HostSetVStorageObjectControlFlagsRequest inValue = new EvteTo.Vim25Api.HostSetVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginHostSetVStorageObjectControlFlags(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response wrapper for the asynchronous set-flags call.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostSetVStorageObjectControlFlagsResponse EvteTo.Vim25Api.VimPortType.EndHostSetVStorageObjectControlFlags(System.IAsyncResult result) {
            return base.Channel.EndHostSetVStorageObjectControlFlags(result);
        }
        
        /// <summary>
        /// Calls the explicit End member and drops its response; exceptions from the call still
        /// propagate.
        /// </summary>
        public void EndHostSetVStorageObjectControlFlags(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndHostSetVStorageObjectControlFlags(result);
        }
        
        /// <summary>
        /// Explicit wrapped member for clearing flags. It has the same shape as the set-flags
        /// member but calls a different channel operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostClearVStorageObjectControlFlagsResponse EvteTo.Vim25Api.VimPortType.HostClearVStorageObjectControlFlags(EvteTo.Vim25Api.HostClearVStorageObjectControlFlagsRequest request) {
            return base.Channel.HostClearVStorageObjectControlFlags(request);
        }
        
        /// <summary>
        /// Mirrors HostSetVStorageObjectControlFlags step for step, building the request and
        /// discarding the response, but calls the clear operation.
        /// </summary>
        public void HostClearVStorageObjectControlFlags(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags) {
            EvteTo.Vim25Api.HostClearVStorageObjectControlFlagsRequest inValue = new EvteTo.Vim25Api.HostClearVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            // The array is stored by reference; this code does not check or de-duplicate its
            // entries.
            inValue.controlFlags = controlFlags;
            ((EvteTo.Vim25Api.VimPortType)(this)).HostClearVStorageObjectControlFlags(inValue);
        }
        
        /// <summary>
        /// Hidden member that starts the wrapped clear-flags request.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginHostClearVStorageObjectControlFlags(EvteTo.Vim25Api.HostClearVStorageObjectControlFlagsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostClearVStorageObjectControlFlags(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a fresh request and begins the clear call through the interface cast.
        /// </summary>
        public System.IAsyncResult BeginHostClearVStorageObjectControlFlags(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.HostClearVStorageObjectControlFlagsRequest inValue = new EvteTo.Vim25Api.HostClearVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginHostClearVStorageObjectControlFlags(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response wrapper for the asynchronous clear call.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostClearVStorageObjectControlFlagsResponse EvteTo.Vim25Api.VimPortType.EndHostClearVStorageObjectControlFlags(System.IAsyncResult result) {
            return base.Channel.EndHostClearVStorageObjectControlFlags(result);
        }
        
        /// <summary>
        /// Finishes the clear call and discards the response wrapper.
        /// </summary>
        public void EndHostClearVStorageObjectControlFlags(System.IAsyncResult result) {
            ((EvteTo.Vim25Api.VimPortType)(this)).EndHostClearVStorageObjectControlFlags(result);
        }
        
        /// <summary>
        /// Forwards _this and datastore straight to the channel and returns the reference the
        /// service replies with.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostReconcileDatastoreInventory_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.HostReconcileDatastoreInventory_Task(_this, datastore);
        }
        
        /// <summary>
        /// Asynchronous form of HostReconcileDatastoreInventory_Task.
        /// </summary>
        public System.IAsyncResult BeginHostReconcileDatastoreInventory_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostReconcileDatastoreInventory_Task(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the reconcile call and returns its reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostReconcileDatastoreInventory_Task(System.IAsyncResult result) {
            return base.Channel.EndHostReconcileDatastoreInventory_Task(result);
        }
        
        /// <summary>
        /// Takes the same two arguments as the reconcile call but returns nothing, so no reference
        /// is available to follow up on.
        /// </summary>
        public void HostScheduleReconcileDatastoreInventory(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            base.Channel.HostScheduleReconcileDatastoreInventory(_this, datastore);
        }
        
        /// <summary>
        /// Non-blocking form of the schedule call.
        /// </summary>
        public System.IAsyncResult BeginHostScheduleReconcileDatastoreInventory(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostScheduleReconcileDatastoreInventory(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Void completion; any failure is raised here.
        /// </summary>
        public void EndHostScheduleReconcileDatastoreInventory(System.IAsyncResult result) {
            base.Channel.EndHostScheduleReconcileDatastoreInventory(result);
        }
        
        /// <summary>
        /// The description string is sent unchanged to a separate channel operation from
        /// VStorageObjectCreateSnapshotEx_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostVStorageObjectCreateSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string description) {
            return base.Channel.HostVStorageObjectCreateSnapshot_Task(_this, id, datastore, description);
        }
        
        /// <summary>
        /// Asynchronous form of HostVStorageObjectCreateSnapshot_Task.
        /// </summary>
        public System.IAsyncResult BeginHostVStorageObjectCreateSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostVStorageObjectCreateSnapshot_Task(_this, id, datastore, description, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the matching create-snapshot Begin call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostVStorageObjectCreateSnapshot_Task(System.IAsyncResult result) {
            return base.Channel.EndHostVStorageObjectCreateSnapshot_Task(result);
        }
        
        /// <summary>
        /// Forwards the object id and snapshotId in that order. Swapping them would send the wrong
        /// values to the service, since both have the same type.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostVStorageObjectDeleteSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId) {
            return base.Channel.HostVStorageObjectDeleteSnapshot_Task(_this, id, datastore, snapshotId);
        }
        
        /// <summary>
        /// Asynchronous form of HostVStorageObjectDeleteSnapshot_Task.
        /// </summary>
        public System.IAsyncResult BeginHostVStorageObjectDeleteSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostVStorageObjectDeleteSnapshot_Task(_this, id, datastore, snapshotId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the snapshot deletion and returns the channel's reference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostVStorageObjectDeleteSnapshot_Task(System.IAsyncResult result) {
            return base.Channel.EndHostVStorageObjectDeleteSnapshot_Task(result);
        }
        
        /// <summary>
        /// Returns snapshot info directly from the flat-parameter channel call.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObjectSnapshotInfo HostVStorageObjectRetrieveSnapshotInfo(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.HostVStorageObjectRetrieveSnapshotInfo(_this, id, datastore);
        }
        
        /// <summary>
        /// Non-blocking form of the snapshot-info retrieval.
        /// </summary>
        public System.IAsyncResult BeginHostVStorageObjectRetrieveSnapshotInfo(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostVStorageObjectRetrieveSnapshotInfo(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the VStorageObjectSnapshotInfo for the matching Begin call.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObjectSnapshotInfo EndHostVStorageObjectRetrieveSnapshotInfo(System.IAsyncResult result) {
            return base.Channel.EndHostVStorageObjectRetrieveSnapshotInfo(result);
        }
        
        /// <summary>
        /// Explicit wrapped member; the public overloads reach the channel only through this member
        /// and its Begin/End siblings.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskResponse EvteTo.Vim25Api.VimPortType.HostVStorageObjectCreateDiskFromSnapshot_Task(EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskRequest request) {
            return base.Channel.HostVStorageObjectCreateDiskFromSnapshot_Task(request);
        }
        
        /// <summary>
        /// Has the largest argument list in this group. All nine values are copied into one request
        /// object, which keeps the wire call to a single wrapped parameter.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostVStorageObjectCreateDiskFromSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, string name, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile, EvteTo.Vim25Api.CryptoSpec crypto, string path, string provisioningType) {
            EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskRequest inValue = new EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.name = name;
            inValue.profile = profile;
            inValue.crypto = crypto;
            inValue.path = path;
            // provisioningType, path, name and the other fields are assigned as received; no
            // defaults are filled in for null values.
            inValue.provisioningType = provisioningType;
            // The request goes through the interface cast to the explicit member and then on to
            // the channel.
            EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).HostVStorageObjectCreateDiskFromSnapshot_Task(inValue);
            // Only the reference inside the response is returned; any other response content is
            // not exposed by this overload.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden member that starts the wrapped create-from-snapshot request.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult EvteTo.Vim25Api.VimPortType.BeginHostVStorageObjectCreateDiskFromSnapshot_Task(EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostVStorageObjectCreateDiskFromSnapshot_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same nine-field request as the blocking overload, then starts it with the
        /// caller's callback and state.
        /// </summary>
        public System.IAsyncResult BeginHostVStorageObjectCreateDiskFromSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, string name, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile, EvteTo.Vim25Api.CryptoSpec crypto, string path, string provisioningType, System.AsyncCallback callback, object asyncState) {
            EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskRequest inValue = new EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.name = name;
            inValue.profile = profile;
            inValue.crypto = crypto;
            inValue.path = path;
            inValue.provisioningType = provisioningType;
            // Callback and asyncState bypass the request object and go directly to the explicit
            // Begin member.
            return ((EvteTo.Vim25Api.VimPortType)(this)).BeginHostVStorageObjectCreateDiskFromSnapshot_Task(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response wrapper once the asynchronous create-from-snapshot call ends.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskResponse EvteTo.Vim25Api.VimPortType.EndHostVStorageObjectCreateDiskFromSnapshot_Task(System.IAsyncResult result) {
            return base.Channel.EndHostVStorageObjectCreateDiskFromSnapshot_Task(result);
        }
        
        /// <summary>
        /// Completes the call and extracts returnval. The IAsyncResult must come from
        /// BeginHostVStorageObjectCreateDiskFromSnapshot_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostVStorageObjectCreateDiskFromSnapshot_Task(System.IAsyncResult result) {
            EvteTo.Vim25Api.HostVStorageObjectCreateDiskFromSnapshot_TaskResponse retVal = ((EvteTo.Vim25Api.VimPortType)(this)).EndHostVStorageObjectCreateDiskFromSnapshot_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Same argument shape as RevertVStorageObjectEx_Task, but routed to a separate channel
        /// operation.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference HostVStorageObjectRevert_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId) {
            return base.Channel.HostVStorageObjectRevert_Task(_this, id, datastore, snapshotId);
        }
        
        /// <summary>
        /// Asynchronous form of HostVStorageObjectRevert_Task.
        /// </summary>
        public System.IAsyncResult BeginHostVStorageObjectRevert_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHostVStorageObjectRevert_Task(_this, id, datastore, snapshotId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference for the revert started by the matching Begin call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndHostVStorageObjectRevert_Task(System.IAsyncResult result) {
            return base.Channel.EndHostVStorageObjectRevert_Task(result);
        }
    }
}

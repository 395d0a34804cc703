/*
 * Sends remote service operations through the WCF channel that ClientBase holds. Each operation
 * has a synchronous method and a Begin/End asynchronous pair. Operations come in two shapes. Some
 * pass their arguments straight to base.Channel. Others pack the arguments into a generated
 * Request object, call a hidden explicit VimPortType member through an interface cast, and unwrap
 * returnval from the generated Response. No state of its own is kept here, and an IAsyncResult
 * from each Begin call must go to the matching End method on the same client to get the result or
 * the failure.
 */
namespace EvteTo.Vim25Api {
    using System;
    using System.Security.Permissions;

    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Begin half of the wrapped asynchronous shape. The four arguments are copied into a new
        /// SetVStorageObjectControlFlagsRequest so that the interface member can send them as one
        /// message. The returned IAsyncResult is what EndSetVStorageObjectControlFlags later needs.
        /// </summary>
        public System.IAsyncResult BeginSetVStorageObjectControlFlags(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags, System.AsyncCallback callback, object asyncState) {
            // A fresh request object is built on each call, so two outstanding Begin calls on this
            // client never share a message instance.
            SetVStorageObjectControlFlagsRequest inValue = new SetVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            // Only the array reference is stored, not a copy, so the request holds the caller's
            // own controlFlags array.
            inValue.controlFlags = controlFlags;
            // The cast is required. The overload that takes the request object is an explicit
            // interface implementation, so it cannot be reached by name on the class. Without the
            // cast, overload resolution would see only the public overload with unpacked
            // parameters and would not compile against a request argument.
            return ((VimPortType)(this)).BeginSetVStorageObjectControlFlags(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this member from IntelliSense in referencing
        /// projects. Callers are steered to the public unpacked overloads, which reach it only
        /// through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetVStorageObjectControlFlagsResponse VimPortType.EndSetVStorageObjectControlFlags(System.IAsyncResult result) {
            // Completes the channel call. In WCF the End method rethrows any fault or
            // communication error raised while the operation ran, so failures surface here rather
            // than at Begin.
            return base.Channel.EndSetVStorageObjectControlFlags(result);
        }
        
        /// <summary>
        /// Public End method for callers of BeginSetVStorageObjectControlFlags. The response object
        /// is discarded because the operation yields no value, so its only effects are finishing
        /// the call and letting any exception propagate.
        /// </summary>
        public void EndSetVStorageObjectControlFlags(System.IAsyncResult result) {
            ((VimPortType)(this)).EndSetVStorageObjectControlFlags(result);
        }
        
        /// <summary>
        /// Synchronous wrapped form for clearing control flags. The response goes back to the
        /// public overload, which ignores it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearVStorageObjectControlFlagsResponse VimPortType.ClearVStorageObjectControlFlags(ClearVStorageObjectControlFlagsRequest request) {
            return base.Channel.ClearVStorageObjectControlFlags(request);
        }
        
        /// <summary>
        /// Packs its four arguments into a ClearVStorageObjectControlFlagsRequest and blocks until
        /// the channel returns. A fault from the service is thrown from this call even though the
        /// return value is dropped.
        /// </summary>
        public void ClearVStorageObjectControlFlags(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags) {
            ClearVStorageObjectControlFlagsRequest inValue = new ClearVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            // As with the set operation, the request keeps a reference to the caller's array
            // rather than its own copy.
            inValue.controlFlags = controlFlags;
            ((VimPortType)(this)).ClearVStorageObjectControlFlags(inValue);
        }
        
        /// <summary>
        /// Starts the wrapped clear operation, forwarding the request, callback and state object
        /// unchanged. The callback runs when the channel call completes, and asyncState comes back
        /// on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginClearVStorageObjectControlFlags(ClearVStorageObjectControlFlagsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearVStorageObjectControlFlags(request, callback, asyncState);
        }
        
        /// <summary>
        /// Same packing as the synchronous ClearVStorageObjectControlFlags, but it returns at once.
        /// The result must later be passed to EndClearVStorageObjectControlFlags.
        /// </summary>
        public System.IAsyncResult BeginClearVStorageObjectControlFlags(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string[] controlFlags, System.AsyncCallback callback, object asyncState) {
            ClearVStorageObjectControlFlagsRequest inValue = new ClearVStorageObjectControlFlagsRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.controlFlags = controlFlags;
            // The interface cast routes to the explicit Begin member, which hands the packed
            // request to base.Channel.
            return ((VimPortType)(this)).BeginClearVStorageObjectControlFlags(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response. It can only be reached through the interface cast in the
        /// public End method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearVStorageObjectControlFlagsResponse VimPortType.EndClearVStorageObjectControlFlags(System.IAsyncResult result) {
            return base.Channel.EndClearVStorageObjectControlFlags(result);
        }
        
        /// <summary>
        /// Drops the response because there is no value to return. It should still be called so
        /// that the call is completed and any failure is observed.
        /// </summary>
        public void EndClearVStorageObjectControlFlags(System.IAsyncResult result) {
            ((VimPortType)(this)).EndClearVStorageObjectControlFlags(result);
        }
        
        /// <summary>
        /// Direct shape: this contract takes individual parameters, so no request wrapper is built
        /// and the arguments go straight to the channel. Nothing is checked locally, so null
        /// category or tag values are passed on as they are.
        /// </summary>
        public void AttachTagToVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, string category, string tag) {
            base.Channel.AttachTagToVStorageObject(_this, id, category, tag);
        }
        
        /// <summary>
        /// Starts tagging asynchronously. The returned IAsyncResult must be passed to
        /// EndAttachTagToVStorageObject on this same client.
        /// </summary>
        public System.IAsyncResult BeginAttachTagToVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, string category, string tag, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttachTagToVStorageObject(_this, id, category, tag, callback, asyncState);
        }
        
        /// <summary>
        /// Has nothing to return, so its purpose is to complete the attach call and rethrow any
        /// failure from it.
        /// </summary>
        public void EndAttachTagToVStorageObject(System.IAsyncResult result) {
            base.Channel.EndAttachTagToVStorageObject(result);
        }
        
        /// <summary>
        /// Takes its arguments in the same order as AttachTagToVStorageObject and forwards them
        /// without any local check.
        /// </summary>
        public void DetachTagFromVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, string category, string tag) {
            base.Channel.DetachTagFromVStorageObject(_this, id, category, tag);
        }
        
        /// <summary>
        /// Asynchronous form of the detach call, passing callback and asyncState through to the
        /// channel untouched.
        /// </summary>
        public System.IAsyncResult BeginDetachTagFromVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, string category, string tag, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDetachTagFromVStorageObject(_this, id, category, tag, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult produced by BeginDetachTagFromVStorageObject, not one from
        /// another Begin method.
        /// </summary>
        public void EndDetachTagFromVStorageObject(System.IAsyncResult result) {
            base.Channel.EndDetachTagFromVStorageObject(result);
        }
        
        /// <summary>
        /// Wrapped synchronous list query. It returns the whole response, and the public overload
        /// reads returnval from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListVStorageObjectsAttachedToTagResponse VimPortType.ListVStorageObjectsAttachedToTag(ListVStorageObjectsAttachedToTagRequest request) {
            return base.Channel.ListVStorageObjectsAttachedToTag(request);
        }
        
        /// <summary>
        /// Builds the request from the target reference and the category and tag pair, then sends
        /// it synchronously. It returns only the ID array from the response's returnval field.
        /// </summary>
        public EvteTo.Vim25Api.ID[] ListVStorageObjectsAttachedToTag(EvteTo.Vim25Api.ManagedObjectReference _this, string category, string tag) {
            ListVStorageObjectsAttachedToTagRequest inValue = new ListVStorageObjectsAttachedToTagRequest();
            inValue._this = _this;
            inValue.category = category;
            inValue.tag = tag;
            // The interface call lands in the explicit member above, which forwards to
            // base.Channel.
            ListVStorageObjectsAttachedToTagResponse retVal = ((VimPortType)(this)).ListVStorageObjectsAttachedToTag(inValue);
            // Only returnval is handed back, and the response wrapper itself is discarded.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Hidden asynchronous entry for the list query, used only by the public overload below
        /// through the cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginListVStorageObjectsAttachedToTag(ListVStorageObjectsAttachedToTagRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListVStorageObjectsAttachedToTag(request, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the same three values as the synchronous overload and returns immediately without
        /// waiting for the ID array.
        /// </summary>
        public System.IAsyncResult BeginListVStorageObjectsAttachedToTag(EvteTo.Vim25Api.ManagedObjectReference _this, string category, string tag, System.AsyncCallback callback, object asyncState) {
            ListVStorageObjectsAttachedToTagRequest inValue = new ListVStorageObjectsAttachedToTagRequest();
            inValue._this = _this;
            inValue.category = category;
            inValue.tag = tag;
            return ((VimPortType)(this)).BeginListVStorageObjectsAttachedToTag(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the full response object, from which the public End method extracts the array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListVStorageObjectsAttachedToTagResponse VimPortType.EndListVStorageObjectsAttachedToTag(System.IAsyncResult result) {
            return base.Channel.EndListVStorageObjectsAttachedToTag(result);
        }
        
        /// <summary>
        /// Finishes the list query and unwraps returnval, just as the synchronous overload does.
        /// </summary>
        public EvteTo.Vim25Api.ID[] EndListVStorageObjectsAttachedToTag(System.IAsyncResult result) {
            ListVStorageObjectsAttachedToTagResponse retVal = ((VimPortType)(this)).EndListVStorageObjectsAttachedToTag(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Wrapped request and response pair for listing the tags on one object, identified by
        /// _this and id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListTagsAttachedToVStorageObjectResponse VimPortType.ListTagsAttachedToVStorageObject(ListTagsAttachedToVStorageObjectRequest request) {
            return base.Channel.ListTagsAttachedToVStorageObject(request);
        }
        
        /// <summary>
        /// Sends a two-field request and returns the VslmTagEntry array taken from the response's
        /// returnval.
        /// </summary>
        public EvteTo.Vim25Api.VslmTagEntry[] ListTagsAttachedToVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id) {
            ListTagsAttachedToVStorageObjectRequest inValue = new ListTagsAttachedToVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            ListTagsAttachedToVStorageObjectResponse retVal = ((VimPortType)(this)).ListTagsAttachedToVStorageObject(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginListTagsAttachedToVStorageObject(ListTagsAttachedToVStorageObjectRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListTagsAttachedToVStorageObject(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous counterpart. EndListTagsAttachedToVStorageObject must later be called with
        /// the returned result to get the array.
        /// </summary>
        public System.IAsyncResult BeginListTagsAttachedToVStorageObject(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, System.AsyncCallback callback, object asyncState) {
            ListTagsAttachedToVStorageObjectRequest inValue = new ListTagsAttachedToVStorageObjectRequest();
            inValue._this = _this;
            inValue.id = id;
            return ((VimPortType)(this)).BeginListTagsAttachedToVStorageObject(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListTagsAttachedToVStorageObjectResponse VimPortType.EndListTagsAttachedToVStorageObject(System.IAsyncResult result) {
            // Completes the channel call; any exception raised by the operation is rethrown from
            // here.
            return base.Channel.EndListTagsAttachedToVStorageObject(result);
        }
        
        /// <summary>
        /// Unwraps returnval so that asynchronous callers receive the same array type as
        /// synchronous ones.
        /// </summary>
        public EvteTo.Vim25Api.VslmTagEntry[] EndListTagsAttachedToVStorageObject(System.IAsyncResult result) {
            ListTagsAttachedToVStorageObjectResponse retVal = ((VimPortType)(this)).EndListTagsAttachedToVStorageObject(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct shape. The ManagedObjectReference from the channel is returned unchanged, and the
        /// client keeps no record of it.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference ReconcileDatastoreInventory_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.ReconcileDatastoreInventory_Task(_this, datastore);
        }
        
        /// <summary>
        /// Starts the same call without blocking; the reference is only available from
        /// EndReconcileDatastoreInventory_Task.
        /// </summary>
        public System.IAsyncResult BeginReconcileDatastoreInventory_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconcileDatastoreInventory_Task(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference that the completed channel call produced, or throws its failure.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndReconcileDatastoreInventory_Task(System.IAsyncResult result) {
            return base.Channel.EndReconcileDatastoreInventory_Task(result);
        }
        
        /// <summary>
        /// Returns nothing, so the only way to see a problem is the exception thrown by the
        /// channel.
        /// </summary>
        public void ScheduleReconcileDatastoreInventory(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            base.Channel.ScheduleReconcileDatastoreInventory(_this, datastore);
        }
        
        /// <summary>
        /// Asynchronous form of the call above. Pair it with
        /// EndScheduleReconcileDatastoreInventory.
        /// </summary>
        public System.IAsyncResult BeginScheduleReconcileDatastoreInventory(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginScheduleReconcileDatastoreInventory(_this, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the scheduling call and exists only to surface errors, since there is no
        /// result.
        /// </summary>
        public void EndScheduleReconcileDatastoreInventory(System.IAsyncResult result) {
            base.Channel.EndScheduleReconcileDatastoreInventory(result);
        }
        
        /// <summary>
        /// Passes id, datastore and description directly, including a null description, and returns
        /// the reference from the channel as is.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference VStorageObjectCreateSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string description) {
            return base.Channel.VStorageObjectCreateSnapshot_Task(_this, id, datastore, description);
        }
        
        /// <summary>
        /// Begin form of the snapshot creation. The result must be passed to
        /// EndVStorageObjectCreateSnapshot_Task.
        /// </summary>
        public System.IAsyncResult BeginVStorageObjectCreateSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVStorageObjectCreateSnapshot_Task(_this, id, datastore, description, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the finished call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndVStorageObjectCreateSnapshot_Task(System.IAsyncResult result) {
            return base.Channel.EndVStorageObjectCreateSnapshot_Task(result);
        }
        
        /// <summary>
        /// Takes two ID values: id names the object and snapshotId names the snapshot. Both are
        /// forwarded in that order, and swapping them would still compile because they share a
        /// type.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference DeleteSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId) {
            return base.Channel.DeleteSnapshot_Task(_this, id, datastore, snapshotId);
        }
        
        /// <summary>
        /// Same argument order as the synchronous DeleteSnapshot_Task, plus callback and state.
        /// </summary>
        public System.IAsyncResult BeginDeleteSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSnapshot_Task(_this, id, datastore, snapshotId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete and returns the reference sent back.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndDeleteSnapshot_Task(System.IAsyncResult result) {
            return base.Channel.EndDeleteSnapshot_Task(result);
        }
        
        /// <summary>
        /// Synchronous query that blocks until the channel delivers a VStorageObjectSnapshotInfo.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObjectSnapshotInfo RetrieveSnapshotInfo(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.RetrieveSnapshotInfo(_this, id, datastore);
        }
        
        /// <summary>
        /// Non-blocking query. The info object comes from EndRetrieveSnapshotInfo.
        /// </summary>
        public System.IAsyncResult BeginRetrieveSnapshotInfo(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveSnapshotInfo(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the info object from the completed call, or throws its failure.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObjectSnapshotInfo EndRetrieveSnapshotInfo(System.IAsyncResult result) {
            return base.Channel.EndRetrieveSnapshotInfo(result);
        }
        
        /// <summary>
        /// Wrapped operation. Its eight inputs travel as one CreateDiskFromSnapshot_TaskRequest
        /// instead of separate parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDiskFromSnapshot_TaskResponse VimPortType.CreateDiskFromSnapshot_Task(CreateDiskFromSnapshot_TaskRequest request) {
            return base.Channel.CreateDiskFromSnapshot_Task(request);
        }
        
        /// <summary>
        /// Copies all eight arguments into the request, sends it synchronously and returns the
        /// reference from returnval. Nothing is validated locally, so the null profile, crypto or
        /// path values are sent as they are.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateDiskFromSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, string name, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile, EvteTo.Vim25Api.CryptoSpec crypto, string path) {
            CreateDiskFromSnapshot_TaskRequest inValue = new CreateDiskFromSnapshot_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.name = name;
            // profile is stored by reference, so the request holds the caller's array itself
            // rather than a copy.
            inValue.profile = profile;
            inValue.crypto = crypto;
            inValue.path = path;
            // The interface cast reaches the hidden explicit member, which hands the request to
            // base.Channel.
            CreateDiskFromSnapshot_TaskResponse retVal = ((VimPortType)(this)).CreateDiskFromSnapshot_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginCreateDiskFromSnapshot_Task(CreateDiskFromSnapshot_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDiskFromSnapshot_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Performs the same eight field copies as the synchronous overload. Any field added to the
        /// request type would have to be set in both places.
        /// </summary>
        public System.IAsyncResult BeginCreateDiskFromSnapshot_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, string name, EvteTo.Vim25Api.VirtualMachineProfileSpec[] profile, EvteTo.Vim25Api.CryptoSpec crypto, string path, System.AsyncCallback callback, object asyncState) {
            CreateDiskFromSnapshot_TaskRequest inValue = new CreateDiskFromSnapshot_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.snapshotId = snapshotId;
            inValue.name = name;
            inValue.profile = profile;
            inValue.crypto = crypto;
            inValue.path = path;
            // Returns at once; EndCreateDiskFromSnapshot_Task yields the reference later.
            return ((VimPortType)(this)).BeginCreateDiskFromSnapshot_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDiskFromSnapshot_TaskResponse VimPortType.EndCreateDiskFromSnapshot_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateDiskFromSnapshot_Task(result);
        }
        
        /// <summary>
        /// Unwraps returnval so that asynchronous callers get a ManagedObjectReference directly.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateDiskFromSnapshot_Task(System.IAsyncResult result) {
            CreateDiskFromSnapshot_TaskResponse retVal = ((VimPortType)(this)).EndCreateDiskFromSnapshot_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct shape, with the same id, datastore and snapshotId order as DeleteSnapshot_Task.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference RevertVStorageObject_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId) {
            return base.Channel.RevertVStorageObject_Task(_this, id, datastore, snapshotId);
        }
        
        /// <summary>
        /// Begin form. Pair it with EndRevertVStorageObject_Task on the same client.
        /// </summary>
        public System.IAsyncResult BeginRevertVStorageObject_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRevertVStorageObject_Task(_this, id, datastore, snapshotId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the completed revert call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndRevertVStorageObject_Task(System.IAsyncResult result) {
            return base.Channel.EndRevertVStorageObject_Task(result);
        }
        
        /// <summary>
        /// Blocks until the channel returns a VStorageObjectSnapshotDetails for the given object
        /// and snapshot.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObjectSnapshotDetails RetrieveSnapshotDetails(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId) {
            return base.Channel.RetrieveSnapshotDetails(_this, id, datastore, snapshotId);
        }
        
        /// <summary>
        /// Asynchronous start. The details come from EndRetrieveSnapshotDetails.
        /// </summary>
        public System.IAsyncResult BeginRetrieveSnapshotDetails(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveSnapshotDetails(_this, id, datastore, snapshotId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the details object or rethrows the failure of the call.
        /// </summary>
        public EvteTo.Vim25Api.VStorageObjectSnapshotDetails EndRetrieveSnapshotDetails(System.IAsyncResult result) {
            return base.Channel.EndRetrieveSnapshotDetails(result);
        }
        
        /// <summary>
        /// startOffset is a long and changeId a string, and both are passed unchanged. The client
        /// does not interpret or advance either value, so any follow-up query must supply its own
        /// offset.
        /// </summary>
        public EvteTo.Vim25Api.DiskChangeInfo VstorageObjectVCenterQueryChangedDiskAreas(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, long startOffset, string changeId) {
            return base.Channel.VstorageObjectVCenterQueryChangedDiskAreas(_this, id, datastore, snapshotId, startOffset, changeId);
        }
        
        /// <summary>
        /// Asynchronous form with the same six arguments followed by callback and state.
        /// </summary>
        public System.IAsyncResult BeginVstorageObjectVCenterQueryChangedDiskAreas(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.ID snapshotId, long startOffset, string changeId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVstorageObjectVCenterQueryChangedDiskAreas(_this, id, datastore, snapshotId, startOffset, changeId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DiskChangeInfo from the completed call.
        /// </summary>
        public EvteTo.Vim25Api.DiskChangeInfo EndVstorageObjectVCenterQueryChangedDiskAreas(System.IAsyncResult result) {
            return base.Channel.EndVstorageObjectVCenterQueryChangedDiskAreas(result);
        }
        
        /// <summary>
        /// Direct shape, taking the same three identifying values as RetrieveSnapshotInfo.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference DeleteVStorageObjectEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore) {
            return base.Channel.DeleteVStorageObjectEx_Task(_this, id, datastore);
        }
        
        /// <summary>
        /// Begin form of the delete call above.
        /// </summary>
        public System.IAsyncResult BeginDeleteVStorageObjectEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteVStorageObjectEx_Task(_this, id, datastore, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the finished call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndDeleteVStorageObjectEx_Task(System.IAsyncResult result) {
            return base.Channel.EndDeleteVStorageObjectEx_Task(result);
        }
        
        /// <summary>
        /// Wrapped metadata update: the id, datastore, metadata and deleteKeys values travel as one
        /// request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VCenterUpdateVStorageObjectMetadataEx_TaskResponse VimPortType.VCenterUpdateVStorageObjectMetadataEx_Task(VCenterUpdateVStorageObjectMetadataEx_TaskRequest request) {
            return base.Channel.VCenterUpdateVStorageObjectMetadataEx_Task(request);
        }
        
        /// <summary>
        /// Packs both arrays by reference and returns the reference found in returnval. A null
        /// metadata or deleteKeys array is sent as null rather than as an empty array.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference VCenterUpdateVStorageObjectMetadataEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.KeyValue[] metadata, string[] deleteKeys) {
            VCenterUpdateVStorageObjectMetadataEx_TaskRequest inValue = new VCenterUpdateVStorageObjectMetadataEx_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            // Goes through the interface cast so the hidden explicit member performs the channel
            // call.
            VCenterUpdateVStorageObjectMetadataEx_TaskResponse retVal = ((VimPortType)(this)).VCenterUpdateVStorageObjectMetadataEx_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginVCenterUpdateVStorageObjectMetadataEx_Task(VCenterUpdateVStorageObjectMetadataEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVCenterUpdateVStorageObjectMetadataEx_Task(request, callback, asyncState);
        }
        
        /// <summary>
        /// Same packing as the synchronous overload, but it returns without waiting.
        /// </summary>
        public System.IAsyncResult BeginVCenterUpdateVStorageObjectMetadataEx_Task(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.ID id, EvteTo.Vim25Api.ManagedObjectReference datastore, EvteTo.Vim25Api.KeyValue[] metadata, string[] deleteKeys, System.AsyncCallback callback, object asyncState) {
            VCenterUpdateVStorageObjectMetadataEx_TaskRequest inValue = new VCenterUpdateVStorageObjectMetadataEx_TaskRequest();
            inValue._this = _this;
            inValue.id = id;
            inValue.datastore = datastore;
            inValue.metadata = metadata;
            inValue.deleteKeys = deleteKeys;
            return ((VimPortType)(this)).BeginVCenterUpdateVStorageObjectMetadataEx_Task(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VCenterUpdateVStorageObjectMetadataEx_TaskResponse VimPortType.EndVCenterUpdateVStorageObjectMetadataEx_Task(System.IAsyncResult result) {
            // Raw response, unwrapped by the public End method.
            return base.Channel.EndVCenterUpdateVStorageObjectMetadataEx_Task(result);
        }
        
        /// <summary>
        /// Extracts returnval so the caller receives a ManagedObjectReference.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndVCenterUpdateVStorageObjectMetadataEx_Task(System.IAsyncResult result) {
            VCenterUpdateVStorageObjectMetadataEx_TaskResponse retVal = ((VimPortType)(this)).EndVCenterUpdateVStorageObjectMetadataEx_Task(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Direct shape. spec and partialUpdates are forwarded unchanged, and the returned
        /// reference is not tracked locally.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreateFilter(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PropertyFilterSpec spec, bool partialUpdates) {
            return base.Channel.CreateFilter(_this, spec, partialUpdates);
        }
        
        /// <summary>
        /// Begin form. The reference is only available from EndCreateFilter.
        /// </summary>
        public System.IAsyncResult BeginCreateFilter(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PropertyFilterSpec spec, bool partialUpdates, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateFilter(_this, spec, partialUpdates, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the completed call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreateFilter(System.IAsyncResult result) {
            return base.Channel.EndCreateFilter(result);
        }
        
        /// <summary>
        /// Wrapped form, since specSet is an array carried inside a request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrievePropertiesResponse VimPortType.RetrieveProperties(RetrievePropertiesRequest request) {
            return base.Channel.RetrieveProperties(request);
        }
        
        /// <summary>
        /// Sends _this and the specSet array in one request and returns the ObjectContent array
        /// from returnval.
        /// </summary>
        public EvteTo.Vim25Api.ObjectContent[] RetrieveProperties(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PropertyFilterSpec[] specSet) {
            RetrievePropertiesRequest inValue = new RetrievePropertiesRequest();
            inValue._this = _this;
            inValue.specSet = specSet;
            // The cast is needed for the same reason as in the other wrapped methods: the
            // request-taking member is an explicit interface implementation.
            RetrievePropertiesResponse retVal = ((VimPortType)(this)).RetrieveProperties(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrieveProperties(RetrievePropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Asynchronous counterpart. EndRetrieveProperties must be given the returned result.
        /// </summary>
        public System.IAsyncResult BeginRetrieveProperties(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PropertyFilterSpec[] specSet, System.AsyncCallback callback, object asyncState) {
            RetrievePropertiesRequest inValue = new RetrievePropertiesRequest();
            inValue._this = _this;
            inValue.specSet = specSet;
            return ((VimPortType)(this)).BeginRetrieveProperties(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrievePropertiesResponse VimPortType.EndRetrieveProperties(System.IAsyncResult result) {
            return base.Channel.EndRetrieveProperties(result);
        }
        
        /// <summary>
        /// Unwraps returnval so that both paths return the same array type.
        /// </summary>
        public EvteTo.Vim25Api.ObjectContent[] EndRetrieveProperties(System.IAsyncResult result) {
            RetrievePropertiesResponse retVal = ((VimPortType)(this)).EndRetrieveProperties(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// version is passed as given and the returned UpdateSet is not cached, so the caller
        /// decides which version string to send next.
        /// </summary>
        public EvteTo.Vim25Api.UpdateSet CheckForUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, string version) {
            return base.Channel.CheckForUpdates(_this, version);
        }
        
        /// <summary>
        /// Non-blocking form of CheckForUpdates.
        /// </summary>
        public System.IAsyncResult BeginCheckForUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, string version, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckForUpdates(_this, version, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the UpdateSet from the completed call.
        /// </summary>
        public EvteTo.Vim25Api.UpdateSet EndCheckForUpdates(System.IAsyncResult result) {
            return base.Channel.EndCheckForUpdates(result);
        }
        
        /// <summary>
        /// The synchronous call blocks the calling thread until the channel returns. Use
        /// BeginWaitForUpdates to avoid tying up the thread.
        /// </summary>
        public EvteTo.Vim25Api.UpdateSet WaitForUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, string version) {
            return base.Channel.WaitForUpdates(_this, version);
        }
        
        /// <summary>
        /// Starts the wait without blocking. The callback fires when the channel call completes.
        /// </summary>
        public System.IAsyncResult BeginWaitForUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, string version, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWaitForUpdates(_this, version, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the UpdateSet from the finished call, or rethrows its failure.
        /// </summary>
        public EvteTo.Vim25Api.UpdateSet EndWaitForUpdates(System.IAsyncResult result) {
            return base.Channel.EndWaitForUpdates(result);
        }
        
        /// <summary>
        /// Forwards only the target reference; no local wait state is touched because the client
        /// keeps none.
        /// </summary>
        public void CancelWaitForUpdates(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.CancelWaitForUpdates(_this);
        }
        
        /// <summary>
        /// Begin form of the call above.
        /// </summary>
        public System.IAsyncResult BeginCancelWaitForUpdates(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelWaitForUpdates(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call; with no result, it only surfaces errors.
        /// </summary>
        public void EndCancelWaitForUpdates(System.IAsyncResult result) {
            base.Channel.EndCancelWaitForUpdates(result);
        }
        
        /// <summary>
        /// Extends the update call with a WaitOptions argument, passed through unchanged and
        /// possibly null.
        /// </summary>
        public EvteTo.Vim25Api.UpdateSet WaitForUpdatesEx(EvteTo.Vim25Api.ManagedObjectReference _this, string version, EvteTo.Vim25Api.WaitOptions options) {
            return base.Channel.WaitForUpdatesEx(_this, version, options);
        }
        
        /// <summary>
        /// Asynchronous form with the same three values.
        /// </summary>
        public System.IAsyncResult BeginWaitForUpdatesEx(EvteTo.Vim25Api.ManagedObjectReference _this, string version, EvteTo.Vim25Api.WaitOptions options, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWaitForUpdatesEx(_this, version, options, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the UpdateSet from the completed call.
        /// </summary>
        public EvteTo.Vim25Api.UpdateSet EndWaitForUpdatesEx(System.IAsyncResult result) {
            return base.Channel.EndWaitForUpdatesEx(result);
        }
        
        /// <summary>
        /// Wrapped form, because specSet and options travel together in one request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrievePropertiesExResponse VimPortType.RetrievePropertiesEx(RetrievePropertiesExRequest request) {
            return base.Channel.RetrievePropertiesEx(request);
        }
        
        /// <summary>
        /// Packs the target, specs and options, then returns the RetrieveResult from returnval. A
        /// null options value is sent as null.
        /// </summary>
        public EvteTo.Vim25Api.RetrieveResult RetrievePropertiesEx(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PropertyFilterSpec[] specSet, EvteTo.Vim25Api.RetrieveOptions options) {
            RetrievePropertiesExRequest inValue = new RetrievePropertiesExRequest();
            inValue._this = _this;
            inValue.specSet = specSet;
            inValue.options = options;
            // The interface cast routes the request to the explicit member and on to base.Channel.
            RetrievePropertiesExResponse retVal = ((VimPortType)(this)).RetrievePropertiesEx(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginRetrievePropertiesEx(RetrievePropertiesExRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrievePropertiesEx(request, callback, asyncState);
        }
        
        /// <summary>
        /// Same packing as the synchronous overload, but it returns immediately.
        /// </summary>
        public System.IAsyncResult BeginRetrievePropertiesEx(EvteTo.Vim25Api.ManagedObjectReference _this, EvteTo.Vim25Api.PropertyFilterSpec[] specSet, EvteTo.Vim25Api.RetrieveOptions options, System.AsyncCallback callback, object asyncState) {
            RetrievePropertiesExRequest inValue = new RetrievePropertiesExRequest();
            inValue._this = _this;
            inValue.specSet = specSet;
            inValue.options = options;
            return ((VimPortType)(this)).BeginRetrievePropertiesEx(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrievePropertiesExResponse VimPortType.EndRetrievePropertiesEx(System.IAsyncResult result) {
            return base.Channel.EndRetrievePropertiesEx(result);
        }
        
        /// <summary>
        /// Extracts returnval so asynchronous callers get a RetrieveResult directly.
        /// </summary>
        public EvteTo.Vim25Api.RetrieveResult EndRetrievePropertiesEx(System.IAsyncResult result) {
            RetrievePropertiesExResponse retVal = ((VimPortType)(this)).EndRetrievePropertiesEx(result);
            return retVal.returnval;
        }
        
        /// <summary>
        /// token is forwarded unchanged. The client stores no token between calls, so the caller
        /// must keep the one it wants to continue from.
        /// </summary>
        public EvteTo.Vim25Api.RetrieveResult ContinueRetrievePropertiesEx(EvteTo.Vim25Api.ManagedObjectReference _this, string token) {
            return base.Channel.ContinueRetrievePropertiesEx(_this, token);
        }
        
        /// <summary>
        /// Begin form. Pair it with EndContinueRetrievePropertiesEx.
        /// </summary>
        public System.IAsyncResult BeginContinueRetrievePropertiesEx(EvteTo.Vim25Api.ManagedObjectReference _this, string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginContinueRetrievePropertiesEx(_this, token, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the RetrieveResult of the completed call.
        /// </summary>
        public EvteTo.Vim25Api.RetrieveResult EndContinueRetrievePropertiesEx(System.IAsyncResult result) {
            return base.Channel.EndContinueRetrievePropertiesEx(result);
        }
        
        /// <summary>
        /// Takes the same target and token as the continue call and forwards them without any local
        /// bookkeeping.
        /// </summary>
        public void CancelRetrievePropertiesEx(EvteTo.Vim25Api.ManagedObjectReference _this, string token) {
            base.Channel.CancelRetrievePropertiesEx(_this, token);
        }
        
        /// <summary>
        /// Asynchronous form of the cancel.
        /// </summary>
        public System.IAsyncResult BeginCancelRetrievePropertiesEx(EvteTo.Vim25Api.ManagedObjectReference _this, string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelRetrievePropertiesEx(_this, token, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the cancel call and surfaces any error from it.
        /// </summary>
        public void EndCancelRetrievePropertiesEx(System.IAsyncResult result) {
            base.Channel.EndCancelRetrievePropertiesEx(result);
        }
        
        /// <summary>
        /// Returns the reference the channel produces. No record of it is kept, so any later call
        /// on it must use the caller's copy.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference CreatePropertyCollector(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.CreatePropertyCollector(_this);
        }
        
        /// <summary>
        /// Begin form; the reference comes from EndCreatePropertyCollector.
        /// </summary>
        public System.IAsyncResult BeginCreatePropertyCollector(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreatePropertyCollector(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the completed call.
        /// </summary>
        public EvteTo.Vim25Api.ManagedObjectReference EndCreatePropertyCollector(System.IAsyncResult result) {
            return base.Channel.EndCreatePropertyCollector(result);
        }
        
        /// <summary>
        /// Forwards the given reference only and clears no local state.
        /// </summary>
        public void DestroyPropertyCollector(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.DestroyPropertyCollector(_this);
        }
        
        /// <summary>
        /// Asynchronous form of the call above.
        /// </summary>
        public System.IAsyncResult BeginDestroyPropertyCollector(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyPropertyCollector(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and rethrows any failure.
        /// </summary>
        public void EndDestroyPropertyCollector(System.IAsyncResult result) {
            base.Channel.EndDestroyPropertyCollector(result);
        }
        
        /// <summary>
        /// Same pattern: a single reference goes to the channel, with nothing tracked on the
        /// client.
        /// </summary>
        public void DestroyPropertyFilter(EvteTo.Vim25Api.ManagedObjectReference _this) {
            base.Channel.DestroyPropertyFilter(_this);
        }
        
        /// <summary>
        /// Begin form of DestroyPropertyFilter.
        /// </summary>
        public System.IAsyncResult BeginDestroyPropertyFilter(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDestroyPropertyFilter(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call; there is no result to return.
        /// </summary>
        public void EndDestroyPropertyFilter(System.IAsyncResult result) {
            base.Channel.EndDestroyPropertyFilter(result);
        }
        
        /// <summary>
        /// Blocks until the channel returns an InternalServiceInstanceContent for the given
        /// reference.
        /// </summary>
        public EvteTo.Vim25Api.InternalServiceInstanceContent RetrieveInternalContent(EvteTo.Vim25Api.ManagedObjectReference _this) {
            return base.Channel.RetrieveInternalContent(_this);
        }
        
        /// <summary>
        /// Non-blocking form. The content object comes from EndRetrieveInternalContent.
        /// </summary>
        public System.IAsyncResult BeginRetrieveInternalContent(EvteTo.Vim25Api.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRetrieveInternalContent(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the content from the completed call.
        /// </summary>
        public EvteTo.Vim25Api.InternalServiceInstanceContent EndRetrieveInternalContent(System.IAsyncResult result) {
            return base.Channel.EndRetrieveInternalContent(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryServiceEndpointListResponse VimPortType.QueryServiceEndpointList(QueryServiceEndpointListRequest request) {
            return base.Channel.QueryServiceEndpointList(request);
        }
        
        /// <summary>
        /// Wraps the single reference in a request, sends it synchronously and returns the
        /// ServiceEndpoint array from returnval.
        /// </summary>
        public EvteTo.Vim25Api.ServiceEndpoint[] QueryServiceEndpointList(EvteTo.Vim25Api.ManagedObjectReference _this) {
            QueryServiceEndpointListRequest inValue = new QueryServiceEndpointListRequest();
            inValue._this = _this;
            // The response object is used only to read returnval and is then discarded.
            QueryServiceEndpointListResponse retVal = ((VimPortType)(this)).QueryServiceEndpointList(inValue);
            return retVal.returnval;
        }
    }
}

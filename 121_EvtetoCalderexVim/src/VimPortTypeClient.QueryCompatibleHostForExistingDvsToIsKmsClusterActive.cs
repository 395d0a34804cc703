/*
 * Exposes remote service operations as ordinary C# methods on a WCF client built on
 * ClientBase<VimPortType>, and every one of them ends in a call on base.Channel. There are two
 * call shapes. In the first, a public method copies its arguments into a fresh request object and
 * casts this to VimPortType to reach a hidden explicit interface member, which hands the message
 * to the channel. The synchronous variant then returns the response's returnval, while the async
 * variant returns the whole response task. In the second shape, the arguments go straight to the
 * channel with no message object in between, and this code keeps no state of its own beyond the
 * channel that ClientBase owns.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading.Tasks;
namespace Evteto.Calderex.Vim
{
    /// <remarks/>
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <remarks/>
        public System.Threading.Tasks.Task<QueryCompatibleHostForNewDvsResponse> QueryCompatibleHostForNewDvsAsync(ManagedObjectReference _this, ManagedObjectReference container, bool recursive, DistributedVirtualSwitchProductSpec switchProductSpec) {
            // Each call builds its own request object, so two concurrent calls never share a
            // message instance created by this method.
            QueryCompatibleHostForNewDvsRequest inValue = new QueryCompatibleHostForNewDvsRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.recursive = recursive;
            // Object arguments are assigned by reference, so the request holds the caller's own
            // switchProductSpec instance, not a copy.
            inValue.switchProductSpec = switchProductSpec;
            // The cast is required because the overload taking a request is an explicit interface
            // member and can only be reached through a VimPortType reference. The task completes
            // with the full response object, so the caller must read returnval itself.
            return ((VimPortType)(this)).QueryCompatibleHostForNewDvsAsync(inValue);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this explicit member from ordinary completion lists.
        /// It is where the synchronous public overload for this operation meets the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryCompatibleHostForExistingDvsResponse VimPortType.QueryCompatibleHostForExistingDvs(QueryCompatibleHostForExistingDvsRequest request) {
            // base.Channel is the proxy ClientBase builds for VimPortType. Transport errors and
            // service faults are raised from this call and pass through unchanged, since nothing
            // here catches them.
            return base.Channel.QueryCompatibleHostForExistingDvs(request);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] QueryCompatibleHostForExistingDvs(ManagedObjectReference _this, ManagedObjectReference container, bool recursive, ManagedObjectReference dvs) {
            // Packs the four arguments into one message because this operation's contract takes a
            // wrapped request rather than separate parameters.
            QueryCompatibleHostForExistingDvsRequest inValue = new QueryCompatibleHostForExistingDvsRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.recursive = recursive;
            inValue.dvs = dvs;
            // Going through the interface cast routes the call through the explicit member above
            // instead of straight to the channel. This keeps one channel call site per operation.
            QueryCompatibleHostForExistingDvsResponse retVal = ((VimPortType)(this)).QueryCompatibleHostForExistingDvs(inValue);
            // Only returnval is kept and the rest of the response is dropped. A null response
            // object would throw NullReferenceException here, while a null returnval is simply
            // handed back as null.
            return retVal.returnval;
        }
        
        /// <summary>
        /// Async counterpart of the explicit member above. It returns the channel's task untouched,
        /// so faults and completion both come from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryCompatibleHostForExistingDvsResponse> VimPortType.QueryCompatibleHostForExistingDvsAsync(QueryCompatibleHostForExistingDvsRequest request) {
            return base.Channel.QueryCompatibleHostForExistingDvsAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<QueryCompatibleHostForExistingDvsResponse> QueryCompatibleHostForExistingDvsAsync(ManagedObjectReference _this, ManagedObjectReference container, bool recursive, ManagedObjectReference dvs) {
            // Builds the same message as the synchronous overload, field for field, but as a
            // separate instance. A change to how one overload packs its arguments must be mirrored
            // in the other.
            QueryCompatibleHostForExistingDvsRequest inValue = new QueryCompatibleHostForExistingDvsRequest();
            inValue._this = _this;
            inValue.container = container;
            inValue.recursive = recursive;
            inValue.dvs = dvs;
            // No unwrapping happens here, unlike the synchronous overload. Awaiting the task gives
            // a QueryCompatibleHostForExistingDvsResponse whose returnval is the
            // ManagedObjectReference array the synchronous form would return.
            return ((VimPortType)(this)).QueryCompatibleHostForExistingDvsAsync(inValue);
        }
        
        /// <summary>
        /// Hidden explicit member for the two-field QueryDvsCompatibleHostSpec message. The
        /// synchronous public overload below reaches it only through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDvsCompatibleHostSpecResponse VimPortType.QueryDvsCompatibleHostSpec(QueryDvsCompatibleHostSpecRequest request) {
            return base.Channel.QueryDvsCompatibleHostSpec(request);
        }
        
        /// <remarks/>
        public DistributedVirtualSwitchHostProductSpec[] QueryDvsCompatibleHostSpec(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            // Only _this and switchProductSpec are set. Any other members of the request keep
            // whatever value its constructor gives them.
            QueryDvsCompatibleHostSpecRequest inValue = new QueryDvsCompatibleHostSpecRequest();
            inValue._this = _this;
            inValue.switchProductSpec = switchProductSpec;
            // Blocks until the channel returns, then yields returnval, the
            // DistributedVirtualSwitchHostProductSpec array exactly as received, whether null,
            // empty or filled.
            QueryDvsCompatibleHostSpecResponse retVal = ((VimPortType)(this)).QueryDvsCompatibleHostSpec(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Returns the channel's task for the wrapped message without awaiting it, so no
        /// continuation runs in this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDvsCompatibleHostSpecResponse> VimPortType.QueryDvsCompatibleHostSpecAsync(QueryDvsCompatibleHostSpecRequest request) {
            return base.Channel.QueryDvsCompatibleHostSpecAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<QueryDvsCompatibleHostSpecResponse> QueryDvsCompatibleHostSpecAsync(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            // Separate request instance from the synchronous path, filled with the same two
            // fields.
            QueryDvsCompatibleHostSpecRequest inValue = new QueryDvsCompatibleHostSpecRequest();
            inValue._this = _this;
            inValue.switchProductSpec = switchProductSpec;
            return ((VimPortType)(this)).QueryDvsCompatibleHostSpecAsync(inValue);
        }
        
        /// <remarks/>
        public DVSFeatureCapability QueryDvsFeatureCapability(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            // No request wrapper is used for this operation. The two arguments go straight to the
            // channel method, and the DVSFeatureCapability it returns is the result, with no
            // unwrapping step.
            return base.Channel.QueryDvsFeatureCapability(_this, switchProductSpec);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DVSFeatureCapability> QueryDvsFeatureCapabilityAsync(ManagedObjectReference _this, DistributedVirtualSwitchProductSpec switchProductSpec) {
            // Direct async pass-through. The task yields the DVSFeatureCapability itself, whereas
            // the wrapped async methods yield a response object.
            return base.Channel.QueryDvsFeatureCapabilityAsync(_this, switchProductSpec);
        }
        
        /// <remarks/>
        public ManagedObjectReference QueryDvsByUuid(ManagedObjectReference _this, string uuid) {
            // The uuid string is sent as given, null or empty included, because no check is made
            // before the channel call.
            return base.Channel.QueryDvsByUuid(_this, uuid);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> QueryDvsByUuidAsync(ManagedObjectReference _this, string uuid) {
            // Async form of the direct lookup. The task yields the ManagedObjectReference with
            // nothing to unwrap.
            return base.Channel.QueryDvsByUuidAsync(_this, uuid);
        }
        
        /// <remarks/>
        public DVSManagerDvsConfigTarget QueryDvsConfigTarget(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference dvs) {
            // The references are passed in a fixed order: _this, then host, then dvs. host and dvs
            // share the ManagedObjectReference type, so swapping them still compiles and only the
            // order here keeps them apart.
            return base.Channel.QueryDvsConfigTarget(_this, host, dvs);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DVSManagerDvsConfigTarget> QueryDvsConfigTargetAsync(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference dvs) {
            // The same argument-order rule as the synchronous form applies here.
            return base.Channel.QueryDvsConfigTargetAsync(_this, host, dvs);
        }
        
        /// <summary>
        /// Explicit member behind QueryDvsCheckCompatibility. Callers holding only a VimPortType
        /// reference land here directly with a prebuilt request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryDvsCheckCompatibilityResponse VimPortType.QueryDvsCheckCompatibility(QueryDvsCheckCompatibilityRequest request) {
            return base.Channel.QueryDvsCheckCompatibility(request);
        }
        
        /// <remarks/>
        public DistributedVirtualSwitchManagerCompatibilityResult[] QueryDvsCheckCompatibility(ManagedObjectReference _this, DistributedVirtualSwitchManagerHostContainer hostContainer, DistributedVirtualSwitchManagerDvsProductSpec dvsProductSpec, DistributedVirtualSwitchManagerHostDvsFilterSpec[] hostFilterSpec) {
            // The request carries four values, one of them an array of filter specs. That array is
            // stored as the caller's own reference rather than a copy.
            QueryDvsCheckCompatibilityRequest inValue = new QueryDvsCheckCompatibilityRequest();
            inValue._this = _this;
            inValue.hostContainer = hostContainer;
            inValue.dvsProductSpec = dvsProductSpec;
            inValue.hostFilterSpec = hostFilterSpec;
            // Routing through the explicit member keeps this overload and direct VimPortType
            // callers on the same channel path.
            QueryDvsCheckCompatibilityResponse retVal = ((VimPortType)(this)).QueryDvsCheckCompatibility(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Async explicit member. It hands back the channel task without touching it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryDvsCheckCompatibilityResponse> VimPortType.QueryDvsCheckCompatibilityAsync(QueryDvsCheckCompatibilityRequest request) {
            return base.Channel.QueryDvsCheckCompatibilityAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<QueryDvsCheckCompatibilityResponse> QueryDvsCheckCompatibilityAsync(ManagedObjectReference _this, DistributedVirtualSwitchManagerHostContainer hostContainer, DistributedVirtualSwitchManagerDvsProductSpec dvsProductSpec, DistributedVirtualSwitchManagerHostDvsFilterSpec[] hostFilterSpec) {
            // Both this async path and the synchronous one must set hostContainer, dvsProductSpec
            // and hostFilterSpec the same way.
            QueryDvsCheckCompatibilityRequest inValue = new QueryDvsCheckCompatibilityRequest();
            inValue._this = _this;
            inValue.hostContainer = hostContainer;
            inValue.dvsProductSpec = dvsProductSpec;
            inValue.hostFilterSpec = hostFilterSpec;
            // Returns the response task, and the caller reads returnval for the
            // DistributedVirtualSwitchManagerCompatibilityResult array.
            return ((VimPortType)(this)).QueryDvsCheckCompatibilityAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for RectifyDvsOnHost_Task. It passes the wrapped message to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RectifyDvsOnHost_TaskResponse VimPortType.RectifyDvsOnHost_Task(RectifyDvsOnHost_TaskRequest request) {
            return base.Channel.RectifyDvsOnHost_Task(request);
        }
        
        /// <remarks/>
        public ManagedObjectReference RectifyDvsOnHost_Task(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            // hosts is an array of references packed beside _this. An empty or null array is
            // forwarded without complaint here.
            RectifyDvsOnHost_TaskRequest inValue = new RectifyDvsOnHost_TaskRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            // The method returns as soon as the channel call does and yields the single
            // ManagedObjectReference in returnval. Nothing in this code waits on anything beyond
            // that call.
            RectifyDvsOnHost_TaskResponse retVal = ((VimPortType)(this)).RectifyDvsOnHost_Task(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// Async explicit member for the same message type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RectifyDvsOnHost_TaskResponse> VimPortType.RectifyDvsOnHost_TaskAsync(RectifyDvsOnHost_TaskRequest request) {
            return base.Channel.RectifyDvsOnHost_TaskAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<RectifyDvsOnHost_TaskResponse> RectifyDvsOnHost_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] hosts) {
            // Mirrors the synchronous packing of _this and hosts into a new request.
            RectifyDvsOnHost_TaskRequest inValue = new RectifyDvsOnHost_TaskRequest();
            inValue._this = _this;
            inValue.hosts = hosts;
            return ((VimPortType)(this)).RectifyDvsOnHost_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for DVSManagerExportEntity_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DVSManagerExportEntity_TaskResponse VimPortType.DVSManagerExportEntity_Task(DVSManagerExportEntity_TaskRequest request) {
            return base.Channel.DVSManagerExportEntity_Task(request);
        }
        
        /// <remarks/>
        public ManagedObjectReference DVSManagerExportEntity_Task(ManagedObjectReference _this, SelectionSet[] selectionSet) {
            // selectionSet is the only payload besides _this. The SelectionSet array goes in
            // unchanged.
            DVSManagerExportEntity_TaskRequest inValue = new DVSManagerExportEntity_TaskRequest();
            inValue._this = _this;
            inValue.selectionSet = selectionSet;
            // Blocks on the channel, then returns returnval, a single ManagedObjectReference.
            DVSManagerExportEntity_TaskResponse retVal = ((VimPortType)(this)).DVSManagerExportEntity_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DVSManagerExportEntity_TaskResponse> VimPortType.DVSManagerExportEntity_TaskAsync(DVSManagerExportEntity_TaskRequest request) {
            return base.Channel.DVSManagerExportEntity_TaskAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DVSManagerExportEntity_TaskResponse> DVSManagerExportEntity_TaskAsync(ManagedObjectReference _this, SelectionSet[] selectionSet) {
            // Async packing of the same two fields. The caller unwraps returnval from the awaited
            // response.
            DVSManagerExportEntity_TaskRequest inValue = new DVSManagerExportEntity_TaskRequest();
            inValue._this = _this;
            inValue.selectionSet = selectionSet;
            return ((VimPortType)(this)).DVSManagerExportEntity_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member for DVSManagerImportEntity_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DVSManagerImportEntity_TaskResponse VimPortType.DVSManagerImportEntity_Task(DVSManagerImportEntity_TaskRequest request) {
            return base.Channel.DVSManagerImportEntity_Task(request);
        }
        
        /// <remarks/>
        public ManagedObjectReference DVSManagerImportEntity_Task(ManagedObjectReference _this, EntityBackupConfig[] entityBackup, string importType) {
            // Packs the EntityBackupConfig array together with the importType string. No check is
            // applied to either here, so the accepted importType values are decided by the
            // receiving side.
            DVSManagerImportEntity_TaskRequest inValue = new DVSManagerImportEntity_TaskRequest();
            inValue._this = _this;
            inValue.entityBackup = entityBackup;
            inValue.importType = importType;
            DVSManagerImportEntity_TaskResponse retVal = ((VimPortType)(this)).DVSManagerImportEntity_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DVSManagerImportEntity_TaskResponse> VimPortType.DVSManagerImportEntity_TaskAsync(DVSManagerImportEntity_TaskRequest request) {
            return base.Channel.DVSManagerImportEntity_TaskAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DVSManagerImportEntity_TaskResponse> DVSManagerImportEntity_TaskAsync(ManagedObjectReference _this, EntityBackupConfig[] entityBackup, string importType) {
            // Async mirror of the import packing: three fields, then the interface cast.
            DVSManagerImportEntity_TaskRequest inValue = new DVSManagerImportEntity_TaskRequest();
            inValue._this = _this;
            inValue.entityBackup = entityBackup;
            inValue.importType = importType;
            return ((VimPortType)(this)).DVSManagerImportEntity_TaskAsync(inValue);
        }
        
        /// <remarks/>
        public ManagedObjectReference DVSManagerLookupDvPortGroup(ManagedObjectReference _this, string switchUuid, string portgroupKey) {
            // Direct pass-through taking switchUuid and then portgroupKey. Both are strings, so
            // the compiler cannot catch them being swapped.
            return base.Channel.DVSManagerLookupDvPortGroup(_this, switchUuid, portgroupKey);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> DVSManagerLookupDvPortGroupAsync(ManagedObjectReference _this, string switchUuid, string portgroupKey) {
            // Async form of the same lookup, with the argument order unchanged.
            return base.Channel.DVSManagerLookupDvPortGroupAsync(_this, switchUuid, portgroupKey);
        }
        
        /// <summary>
        /// Explicit member for UpdateDVSLacpGroupConfig_Task.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateDVSLacpGroupConfig_TaskResponse VimPortType.UpdateDVSLacpGroupConfig_Task(UpdateDVSLacpGroupConfig_TaskRequest request) {
            return base.Channel.UpdateDVSLacpGroupConfig_Task(request);
        }
        
        /// <remarks/>
        public ManagedObjectReference UpdateDVSLacpGroupConfig_Task(ManagedObjectReference _this, EvteToDvsLacpGroupSpec[] lacpGroupSpec) {
            // lacpGroupSpec holds EvteToDvsLacpGroupSpec elements, and the array is placed into
            // the request as passed.
            UpdateDVSLacpGroupConfig_TaskRequest inValue = new UpdateDVSLacpGroupConfig_TaskRequest();
            inValue._this = _this;
            inValue.lacpGroupSpec = lacpGroupSpec;
            UpdateDVSLacpGroupConfig_TaskResponse retVal = ((VimPortType)(this)).UpdateDVSLacpGroupConfig_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UpdateDVSLacpGroupConfig_TaskResponse> VimPortType.UpdateDVSLacpGroupConfig_TaskAsync(UpdateDVSLacpGroupConfig_TaskRequest request) {
            return base.Channel.UpdateDVSLacpGroupConfig_TaskAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<UpdateDVSLacpGroupConfig_TaskResponse> UpdateDVSLacpGroupConfig_TaskAsync(ManagedObjectReference _this, EvteToDvsLacpGroupSpec[] lacpGroupSpec) {
            // Async packing of _this and lacpGroupSpec.
            UpdateDVSLacpGroupConfig_TaskRequest inValue = new UpdateDVSLacpGroupConfig_TaskRequest();
            inValue._this = _this;
            inValue.lacpGroupSpec = lacpGroupSpec;
            return ((VimPortType)(this)).UpdateDVSLacpGroupConfig_TaskAsync(inValue);
        }
        
        /// <remarks/>
        public void AddKey(ManagedObjectReference _this, CryptoKeyPlain key) {
            // Void operation, so success is simply the absence of an exception. The CryptoKeyPlain
            // object travels in the message as supplied.
            base.Channel.AddKey(_this, key);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task AddKeyAsync(ManagedObjectReference _this, CryptoKeyPlain key) {
            // The returned Task carries no value. Awaiting it rethrows any error raised by the
            // channel.
            return base.Channel.AddKeyAsync(_this, key);
        }
        
        /// <summary>
        /// Explicit member for the batch AddKeys message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddKeysResponse VimPortType.AddKeys(AddKeysRequest request) {
            return base.Channel.AddKeys(request);
        }
        
        /// <remarks/>
        public CryptoKeyResult[] AddKeys(ManagedObjectReference _this, CryptoKeyPlain[] keys) {
            // Batch form of AddKey. Unlike the single-key call, it goes through a wrapped request
            // and returns a CryptoKeyResult array instead of nothing.
            AddKeysRequest inValue = new AddKeysRequest();
            inValue._this = _this;
            inValue.keys = keys;
            AddKeysResponse retVal = ((VimPortType)(this)).AddKeys(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddKeysResponse> VimPortType.AddKeysAsync(AddKeysRequest request) {
            return base.Channel.AddKeysAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<AddKeysResponse> AddKeysAsync(ManagedObjectReference _this, CryptoKeyPlain[] keys) {
            // Async packing of _this and keys. The awaited response holds the CryptoKeyResult
            // array in returnval.
            AddKeysRequest inValue = new AddKeysRequest();
            inValue._this = _this;
            inValue.keys = keys;
            return ((VimPortType)(this)).AddKeysAsync(inValue);
        }
        
        /// <remarks/>
        public void RemoveKey(ManagedObjectReference _this, CryptoKeyId key, bool force) {
            // force is forwarded as a plain bool, and this code gives it no meaning of its own.
            base.Channel.RemoveKey(_this, key, force);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task RemoveKeyAsync(ManagedObjectReference _this, CryptoKeyId key, bool force) {
            // Async pass-through with the same three arguments in the same order.
            return base.Channel.RemoveKeyAsync(_this, key, force);
        }
        
        /// <summary>
        /// Explicit member for the batch RemoveKeys message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveKeysResponse VimPortType.RemoveKeys(RemoveKeysRequest request) {
            return base.Channel.RemoveKeys(request);
        }
        
        /// <remarks/>
        public CryptoKeyResult[] RemoveKeys(ManagedObjectReference _this, CryptoKeyId[] keys, bool force) {
            // One force value is placed in the request alongside the whole keys array, so a single
            // flag is sent for every key in the call.
            RemoveKeysRequest inValue = new RemoveKeysRequest();
            inValue._this = _this;
            inValue.keys = keys;
            inValue.force = force;
            RemoveKeysResponse retVal = ((VimPortType)(this)).RemoveKeys(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RemoveKeysResponse> VimPortType.RemoveKeysAsync(RemoveKeysRequest request) {
            return base.Channel.RemoveKeysAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<RemoveKeysResponse> RemoveKeysAsync(ManagedObjectReference _this, CryptoKeyId[] keys, bool force) {
            // Same three fields as the synchronous batch removal, packed into a fresh request.
            RemoveKeysRequest inValue = new RemoveKeysRequest();
            inValue._this = _this;
            inValue.keys = keys;
            inValue.force = force;
            return ((VimPortType)(this)).RemoveKeysAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListKeysResponse VimPortType.ListKeys(ListKeysRequest request) {
            return base.Channel.ListKeys(request);
        }
        
        /// <remarks/>
        public CryptoKeyId[] ListKeys(ManagedObjectReference _this, int limit) {
            // limit is an int copied into the request with no range check, so zero or negative
            // values reach the service unchanged.
            ListKeysRequest inValue = new ListKeysRequest();
            inValue._this = _this;
            inValue.limit = limit;
            ListKeysResponse retVal = ((VimPortType)(this)).ListKeys(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListKeysResponse> VimPortType.ListKeysAsync(ListKeysRequest request) {
            return base.Channel.ListKeysAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ListKeysResponse> ListKeysAsync(ManagedObjectReference _this, int limit) {
            // Async form with the same unchecked limit. The awaited response holds the CryptoKeyId
            // array.
            ListKeysRequest inValue = new ListKeysRequest();
            inValue._this = _this;
            inValue.limit = limit;
            return ((VimPortType)(this)).ListKeysAsync(inValue);
        }
        
        /// <remarks/>
        public void CryptoManagerHostPrepare(ManagedObjectReference _this) {
            // Takes only the target reference and returns nothing, so completion of the channel
            // call is the only signal of success.
            base.Channel.CryptoManagerHostPrepare(_this);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task CryptoManagerHostPrepareAsync(ManagedObjectReference _this) {
            return base.Channel.CryptoManagerHostPrepareAsync(_this);
        }
        
        /// <remarks/>
        public void CryptoManagerHostEnable(ManagedObjectReference _this, CryptoKeyPlain initialKey) {
            // initialKey is sent as the CryptoKeyPlain the caller built, and the method returns
            // nothing.
            base.Channel.CryptoManagerHostEnable(_this, initialKey);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task CryptoManagerHostEnableAsync(ManagedObjectReference _this, CryptoKeyPlain initialKey) {
            return base.Channel.CryptoManagerHostEnableAsync(_this, initialKey);
        }
        
        /// <remarks/>
        public ManagedObjectReference ChangeKey_Task(ManagedObjectReference _this, CryptoKeyPlain newKey) {
            // Returns a ManagedObjectReference straight from the channel. The wrapped _Task
            // methods above instead read theirs from a response's returnval.
            return base.Channel.ChangeKey_Task(_this, newKey);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ManagedObjectReference> ChangeKey_TaskAsync(ManagedObjectReference _this, CryptoKeyPlain newKey) {
            return base.Channel.ChangeKey_TaskAsync(_this, newKey);
        }
        
        /// <remarks/>
        public void CryptoManagerHostDisable(ManagedObjectReference _this) {
            // Same shape as CryptoManagerHostPrepare: a target reference goes in and nothing comes
            // out.
            base.Channel.CryptoManagerHostDisable(_this);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task CryptoManagerHostDisableAsync(ManagedObjectReference _this) {
            return base.Channel.CryptoManagerHostDisableAsync(_this);
        }
        
        /// <summary>
        /// Explicit member for GetCryptoKeyStatus.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCryptoKeyStatusResponse VimPortType.GetCryptoKeyStatus(GetCryptoKeyStatusRequest request) {
            return base.Channel.GetCryptoKeyStatus(request);
        }
        
        /// <remarks/>
        public CryptoManagerHostKeyStatus[] GetCryptoKeyStatus(ManagedObjectReference _this, CryptoKeyId[] keys) {
            // keys is a CryptoKeyId array and returnval is a CryptoManagerHostKeyStatus array. No
            // matching between the two is done here.
            GetCryptoKeyStatusRequest inValue = new GetCryptoKeyStatusRequest();
            inValue._this = _this;
            inValue.keys = keys;
            GetCryptoKeyStatusResponse retVal = ((VimPortType)(this)).GetCryptoKeyStatus(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCryptoKeyStatusResponse> VimPortType.GetCryptoKeyStatusAsync(GetCryptoKeyStatusRequest request) {
            return base.Channel.GetCryptoKeyStatusAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<GetCryptoKeyStatusResponse> GetCryptoKeyStatusAsync(ManagedObjectReference _this, CryptoKeyId[] keys) {
            // Async packing of _this and keys for the key-status message.
            GetCryptoKeyStatusRequest inValue = new GetCryptoKeyStatusRequest();
            inValue._this = _this;
            inValue.keys = keys;
            return ((VimPortType)(this)).GetCryptoKeyStatusAsync(inValue);
        }
        
        /// <remarks/>
        public void RegisterKmipServer(ManagedObjectReference _this, KmipServerSpec server) {
            // KmipServerSpec is forwarded whole. RegisterKmipServer and UpdateKmipServer take
            // identical argument types and differ only in the channel operation they invoke.
            base.Channel.RegisterKmipServer(_this, server);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task RegisterKmipServerAsync(ManagedObjectReference _this, KmipServerSpec server) {
            return base.Channel.RegisterKmipServerAsync(_this, server);
        }
        
        /// <remarks/>
        public void MarkDefault(ManagedObjectReference _this, KeyProviderId clusterId) {
            // clusterId is a KeyProviderId, the same type used under the names cluster,
            // keyProvider and clusterId elsewhere in this class.
            base.Channel.MarkDefault(_this, clusterId);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task MarkDefaultAsync(ManagedObjectReference _this, KeyProviderId clusterId) {
            return base.Channel.MarkDefaultAsync(_this, clusterId);
        }
        
        /// <remarks/>
        public void UpdateKmipServer(ManagedObjectReference _this, KmipServerSpec server) {
            // Same signature as RegisterKmipServer, so choosing between the two is entirely up to
            // the caller.
            base.Channel.UpdateKmipServer(_this, server);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task UpdateKmipServerAsync(ManagedObjectReference _this, KmipServerSpec server) {
            return base.Channel.UpdateKmipServerAsync(_this, server);
        }
        
        /// <remarks/>
        public void RemoveKmipServer(ManagedObjectReference _this, KeyProviderId clusterId, string serverName) {
            // serverName is a free string passed beside clusterId, with no trimming or null check
            // before the call.
            base.Channel.RemoveKmipServer(_this, clusterId, serverName);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task RemoveKmipServerAsync(ManagedObjectReference _this, KeyProviderId clusterId, string serverName) {
            return base.Channel.RemoveKmipServerAsync(_this, clusterId, serverName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListKmipServersResponse VimPortType.ListKmipServers(ListKmipServersRequest request) {
            return base.Channel.ListKmipServers(request);
        }
        
        /// <remarks/>
        public KmipClusterInfo[] ListKmipServers(ManagedObjectReference _this, int limit) {
            // limit is handled as in ListKeys: the int goes into the request as given.
            ListKmipServersRequest inValue = new ListKmipServersRequest();
            inValue._this = _this;
            inValue.limit = limit;
            ListKmipServersResponse retVal = ((VimPortType)(this)).ListKmipServers(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ListKmipServersResponse> VimPortType.ListKmipServersAsync(ListKmipServersRequest request) {
            return base.Channel.ListKmipServersAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ListKmipServersResponse> ListKmipServersAsync(ManagedObjectReference _this, int limit) {
            // Async packing of _this and limit. The awaited response holds the KmipClusterInfo
            // array in returnval.
            ListKmipServersRequest inValue = new ListKmipServersRequest();
            inValue._this = _this;
            inValue.limit = limit;
            return ((VimPortType)(this)).ListKmipServersAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveKmipServersStatus_TaskResponse VimPortType.RetrieveKmipServersStatus_Task(RetrieveKmipServersStatus_TaskRequest request) {
            return base.Channel.RetrieveKmipServersStatus_Task(request);
        }
        
        /// <remarks/>
        public ManagedObjectReference RetrieveKmipServersStatus_Task(ManagedObjectReference _this, KmipClusterInfo[] clusters) {
            // clusters takes KmipClusterInfo items, the same element type ListKmipServers returns,
            // so that output can be passed here directly.
            RetrieveKmipServersStatus_TaskRequest inValue = new RetrieveKmipServersStatus_TaskRequest();
            inValue._this = _this;
            inValue.clusters = clusters;
            RetrieveKmipServersStatus_TaskResponse retVal = ((VimPortType)(this)).RetrieveKmipServersStatus_Task(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<RetrieveKmipServersStatus_TaskResponse> VimPortType.RetrieveKmipServersStatus_TaskAsync(RetrieveKmipServersStatus_TaskRequest request) {
            return base.Channel.RetrieveKmipServersStatus_TaskAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<RetrieveKmipServersStatus_TaskResponse> RetrieveKmipServersStatus_TaskAsync(ManagedObjectReference _this, KmipClusterInfo[] clusters) {
            // Async mirror of the cluster-status packing.
            RetrieveKmipServersStatus_TaskRequest inValue = new RetrieveKmipServersStatus_TaskRequest();
            inValue._this = _this;
            inValue.clusters = clusters;
            return ((VimPortType)(this)).RetrieveKmipServersStatus_TaskAsync(inValue);
        }
        
        /// <remarks/>
        public CryptoKeyResult GenerateKey(ManagedObjectReference _this, KeyProviderId keyProvider, CryptoManagerKmipCustomAttributeSpec spec, CryptoManagerKmipGenerateKeySpec keySpec) {
            // Four arguments go to the channel without a wrapper, and one CryptoKeyResult comes
            // back directly rather than inside a returnval.
            return base.Channel.GenerateKey(_this, keyProvider, spec, keySpec);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<CryptoKeyResult> GenerateKeyAsync(ManagedObjectReference _this, KeyProviderId keyProvider, CryptoManagerKmipCustomAttributeSpec spec, CryptoManagerKmipGenerateKeySpec keySpec) {
            return base.Channel.GenerateKeyAsync(_this, keyProvider, spec, keySpec);
        }
        
        /// <remarks/>
        public CryptoManagerKmipServerCertInfo RetrieveKmipServerCert(ManagedObjectReference _this, KeyProviderId keyProvider, KmipServerInfo server) {
            // Returns the CryptoManagerKmipServerCertInfo the channel produces for the given
            // KmipServerInfo under one KeyProviderId.
            return base.Channel.RetrieveKmipServerCert(_this, keyProvider, server);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<CryptoManagerKmipServerCertInfo> RetrieveKmipServerCertAsync(ManagedObjectReference _this, KeyProviderId keyProvider, KmipServerInfo server) {
            return base.Channel.RetrieveKmipServerCertAsync(_this, keyProvider, server);
        }
        
        /// <remarks/>
        public void UploadKmipServerCert(ManagedObjectReference _this, KeyProviderId cluster, string certificate) {
            // certificate is a string passed verbatim, and this method does no parsing or
            // conversion of it.
            base.Channel.UploadKmipServerCert(_this, cluster, certificate);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task UploadKmipServerCertAsync(ManagedObjectReference _this, KeyProviderId cluster, string certificate) {
            return base.Channel.UploadKmipServerCertAsync(_this, cluster, certificate);
        }
        
        /// <remarks/>
        public string GenerateSelfSignedClientCert(ManagedObjectReference _this, KeyProviderId cluster, CryptoManagerKmipCertSignRequest request) {
            // GenerateSelfSignedClientCert and GenerateClientCsr both take a
            // CryptoManagerKmipCertSignRequest and return a string straight from the channel.
            return base.Channel.GenerateSelfSignedClientCert(_this, cluster, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> GenerateSelfSignedClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster, CryptoManagerKmipCertSignRequest request) {
            return base.Channel.GenerateSelfSignedClientCertAsync(_this, cluster, request);
        }
        
        /// <remarks/>
        public string GenerateClientCsr(ManagedObjectReference _this, KeyProviderId cluster, CryptoManagerKmipCertSignRequest request) {
            // Same arguments as the self-signed generator, so only the method name decides which
            // channel operation runs.
            return base.Channel.GenerateClientCsr(_this, cluster, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> GenerateClientCsrAsync(ManagedObjectReference _this, KeyProviderId cluster, CryptoManagerKmipCertSignRequest request) {
            return base.Channel.GenerateClientCsrAsync(_this, cluster, request);
        }
        
        /// <remarks/>
        public string RetrieveSelfSignedClientCert(ManagedObjectReference _this, KeyProviderId cluster) {
            // The retrieval calls that follow take only the target and cluster and return the
            // channel's string unchanged, null included.
            return base.Channel.RetrieveSelfSignedClientCert(_this, cluster);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> RetrieveSelfSignedClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster) {
            return base.Channel.RetrieveSelfSignedClientCertAsync(_this, cluster);
        }
        
        /// <remarks/>
        public string RetrieveClientCsr(ManagedObjectReference _this, KeyProviderId cluster) {
            return base.Channel.RetrieveClientCsr(_this, cluster);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> RetrieveClientCsrAsync(ManagedObjectReference _this, KeyProviderId cluster) {
            return base.Channel.RetrieveClientCsrAsync(_this, cluster);
        }
        
        /// <remarks/>
        public string RetrieveClientCert(ManagedObjectReference _this, KeyProviderId cluster) {
            return base.Channel.RetrieveClientCert(_this, cluster);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> RetrieveClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster) {
            return base.Channel.RetrieveClientCertAsync(_this, cluster);
        }
        
        /// <remarks/>
        public void UpdateSelfSignedClientCert(ManagedObjectReference _this, KeyProviderId cluster, string certificate) {
            // UpdateSelfSignedClientCert and UpdateKmsSignedCsrClientCert share a signature, so
            // picking the wrong one compiles without warning.
            base.Channel.UpdateSelfSignedClientCert(_this, cluster, certificate);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task UpdateSelfSignedClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster, string certificate) {
            return base.Channel.UpdateSelfSignedClientCertAsync(_this, cluster, certificate);
        }
        
        /// <remarks/>
        public void UpdateKmsSignedCsrClientCert(ManagedObjectReference _this, KeyProviderId cluster, string certificate) {
            base.Channel.UpdateKmsSignedCsrClientCert(_this, cluster, certificate);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task UpdateKmsSignedCsrClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster, string certificate) {
            return base.Channel.UpdateKmsSignedCsrClientCertAsync(_this, cluster, certificate);
        }
        
        /// <remarks/>
        public void UploadClientCert(ManagedObjectReference _this, KeyProviderId cluster, string certificate, string privateKey) {
            // privateKey travels as a plain string beside certificate in the same channel call,
            // and this method does nothing else with it.
            base.Channel.UploadClientCert(_this, cluster, certificate, privateKey);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task UploadClientCertAsync(ManagedObjectReference _this, KeyProviderId cluster, string certificate, string privateKey) {
            return base.Channel.UploadClientCertAsync(_this, cluster, certificate, privateKey);
        }
        
        /// <remarks/>
        public bool IsKmsClusterActive(ManagedObjectReference _this, KeyProviderId cluster) {
            // Returns the channel's bool directly. A failed call throws instead of returning
            // false.
            return base.Channel.IsKmsClusterActive(_this, cluster);
        }
    }
}

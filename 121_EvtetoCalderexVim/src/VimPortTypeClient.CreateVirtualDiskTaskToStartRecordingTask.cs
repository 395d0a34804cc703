/*
 * Client-side forwarding layer of a WCF proxy built on ClientBase<VimPortType>. It covers virtual
 * disk maintenance, snapshots, VM power and lifecycle, guest control, tickets, fault tolerance and
 * display settings. Most members pass their arguments unchanged to base.Channel and return what it
 * returns, with a blocking form and a Task-returning form for each operation.
 * MoveVirtualDisk_Task, QueryConnections, DropConnections and SetDisplayTopology instead exchange
 * wrapped request and response messages. For those, an explicit interface member forwards the
 * message, and a public overload builds the request, calls through an interface cast and, in its
 * blocking form, unwraps returnval. No member keeps state of its own or validates input, so calls
 * can be made in any order.
 */
namespace Evteto.Calderex.Vim {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        
        /// <summary>
        /// Blocking form: the calling thread waits until the channel call returns. The
        /// ManagedObjectReference handed back is exactly what the channel returned, and this method
        /// neither inspects it nor waits on any work it may refer to.
        /// </summary>
        public ManagedObjectReference CreateVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec) {
            return base.Channel.CreateVirtualDisk_Task(_this, name, datacenter, spec);
        }
        
        /// <summary>
        /// Async twin: the channel's Task is returned directly, with no await, so no continuation
        /// runs in this method. A fault carried by that Task is seen only by whoever awaits it.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec) {
            return base.Channel.CreateVirtualDisk_TaskAsync(_this, name, datacenter, spec);
        }
        
        /// <summary>
        /// Unlike create, delete takes only the disk name and datacenter. Neither is checked here,
        /// so a null value goes to the channel as given.
        /// </summary>
        public ManagedObjectReference DeleteVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.DeleteVirtualDisk_Task(_this, name, datacenter);
        }
        
        /// <summary>
        /// Same argument list as the blocking delete; the returned Task comes straight from the
        /// channel.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> DeleteVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.DeleteVirtualDisk_TaskAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// Explicit interface implementation for the wrapped-message form. It can be reached only
        /// through a VimPortType reference, and it passes the whole request object to the channel.
        /// The attribute only lowers its visibility in editor completion lists; it does not
        /// restrict calls.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MoveVirtualDisk_TaskResponse VimPortType.MoveVirtualDisk_Task(MoveVirtualDisk_TaskRequest request) {
            return base.Channel.MoveVirtualDisk_Task(request);
        }
        
        /// <summary>
        /// Public convenience overload: it copies each argument into one
        /// MoveVirtualDisk_TaskRequest field. The profile array reference is stored as is, not
        /// copied, so the request shares the caller's array.
        /// </summary>
        public ManagedObjectReference MoveVirtualDisk_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, VirtualMachineProfileSpec[] profile) {
            MoveVirtualDisk_TaskRequest inValue = new MoveVirtualDisk_TaskRequest();
            inValue._this = _this;
            inValue.sourceName = sourceName;
            inValue.sourceDatacenter = sourceDatacenter;
            inValue.destName = destName;
            inValue.destDatacenter = destDatacenter;
            inValue.force = force;
            inValue.profile = profile;
            // The cast to VimPortType is required, because the explicit member above is not
            // visible on the class type, and no public overload accepts a request object. The
            // reply's returnval is unwrapped, so callers get a bare ManagedObjectReference.
            return ((VimPortType)(this)).MoveVirtualDisk_Task(inValue).returnval;
        }
        
        /// <summary>
        /// Async counterpart of the explicit wrapped member; it forwards the request object and
        /// returns the channel's Task of the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MoveVirtualDisk_TaskResponse> VimPortType.MoveVirtualDisk_TaskAsync(MoveVirtualDisk_TaskRequest request) {
            return base.Channel.MoveVirtualDisk_TaskAsync(request);
        }
        
        /// <summary>
        /// Builds the same request as the blocking overload, but it returns
        /// Task&lt;MoveVirtualDisk_TaskResponse&gt;, not the bare reference. Callers must read
        /// returnval themselves after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<MoveVirtualDisk_TaskResponse> MoveVirtualDisk_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, VirtualMachineProfileSpec[] profile) {
            MoveVirtualDisk_TaskRequest inValue = new MoveVirtualDisk_TaskRequest();
            inValue._this = _this;
            inValue.sourceName = sourceName;
            inValue.sourceDatacenter = sourceDatacenter;
            inValue.destName = destName;
            inValue.destDatacenter = destDatacenter;
            inValue.force = force;
            inValue.profile = profile;
            // There is no unwrapping here, because reading returnval would need an await or a
            // continuation. The response Task from the explicit member is passed back untouched.
            return ((VimPortType)(this)).MoveVirtualDisk_TaskAsync(inValue);
        }
        
        /// <summary>
        /// Copy goes straight through the channel with positional arguments, unlike Move, which
        /// uses a wrapped request. Here destSpec comes before force, whereas Move has force before
        /// profile.
        /// </summary>
        public ManagedObjectReference CopyVirtualDisk_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force) {
            return base.Channel.CopyVirtualDisk_Task(_this, sourceName, sourceDatacenter, destName, destDatacenter, destSpec, force);
        }
        
        /// <summary>
        /// Async form of copy, with the same positional order; the Task comes directly from the
        /// channel.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> CopyVirtualDisk_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force) {
            return base.Channel.CopyVirtualDisk_TaskAsync(_this, sourceName, sourceDatacenter, destName, destDatacenter, destSpec, force);
        }
        
        /// <summary>
        /// newCapacityKb is a long passed through with no range check here, so zero or negative
        /// values reach the channel unchanged. eagerZero is forwarded as given.
        /// </summary>
        public ManagedObjectReference ExtendVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb, bool eagerZero) {
            return base.Channel.ExtendVirtualDisk_Task(_this, name, datacenter, newCapacityKb, eagerZero);
        }
        
        /// <summary>
        /// Async extend: same unchecked values, same pass-through of the channel's Task.
        /// </summary>
        public System.Threading.Tasks.Task<ManagedObjectReference> ExtendVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb, bool eagerZero) {
            return base.Channel.ExtendVirtualDisk_TaskAsync(_this, name, datacenter, newCapacityKb, eagerZero);
        }
        
        /// <summary>
        /// Returns the int exactly as the channel delivers it; no scaling or conversion happens
        /// here.
        /// </summary>
        public int QueryVirtualDiskFragmentation(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskFragmentation(_this, name, datacenter);
        }
        
        /// <summary>
        /// Async form yields Task&lt;int&gt; from the channel without touching the value.
        /// </summary>
        public System.Threading.Tasks.Task<int> QueryVirtualDiskFragmentationAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskFragmentationAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// Defragment takes the same three arguments as several neighbouring disk calls. Picking
        /// the wrong method compiles silently, so the method name is the only guard.
        /// </summary>
        public ManagedObjectReference DefragmentVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.DefragmentVirtualDisk_Task(_this, name, datacenter);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DefragmentVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.DefragmentVirtualDisk_TaskAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// The copy flag is the only extra argument beyond name and datacenter. It is forwarded as
        /// given.
        /// </summary>
        public ManagedObjectReference ShrinkVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool copy) {
            return base.Channel.ShrinkVirtualDisk_Task(_this, name, datacenter, copy);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ShrinkVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool copy) {
            return base.Channel.ShrinkVirtualDisk_TaskAsync(_this, name, datacenter, copy);
        }
        
        /// <summary>
        /// Same name-and-datacenter shape as defragment; forwarded unchanged.
        /// </summary>
        public ManagedObjectReference InflateVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.InflateVirtualDisk_Task(_this, name, datacenter);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> InflateVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.InflateVirtualDisk_TaskAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// EagerZeroVirtualDisk_Task and ZeroFillVirtualDisk_Task below have identical signatures.
        /// Calling one in place of the other compiles without any warning.
        /// </summary>
        public ManagedObjectReference EagerZeroVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.EagerZeroVirtualDisk_Task(_this, name, datacenter);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> EagerZeroVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.EagerZeroVirtualDisk_TaskAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// Forwards to the zero-fill operation with the same argument shape as eager zero.
        /// </summary>
        public ManagedObjectReference ZeroFillVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.ZeroFillVirtualDisk_Task(_this, name, datacenter);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ZeroFillVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.ZeroFillVirtualDisk_TaskAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// Void operation: nothing comes back on success. The uuid string is not parsed or checked
        /// here before being sent.
        /// </summary>
        public void SetVirtualDiskUuid(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string uuid) {
            base.Channel.SetVirtualDiskUuid(_this, name, datacenter, uuid);
        }
        
        public System.Threading.Tasks.Task SetVirtualDiskUuidAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, string uuid) {
            return base.Channel.SetVirtualDiskUuidAsync(_this, name, datacenter, uuid);
        }
        
        /// <summary>
        /// Returns the uuid string exactly as the channel supplies it; an empty or null reply is
        /// passed on unchanged.
        /// </summary>
        public string QueryVirtualDiskUuid(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskUuid(_this, name, datacenter);
        }
        
        public System.Threading.Tasks.Task<string> QueryVirtualDiskUuidAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskUuidAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// Returns the geometry object produced by the channel; no fields are read or adjusted
        /// here.
        /// </summary>
        public HostDiskDimensionsChs QueryVirtualDiskGeometry(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskGeometry(_this, name, datacenter);
        }
        
        public System.Threading.Tasks.Task<HostDiskDimensionsChs> QueryVirtualDiskGeometryAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            return base.Channel.QueryVirtualDiskGeometryAsync(_this, name, datacenter);
        }
        
        /// <summary>
        /// These snapshot calls name the disk parameter vdisk rather than name. The vvolId string
        /// is forwarded without any check.
        /// </summary>
        public void ImportUnmanagedSnapshot(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter, string vvolId) {
            base.Channel.ImportUnmanagedSnapshot(_this, vdisk, datacenter, vvolId);
        }
        
        public System.Threading.Tasks.Task ImportUnmanagedSnapshotAsync(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter, string vvolId) {
            return base.Channel.ImportUnmanagedSnapshotAsync(_this, vdisk, datacenter, vvolId);
        }
        
        /// <summary>
        /// Void release of a managed snapshot: it has no return value and the same
        /// vdisk-and-datacenter arguments as import, minus vvolId.
        /// </summary>
        public void ReleaseManagedSnapshot(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter) {
            base.Channel.ReleaseManagedSnapshot(_this, vdisk, datacenter);
        }
        
        public System.Threading.Tasks.Task ReleaseManagedSnapshotAsync(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter) {
            return base.Channel.ReleaseManagedSnapshotAsync(_this, vdisk, datacenter);
        }
        
        /// <summary>
        /// Takes only the target reference; it is a void call, so success is signalled only by the
        /// absence of an exception.
        /// </summary>
        public void RefreshStorageInfo(ManagedObjectReference _this) {
            base.Channel.RefreshStorageInfo(_this);
        }
        
        public System.Threading.Tasks.Task RefreshStorageInfoAsync(ManagedObjectReference _this) {
            return base.Channel.RefreshStorageInfoAsync(_this);
        }
        
        /// <summary>
        /// memory and quiesce are adjacent bools, so passing them in swapped order compiles and is
        /// sent as written.
        /// </summary>
        public ManagedObjectReference CreateSnapshot_Task(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce) {
            return base.Channel.CreateSnapshot_Task(_this, name, description, memory, quiesce);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateSnapshot_TaskAsync(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce) {
            return base.Channel.CreateSnapshot_TaskAsync(_this, name, description, memory, quiesce);
        }
        
        /// <summary>
        /// The Ex variant replaces the quiesce bool with a VirtualMachineGuestQuiesceSpec object;
        /// the other arguments keep the same order as CreateSnapshot_Task.
        /// </summary>
        public ManagedObjectReference CreateSnapshotEx_Task(ManagedObjectReference _this, string name, string description, bool memory, VirtualMachineGuestQuiesceSpec quiesceSpec) {
            return base.Channel.CreateSnapshotEx_Task(_this, name, description, memory, quiesceSpec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateSnapshotEx_TaskAsync(ManagedObjectReference _this, string name, string description, bool memory, VirtualMachineGuestQuiesceSpec quiesceSpec) {
            return base.Channel.CreateSnapshotEx_TaskAsync(_this, name, description, memory, quiesceSpec);
        }
        
        /// <summary>
        /// host and suppressPowerOn are forwarded as given; a null host reference goes to the
        /// channel unchanged.
        /// </summary>
        public ManagedObjectReference RevertToCurrentSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn) {
            return base.Channel.RevertToCurrentSnapshot_Task(_this, host, suppressPowerOn);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> RevertToCurrentSnapshot_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn) {
            return base.Channel.RevertToCurrentSnapshot_TaskAsync(_this, host, suppressPowerOn);
        }
        
        /// <summary>
        /// consolidate and spec are forwarded unchanged; this method adds no default for a null
        /// spec.
        /// </summary>
        public ManagedObjectReference RemoveAllSnapshots_Task(ManagedObjectReference _this, bool consolidate, SnapshotSelectionSpec spec) {
            return base.Channel.RemoveAllSnapshots_Task(_this, consolidate, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> RemoveAllSnapshots_TaskAsync(ManagedObjectReference _this, bool consolidate, SnapshotSelectionSpec spec) {
            return base.Channel.RemoveAllSnapshots_TaskAsync(_this, consolidate, spec);
        }
        
        /// <summary>
        /// Takes only the target reference and returns whatever reference the channel sends back.
        /// </summary>
        public ManagedObjectReference ConsolidateVMDisks_Task(ManagedObjectReference _this) {
            return base.Channel.ConsolidateVMDisks_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ConsolidateVMDisks_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.ConsolidateVMDisks_TaskAsync(_this);
        }
        
        /// <summary>
        /// Same single-argument shape as consolidate. The two are easy to confuse, because both
        /// return ManagedObjectReference.
        /// </summary>
        public ManagedObjectReference EstimateStorageForConsolidateSnapshots_Task(ManagedObjectReference _this) {
            return base.Channel.EstimateStorageForConsolidateSnapshots_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> EstimateStorageForConsolidateSnapshots_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.EstimateStorageForConsolidateSnapshots_TaskAsync(_this);
        }
        
        /// <summary>
        /// The config spec object is sent as built by the caller; nothing here fills in or
        /// validates its fields.
        /// </summary>
        public ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec) {
            return base.Channel.ReconfigVM_Task(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ReconfigVM_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec spec) {
            return base.Channel.ReconfigVM_TaskAsync(_this, spec);
        }
        
        /// <summary>
        /// version is a free-form string here, with no format check before forwarding.
        /// </summary>
        public ManagedObjectReference UpgradeVM_Task(ManagedObjectReference _this, string version) {
            return base.Channel.UpgradeVM_Task(_this, version);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> UpgradeVM_TaskAsync(ManagedObjectReference _this, string version) {
            return base.Channel.UpgradeVM_TaskAsync(_this, version);
        }
        
        /// <summary>
        /// Returns the string from the channel directly; no parsing of its content happens here.
        /// </summary>
        public string ExtractOvfEnvironment(ManagedObjectReference _this) {
            return base.Channel.ExtractOvfEnvironment(_this);
        }
        
        public System.Threading.Tasks.Task<string> ExtractOvfEnvironmentAsync(ManagedObjectReference _this) {
            return base.Channel.ExtractOvfEnvironmentAsync(_this);
        }
        
        /// <summary>
        /// Power-on is the only power operation here that takes a host argument. The others take
        /// only _this.
        /// </summary>
        public ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.PowerOnVM_Task(_this, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> PowerOnVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.PowerOnVM_TaskAsync(_this, host);
        }
        
        /// <summary>
        /// Power-off, suspend and reset share the single-argument shape and all return a reference
        /// from the channel.
        /// </summary>
        public ManagedObjectReference PowerOffVM_Task(ManagedObjectReference _this) {
            return base.Channel.PowerOffVM_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> PowerOffVM_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.PowerOffVM_TaskAsync(_this);
        }
        
        public ManagedObjectReference SuspendVM_Task(ManagedObjectReference _this) {
            return base.Channel.SuspendVM_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> SuspendVM_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.SuspendVM_TaskAsync(_this);
        }
        
        public ManagedObjectReference ResetVM_Task(ManagedObjectReference _this) {
            return base.Channel.ResetVM_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ResetVM_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.ResetVM_TaskAsync(_this);
        }
        
        /// <summary>
        /// The guest shutdown, reboot and standby calls are void, unlike the _Task power
        /// operations. No reference is returned for the caller to follow.
        /// </summary>
        public void ShutdownGuest(ManagedObjectReference _this) {
            base.Channel.ShutdownGuest(_this);
        }
        
        public System.Threading.Tasks.Task ShutdownGuestAsync(ManagedObjectReference _this) {
            return base.Channel.ShutdownGuestAsync(_this);
        }
        
        public void RebootGuest(ManagedObjectReference _this) {
            base.Channel.RebootGuest(_this);
        }
        
        public System.Threading.Tasks.Task RebootGuestAsync(ManagedObjectReference _this) {
            return base.Channel.RebootGuestAsync(_this);
        }
        
        public void StandbyGuest(ManagedObjectReference _this) {
            base.Channel.StandbyGuest(_this);
        }
        
        public System.Threading.Tasks.Task StandbyGuestAsync(ManagedObjectReference _this) {
            return base.Channel.StandbyGuestAsync(_this);
        }
        
        /// <summary>
        /// questionId and answerChoice are both strings. Passing them in swapped order compiles and
        /// is sent as written.
        /// </summary>
        public void AnswerVM(ManagedObjectReference _this, string questionId, string answerChoice) {
            base.Channel.AnswerVM(_this, questionId, answerChoice);
        }
        
        public System.Threading.Tasks.Task AnswerVMAsync(ManagedObjectReference _this, string questionId, string answerChoice) {
            return base.Channel.AnswerVMAsync(_this, questionId, answerChoice);
        }
        
        /// <summary>
        /// The customization spec is forwarded as is; CheckCustomizationSpec below takes the same
        /// arguments but returns nothing.
        /// </summary>
        public ManagedObjectReference CustomizeVM_Task(ManagedObjectReference _this, CustomizationSpec spec) {
            return base.Channel.CustomizeVM_Task(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CustomizeVM_TaskAsync(ManagedObjectReference _this, CustomizationSpec spec) {
            return base.Channel.CustomizeVM_TaskAsync(_this, spec);
        }
        
        /// <summary>
        /// Void check: an outcome other than success can reach the caller only as an exception from
        /// the channel.
        /// </summary>
        public void CheckCustomizationSpec(ManagedObjectReference _this, CustomizationSpec spec) {
            base.Channel.CheckCustomizationSpec(_this, spec);
        }
        
        public System.Threading.Tasks.Task CheckCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpec spec) {
            return base.Channel.CheckCustomizationSpecAsync(_this, spec);
        }
        
        /// <summary>
        /// pool and host are both ManagedObjectReference, so swapping them compiles. priority and
        /// state are enum values forwarded without range checks.
        /// </summary>
        public ManagedObjectReference MigrateVM_Task(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state) {
            return base.Channel.MigrateVM_Task(_this, pool, host, priority, state);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> MigrateVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state) {
            return base.Channel.MigrateVM_TaskAsync(_this, pool, host, priority, state);
        }
        
        /// <summary>
        /// Relocate takes a spec object plus a priority, rather than the separate pool and host of
        /// MigrateVM_Task.
        /// </summary>
        public ManagedObjectReference RelocateVM_Task(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, VirtualMachineMovePriority priority) {
            return base.Channel.RelocateVM_Task(_this, spec, priority);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> RelocateVM_TaskAsync(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, VirtualMachineMovePriority priority) {
            return base.Channel.RelocateVM_TaskAsync(_this, spec, priority);
        }
        
        /// <summary>
        /// folder comes before name. The clone spec is sent exactly as the caller built it.
        /// </summary>
        public ManagedObjectReference CloneVM_Task(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec) {
            return base.Channel.CloneVM_Task(_this, folder, name, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CloneVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec) {
            return base.Channel.CloneVM_TaskAsync(_this, folder, name, spec);
        }
        
        /// <summary>
        /// Instant clone needs only the target and a spec, with no folder or name arguments like
        /// CloneVM_Task.
        /// </summary>
        public ManagedObjectReference InstantClone_Task(ManagedObjectReference _this, VirtualMachineInstantCloneSpec spec) {
            return base.Channel.InstantClone_Task(_this, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> InstantClone_TaskAsync(ManagedObjectReference _this, VirtualMachineInstantCloneSpec spec) {
            return base.Channel.InstantClone_TaskAsync(_this, spec);
        }
        
        /// <summary>
        /// Returns the reference from the channel. This call has no _Task suffix, but it still
        /// returns a reference.
        /// </summary>
        public ManagedObjectReference ExportVm(ManagedObjectReference _this) {
            return base.Channel.ExportVm(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> ExportVmAsync(ManagedObjectReference _this) {
            return base.Channel.ExportVmAsync(_this);
        }
        
        /// <summary>
        /// Void call; the target reference is the only argument.
        /// </summary>
        public void MarkAsTemplate(ManagedObjectReference _this) {
            base.Channel.MarkAsTemplate(_this);
        }
        
        public System.Threading.Tasks.Task MarkAsTemplateAsync(ManagedObjectReference _this) {
            return base.Channel.MarkAsTemplateAsync(_this);
        }
        
        /// <summary>
        /// pool and host share a type here as in MigrateVM_Task, so their order is not checked by
        /// the compiler.
        /// </summary>
        public void MarkAsVirtualMachine(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host) {
            base.Channel.MarkAsVirtualMachine(_this, pool, host);
        }
        
        public System.Threading.Tasks.Task MarkAsVirtualMachineAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host) {
            return base.Channel.MarkAsVirtualMachineAsync(_this, pool, host);
        }
        
        /// <summary>
        /// Void call with no result value; the reference passed in is not checked or changed here.
        /// </summary>
        public void UnregisterVM(ManagedObjectReference _this) {
            base.Channel.UnregisterVM(_this);
        }
        
        public System.Threading.Tasks.Task UnregisterVMAsync(ManagedObjectReference _this) {
            return base.Channel.UnregisterVMAsync(_this);
        }
        
        public void ResetGuestInformation(ManagedObjectReference _this) {
            base.Channel.ResetGuestInformation(_this);
        }
        
        public System.Threading.Tasks.Task ResetGuestInformationAsync(ManagedObjectReference _this) {
            return base.Channel.ResetGuestInformationAsync(_this);
        }
        
        /// <summary>
        /// Mount and unmount are a void pair with identical signatures; only the method name tells
        /// them apart.
        /// </summary>
        public void MountToolsInstaller(ManagedObjectReference _this) {
            base.Channel.MountToolsInstaller(_this);
        }
        
        public System.Threading.Tasks.Task MountToolsInstallerAsync(ManagedObjectReference _this) {
            return base.Channel.MountToolsInstallerAsync(_this);
        }
        
        public void UnmountToolsInstaller(ManagedObjectReference _this) {
            base.Channel.UnmountToolsInstaller(_this);
        }
        
        public System.Threading.Tasks.Task UnmountToolsInstallerAsync(ManagedObjectReference _this) {
            return base.Channel.UnmountToolsInstallerAsync(_this);
        }
        
        /// <summary>
        /// installerOptions is forwarded as an unvalidated string.
        /// </summary>
        public ManagedObjectReference UpgradeTools_Task(ManagedObjectReference _this, string installerOptions) {
            return base.Channel.UpgradeTools_Task(_this, installerOptions);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> UpgradeTools_TaskAsync(ManagedObjectReference _this, string installerOptions) {
            return base.Channel.UpgradeTools_TaskAsync(_this, installerOptions);
        }
        
        /// <summary>
        /// Returns the ticket object exactly as the channel produced it.
        /// </summary>
        public VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference _this) {
            return base.Channel.AcquireMksTicket(_this);
        }
        
        public System.Threading.Tasks.Task<VirtualMachineMksTicket> AcquireMksTicketAsync(ManagedObjectReference _this) {
            return base.Channel.AcquireMksTicketAsync(_this);
        }
        
        /// <summary>
        /// Explicit wrapped member for QueryConnections. It is reachable only via a VimPortType
        /// reference, and it forwards the request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryConnectionsResponse VimPortType.QueryConnections(QueryConnectionsRequest request) {
            return base.Channel.QueryConnections(request);
        }
        
        /// <summary>
        /// Wraps _this in a request, calls through the interface cast, and returns the reply's
        /// returnval array. A null or empty array is passed through unchanged.
        /// </summary>
        public VirtualMachineConnection[] QueryConnections(ManagedObjectReference _this) {
            QueryConnectionsRequest inValue = new QueryConnectionsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryConnections(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<QueryConnectionsResponse> VimPortType.QueryConnectionsAsync(QueryConnectionsRequest request) {
            return base.Channel.QueryConnectionsAsync(request);
        }
        
        /// <summary>
        /// It returns Task&lt;QueryConnectionsResponse&gt;, not the bare array the blocking form
        /// returns, so callers read returnval after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<QueryConnectionsResponse> QueryConnectionsAsync(ManagedObjectReference _this) {
            QueryConnectionsRequest inValue = new QueryConnectionsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).QueryConnectionsAsync(inValue);
        }
        
        /// <summary>
        /// Explicit wrapped member for DropConnections; it forwards the request object to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DropConnectionsResponse VimPortType.DropConnections(DropConnectionsRequest request) {
            return base.Channel.DropConnections(request);
        }
        
        /// <summary>
        /// Stores the caller's connection array in the request without copying it, then returns the
        /// bool from the reply's returnval.
        /// </summary>
        public bool DropConnections(ManagedObjectReference _this, VirtualMachineConnection[] listOfConnections) {
            DropConnectionsRequest inValue = new DropConnectionsRequest();
            inValue._this = _this;
            inValue.listOfConnections = listOfConnections;
            return ((VimPortType)(this)).DropConnections(inValue).returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DropConnectionsResponse> VimPortType.DropConnectionsAsync(DropConnectionsRequest request) {
            return base.Channel.DropConnectionsAsync(request);
        }
        
        /// <summary>
        /// Async public form returns the whole response Task. The bool result must be read from
        /// returnval by the caller.
        /// </summary>
        public System.Threading.Tasks.Task<DropConnectionsResponse> DropConnectionsAsync(ManagedObjectReference _this, VirtualMachineConnection[] listOfConnections) {
            DropConnectionsRequest inValue = new DropConnectionsRequest();
            inValue._this = _this;
            inValue.listOfConnections = listOfConnections;
            return ((VimPortType)(this)).DropConnectionsAsync(inValue);
        }
        
        /// <summary>
        /// ticketType is an unchecked string; the ticket returned is whatever the channel delivers.
        /// </summary>
        public VirtualMachineTicket AcquireTicket(ManagedObjectReference _this, string ticketType) {
            return base.Channel.AcquireTicket(_this, ticketType);
        }
        
        public System.Threading.Tasks.Task<VirtualMachineTicket> AcquireTicketAsync(ManagedObjectReference _this, string ticketType) {
            return base.Channel.AcquireTicketAsync(_this, ticketType);
        }
        
        /// <summary>
        /// width and height are both int and are forwarded with no bounds check. Swapping them
        /// compiles silently.
        /// </summary>
        public void SetScreenResolution(ManagedObjectReference _this, int width, int height) {
            base.Channel.SetScreenResolution(_this, width, height);
        }
        
        public System.Threading.Tasks.Task SetScreenResolutionAsync(ManagedObjectReference _this, int width, int height) {
            return base.Channel.SetScreenResolutionAsync(_this, width, height);
        }
        
        /// <summary>
        /// Void, target-only call; its async form below returns a plain Task.
        /// </summary>
        public void DefragmentAllDisks(ManagedObjectReference _this) {
            base.Channel.DefragmentAllDisks(_this);
        }
        
        public System.Threading.Tasks.Task DefragmentAllDisksAsync(ManagedObjectReference _this) {
            return base.Channel.DefragmentAllDisksAsync(_this);
        }
        
        /// <summary>
        /// host is forwarded as given. The Ex variant below adds a FaultToleranceConfigSpec after
        /// it.
        /// </summary>
        public ManagedObjectReference CreateSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.CreateSecondaryVM_Task(_this, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateSecondaryVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.CreateSecondaryVM_TaskAsync(_this, host);
        }
        
        public ManagedObjectReference CreateSecondaryVMEx_Task(ManagedObjectReference _this, ManagedObjectReference host, FaultToleranceConfigSpec spec) {
            return base.Channel.CreateSecondaryVMEx_Task(_this, host, spec);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> CreateSecondaryVMEx_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, FaultToleranceConfigSpec spec) {
            return base.Channel.CreateSecondaryVMEx_TaskAsync(_this, host, spec);
        }
        
        /// <summary>
        /// Takes only the target and returns a reference from the channel.
        /// </summary>
        public ManagedObjectReference TurnOffFaultToleranceForVM_Task(ManagedObjectReference _this) {
            return base.Channel.TurnOffFaultToleranceForVM_Task(_this);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> TurnOffFaultToleranceForVM_TaskAsync(ManagedObjectReference _this) {
            return base.Channel.TurnOffFaultToleranceForVM_TaskAsync(_this);
        }
        
        /// <summary>
        /// _this and vm are both ManagedObjectReference, so the compiler cannot catch a swapped
        /// pair. The same holds for the fault-tolerance calls that follow.
        /// </summary>
        public ManagedObjectReference MakePrimaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.MakePrimaryVM_Task(_this, vm);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> MakePrimaryVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.MakePrimaryVM_TaskAsync(_this, vm);
        }
        
        public ManagedObjectReference TerminateFaultTolerantVM_Task(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.TerminateFaultTolerantVM_Task(_this, vm);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> TerminateFaultTolerantVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.TerminateFaultTolerantVM_TaskAsync(_this, vm);
        }
        
        public ManagedObjectReference DisableSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.DisableSecondaryVM_Task(_this, vm);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> DisableSecondaryVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.DisableSecondaryVM_TaskAsync(_this, vm);
        }
        
        /// <summary>
        /// Three references of one type, in the order _this, vm, host. A misordered call compiles
        /// and is sent as written.
        /// </summary>
        public ManagedObjectReference EnableSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host) {
            return base.Channel.EnableSecondaryVM_Task(_this, vm, host);
        }
        
        public System.Threading.Tasks.Task<ManagedObjectReference> EnableSecondaryVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host) {
            return base.Channel.EnableSecondaryVM_TaskAsync(_this, vm, host);
        }
        
        /// <summary>
        /// Explicit wrapped member for SetDisplayTopology; it forwards the request object to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDisplayTopologyResponse VimPortType.SetDisplayTopology(SetDisplayTopologyRequest request) {
            return base.Channel.SetDisplayTopology(request);
        }
        
        /// <summary>
        /// Builds the request and calls the explicit member through the interface cast. The
        /// returned response object is discarded, so this method returns nothing.
        /// </summary>
        public void SetDisplayTopology(ManagedObjectReference _this, VirtualMachineDisplayTopology[] displays) {
            SetDisplayTopologyRequest inValue = new SetDisplayTopologyRequest();
            inValue._this = _this;
            inValue.displays = displays;
            ((VimPortType)(this)).SetDisplayTopology(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDisplayTopologyResponse> VimPortType.SetDisplayTopologyAsync(SetDisplayTopologyRequest request) {
            return base.Channel.SetDisplayTopologyAsync(request);
        }
        
        /// <summary>
        /// Unlike the void blocking form, this returns Task&lt;SetDisplayTopologyResponse&gt;, so
        /// callers receive the response object after awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<SetDisplayTopologyResponse> SetDisplayTopologyAsync(ManagedObjectReference _this, VirtualMachineDisplayTopology[] displays) {
            SetDisplayTopologyRequest inValue = new SetDisplayTopologyRequest();
            inValue._this = _this;
            inValue.displays = displays;
            return ((VimPortType)(this)).SetDisplayTopologyAsync(inValue);
        }
        
        /// <summary>
        /// Forwards name and description unchanged and returns the channel's reference result.
        /// </summary>
        public ManagedObjectReference StartRecording_Task(ManagedObjectReference _this, string name, string description) {
            return base.Channel.StartRecording_Task(_this, name, description);
        }
    }
}

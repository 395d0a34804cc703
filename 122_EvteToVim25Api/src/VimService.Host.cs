/*
 * Forwards a remote service's virtual machine operations from a typed client to the WCF channel
 * that ClientBase<VimPortType> supplies. Each operation appears three times: a blocking call, then
 * a Begin/End pair in the IAsyncResult pattern. End must receive the IAsyncResult its own Begin
 * returned, and it yields the same result type as the blocking call. Most members hand their
 * arguments straight to base.Channel. QueryConnections, DropConnections and SetDisplayTopology
 * instead wrap their arguments in request message objects, go through explicit VimPortType
 * implementations, and unwrap the response. No member validates input, catches exceptions or keeps
 * state of its own.
 */
namespace EvteTo.Vim25Api {
    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {

        /// <summary>
        /// Blocking call that returns only after the channel finishes the exchange. Nothing here
        /// catches exceptions, so any failure or communication error from the channel reaches the
        /// caller unchanged. vdisk and datacenter are forwarded without checks, so a null goes to
        /// the channel as is.
        /// </summary>
        public void ReleaseManagedSnapshot(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter) {
            base.Channel.ReleaseManagedSnapshot(_this, vdisk, datacenter);
        }
        
        /// <summary>
        /// Starts the same exchange without blocking. callback runs when it completes, and
        /// asyncState comes back untouched on the returned IAsyncResult, so the caller can carry
        /// its own context through to EndReleaseManagedSnapshot.
        /// </summary>
        public System.IAsyncResult BeginReleaseManagedSnapshot(ManagedObjectReference _this, string vdisk, ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReleaseManagedSnapshot(_this, vdisk, datacenter, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginReleaseManagedSnapshot. It blocks if that exchange is
        /// still running and rethrows any failure. There is no return value, but skipping this call
        /// would leave errors unobserved.
        /// </summary>
        public void EndReleaseManagedSnapshot(System.IAsyncResult result) {
            base.Channel.EndReleaseManagedSnapshot(result);
        }
        
        /// <summary>
        /// Takes only the target reference. As with every void operation in this class, returning
        /// without an exception is the only sign of success.
        /// </summary>
        public void RefreshStorageInfo(ManagedObjectReference _this) {
            base.Channel.RefreshStorageInfo(_this);
        }
        
        public System.IAsyncResult BeginRefreshStorageInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshStorageInfo(_this, callback, asyncState);
        }
        
        /// <summary>
        /// When called inside the callback given to BeginRefreshStorageInfo, the exchange has
        /// already completed, so this returns without holding a thread waiting.
        /// </summary>
        public void EndRefreshStorageInfo(System.IAsyncResult result) {
            base.Channel.EndRefreshStorageInfo(result);
        }
        
        /// <summary>
        /// memory and quiesce go out as plain booleans. The Ex variant below replaces quiesce with
        /// a VirtualMachineGuestQuiesceSpec object. The returned ManagedObjectReference is handed
        /// back from the channel without inspection.
        /// </summary>
        public ManagedObjectReference CreateSnapshot_Task(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce) {
            return base.Channel.CreateSnapshot_Task(_this, name, description, memory, quiesce);
        }
        
        /// <summary>
        /// The arguments keep the blocking call's order, with callback and asyncState appended
        /// last. Every Begin method in this class follows that layout.
        /// </summary>
        public System.IAsyncResult BeginCreateSnapshot_Task(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSnapshot_Task(_this, name, description, memory, quiesce, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same kind of reference the blocking CreateSnapshot_Task gives for an
        /// identical request.
        /// </summary>
        public ManagedObjectReference EndCreateSnapshot_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateSnapshot_Task(result);
        }
        
        /// <summary>
        /// quiesceSpec can carry more settings than a single flag. A null spec is forwarded as is
        /// rather than replaced with a default.
        /// </summary>
        public ManagedObjectReference CreateSnapshotEx_Task(ManagedObjectReference _this, string name, string description, bool memory, VirtualMachineGuestQuiesceSpec quiesceSpec) {
            return base.Channel.CreateSnapshotEx_Task(_this, name, description, memory, quiesceSpec);
        }
        
        public System.IAsyncResult BeginCreateSnapshotEx_Task(ManagedObjectReference _this, string name, string description, bool memory, VirtualMachineGuestQuiesceSpec quiesceSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSnapshotEx_Task(_this, name, description, memory, quiesceSpec, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs only with BeginCreateSnapshotEx_Task. An IAsyncResult from
        /// BeginCreateSnapshot_Task belongs to a different operation and cannot be used here.
        /// </summary>
        public ManagedObjectReference EndCreateSnapshotEx_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateSnapshotEx_Task(result);
        }
        
        /// <summary>
        /// host and suppressPowerOn travel unchanged. A null host is not turned into any local
        /// default before it reaches the channel.
        /// </summary>
        public ManagedObjectReference RevertToCurrentSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn) {
            return base.Channel.RevertToCurrentSnapshot_Task(_this, host, suppressPowerOn);
        }
        
        public System.IAsyncResult BeginRevertToCurrentSnapshot_Task(ManagedObjectReference _this, ManagedObjectReference host, bool suppressPowerOn, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRevertToCurrentSnapshot_Task(_this, host, suppressPowerOn, callback, asyncState);
        }
        
        public ManagedObjectReference EndRevertToCurrentSnapshot_Task(System.IAsyncResult result) {
            return base.Channel.EndRevertToCurrentSnapshot_Task(result);
        }
        
        /// <summary>
        /// consolidate is sent exactly as given. No snapshot list is read or changed locally, so
        /// the operation acts only through the remote call.
        /// </summary>
        public ManagedObjectReference RemoveAllSnapshots_Task(ManagedObjectReference _this, bool consolidate) {
            return base.Channel.RemoveAllSnapshots_Task(_this, consolidate);
        }
        
        public System.IAsyncResult BeginRemoveAllSnapshots_Task(ManagedObjectReference _this, bool consolidate, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAllSnapshots_Task(_this, consolidate, callback, asyncState);
        }
        
        public ManagedObjectReference EndRemoveAllSnapshots_Task(System.IAsyncResult result) {
            return base.Channel.EndRemoveAllSnapshots_Task(result);
        }
        
        /// <summary>
        /// Needs nothing but the target reference. Its Begin/End pair differs only in delivering
        /// the result through an IAsyncResult.
        /// </summary>
        public ManagedObjectReference ConsolidateVMDisks_Task(ManagedObjectReference _this) {
            return base.Channel.ConsolidateVMDisks_Task(_this);
        }
        
        public System.IAsyncResult BeginConsolidateVMDisks_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConsolidateVMDisks_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndConsolidateVMDisks_Task(System.IAsyncResult result) {
            return base.Channel.EndConsolidateVMDisks_Task(result);
        }
        
        /// <summary>
        /// Has the same single-argument shape as ConsolidateVMDisks_Task. The result is a
        /// reference, not a number, so no storage figures come back in this return value.
        /// </summary>
        public ManagedObjectReference EstimateStorageForConsolidateSnapshots_Task(ManagedObjectReference _this) {
            return base.Channel.EstimateStorageForConsolidateSnapshots_Task(_this);
        }
        
        public System.IAsyncResult BeginEstimateStorageForConsolidateSnapshots_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEstimateStorageForConsolidateSnapshots_Task(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the exchange started by BeginEstimateStorageForConsolidateSnapshots_Task
        /// finishes, if it has not already.
        /// </summary>
        public ManagedObjectReference EndEstimateStorageForConsolidateSnapshots_Task(System.IAsyncResult result) {
            return base.Channel.EndEstimateStorageForConsolidateSnapshots_Task(result);
        }
        
        /// <summary>
        /// spec is the same object the caller holds. It passes to the channel with no copy and no
        /// validation here.
        /// </summary>
        public ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec) {
            return base.Channel.ReconfigVM_Task(_this, spec);
        }
        
        public System.IAsyncResult BeginReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReconfigVM_Task(_this, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndReconfigVM_Task(System.IAsyncResult result) {
            return base.Channel.EndReconfigVM_Task(result);
        }
        
        /// <summary>
        /// version is a free string forwarded without parsing. An empty or null string reaches the
        /// channel unchanged.
        /// </summary>
        public ManagedObjectReference UpgradeVM_Task(ManagedObjectReference _this, string version) {
            return base.Channel.UpgradeVM_Task(_this, version);
        }
        
        public System.IAsyncResult BeginUpgradeVM_Task(ManagedObjectReference _this, string version, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpgradeVM_Task(_this, version, callback, asyncState);
        }
        
        public ManagedObjectReference EndUpgradeVM_Task(System.IAsyncResult result) {
            return base.Channel.EndUpgradeVM_Task(result);
        }
        
        /// <summary>
        /// Unlike most operations here, this one returns a string directly rather than a reference,
        /// so the caller has the answer as soon as the call returns.
        /// </summary>
        public string ExtractOvfEnvironment(ManagedObjectReference _this) {
            return base.Channel.ExtractOvfEnvironment(_this);
        }
        
        public System.IAsyncResult BeginExtractOvfEnvironment(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExtractOvfEnvironment(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string from the completed exchange without trimming or parsing it.
        /// </summary>
        public string EndExtractOvfEnvironment(System.IAsyncResult result) {
            return base.Channel.EndExtractOvfEnvironment(result);
        }
        
        /// <summary>
        /// Nothing here checks host, so a null is forwarded just like a real reference.
        /// </summary>
        public ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.PowerOnVM_Task(_this, host);
        }
        
        public System.IAsyncResult BeginPowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPowerOnVM_Task(_this, host, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference produced for the matching BeginPowerOnVM_Task exchange.
        /// </summary>
        public ManagedObjectReference EndPowerOnVM_Task(System.IAsyncResult result) {
            return base.Channel.EndPowerOnVM_Task(result);
        }
        
        /// <summary>
        /// PowerOffVM_Task, SuspendVM_Task and ResetVM_Task share one shape: the target reference
        /// goes in, a reference comes out, and each has a matching Begin/End pair.
        /// </summary>
        public ManagedObjectReference PowerOffVM_Task(ManagedObjectReference _this) {
            return base.Channel.PowerOffVM_Task(_this);
        }
        
        public System.IAsyncResult BeginPowerOffVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPowerOffVM_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndPowerOffVM_Task(System.IAsyncResult result) {
            return base.Channel.EndPowerOffVM_Task(result);
        }
        
        public ManagedObjectReference SuspendVM_Task(ManagedObjectReference _this) {
            return base.Channel.SuspendVM_Task(_this);
        }
        
        public System.IAsyncResult BeginSuspendVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSuspendVM_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndSuspendVM_Task(System.IAsyncResult result) {
            return base.Channel.EndSuspendVM_Task(result);
        }
        
        public ManagedObjectReference ResetVM_Task(ManagedObjectReference _this) {
            return base.Channel.ResetVM_Task(_this);
        }
        
        public System.IAsyncResult BeginResetVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetVM_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndResetVM_Task(System.IAsyncResult result) {
            return base.Channel.EndResetVM_Task(result);
        }
        
        /// <summary>
        /// Unlike the _Task power operations above, this method, RebootGuest and StandbyGuest
        /// return void. No reference comes back, so returning without an exception is the only
        /// outcome the caller sees.
        /// </summary>
        public void ShutdownGuest(ManagedObjectReference _this) {
            base.Channel.ShutdownGuest(_this);
        }
        
        public System.IAsyncResult BeginShutdownGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginShutdownGuest(_this, callback, asyncState);
        }
        
        public void EndShutdownGuest(System.IAsyncResult result) {
            base.Channel.EndShutdownGuest(result);
        }
        
        /// <summary>
        /// Has the same void, target-only shape as ShutdownGuest. It differs only in the channel
        /// operation it invokes.
        /// </summary>
        public void RebootGuest(ManagedObjectReference _this) {
            base.Channel.RebootGuest(_this);
        }
        
        public System.IAsyncResult BeginRebootGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRebootGuest(_this, callback, asyncState);
        }
        
        public void EndRebootGuest(System.IAsyncResult result) {
            base.Channel.EndRebootGuest(result);
        }
        
        /// <summary>
        /// The third of the void guest operations. The asynchronous pair below follows the same
        /// Begin/End layout as the two above.
        /// </summary>
        public void StandbyGuest(ManagedObjectReference _this) {
            base.Channel.StandbyGuest(_this);
        }
        
        public System.IAsyncResult BeginStandbyGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStandbyGuest(_this, callback, asyncState);
        }
        
        public void EndStandbyGuest(System.IAsyncResult result) {
            base.Channel.EndStandbyGuest(result);
        }
        
        /// <summary>
        /// questionId and answerChoice are plain strings, and no lookup or matching happens
        /// locally. An unknown id can only surface as a failure raised by the channel.
        /// </summary>
        public void AnswerVM(ManagedObjectReference _this, string questionId, string answerChoice) {
            base.Channel.AnswerVM(_this, questionId, answerChoice);
        }
        
        public System.IAsyncResult BeginAnswerVM(ManagedObjectReference _this, string questionId, string answerChoice, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAnswerVM(_this, questionId, answerChoice, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing, but on the asynchronous path it is the only place an AnswerVM failure
        /// reaches the caller.
        /// </summary>
        public void EndAnswerVM(System.IAsyncResult result) {
            base.Channel.EndAnswerVM(result);
        }
        
        /// <summary>
        /// Returns a reference from the channel. CheckCustomizationSpec below takes the same
        /// CustomizationSpec type but returns nothing.
        /// </summary>
        public ManagedObjectReference CustomizeVM_Task(ManagedObjectReference _this, CustomizationSpec spec) {
            return base.Channel.CustomizeVM_Task(_this, spec);
        }
        
        public System.IAsyncResult BeginCustomizeVM_Task(ManagedObjectReference _this, CustomizationSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCustomizeVM_Task(_this, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndCustomizeVM_Task(System.IAsyncResult result) {
            return base.Channel.EndCustomizeVM_Task(result);
        }
        
        /// <summary>
        /// Returns void, so a spec the service does not accept shows up to the caller only as an
        /// exception from the channel.
        /// </summary>
        public void CheckCustomizationSpec(ManagedObjectReference _this, CustomizationSpec spec) {
            base.Channel.CheckCustomizationSpec(_this, spec);
        }
        
        public System.IAsyncResult BeginCheckCustomizationSpec(ManagedObjectReference _this, CustomizationSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckCustomizationSpec(_this, spec, callback, asyncState);
        }
        
        public void EndCheckCustomizationSpec(System.IAsyncResult result) {
            base.Channel.EndCheckCustomizationSpec(result);
        }
        
        /// <summary>
        /// priority and state are enum values forwarded as is. pool and host may each be null,
        /// since nothing here requires either.
        /// </summary>
        public ManagedObjectReference MigrateVM_Task(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state) {
            return base.Channel.MigrateVM_Task(_this, pool, host, priority, state);
        }
        
        public System.IAsyncResult BeginMigrateVM_Task(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMigrateVM_Task(_this, pool, host, priority, state, callback, asyncState);
        }
        
        public ManagedObjectReference EndMigrateVM_Task(System.IAsyncResult result) {
            return base.Channel.EndMigrateVM_Task(result);
        }
        
        /// <summary>
        /// Takes a relocate spec plus the same VirtualMachineMovePriority enum that MigrateVM_Task
        /// uses. Neither value is checked locally.
        /// </summary>
        public ManagedObjectReference RelocateVM_Task(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, VirtualMachineMovePriority priority) {
            return base.Channel.RelocateVM_Task(_this, spec, priority);
        }
        
        public System.IAsyncResult BeginRelocateVM_Task(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, VirtualMachineMovePriority priority, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRelocateVM_Task(_this, spec, priority, callback, asyncState);
        }
        
        public ManagedObjectReference EndRelocateVM_Task(System.IAsyncResult result) {
            return base.Channel.EndRelocateVM_Task(result);
        }
        
        /// <summary>
        /// folder, name and spec are forwarded in this order. name is not checked for emptiness or
        /// duplicates in this class.
        /// </summary>
        public ManagedObjectReference CloneVM_Task(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec) {
            return base.Channel.CloneVM_Task(_this, folder, name, spec);
        }
        
        public System.IAsyncResult BeginCloneVM_Task(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloneVM_Task(_this, folder, name, spec, callback, asyncState);
        }
        
        /// <summary>
        /// An exception thrown here may come from the exchange started by BeginCloneVM_Task. The
        /// IAsyncResult pattern defers such failures until End is called.
        /// </summary>
        public ManagedObjectReference EndCloneVM_Task(System.IAsyncResult result) {
            return base.Channel.EndCloneVM_Task(result);
        }
        
        /// <summary>
        /// Takes only a spec object, with no separate folder or name parameters, unlike
        /// CloneVM_Task.
        /// </summary>
        public ManagedObjectReference InstantClone_Task(ManagedObjectReference _this, VirtualMachineInstantCloneSpec spec) {
            return base.Channel.InstantClone_Task(_this, spec);
        }
        
        public System.IAsyncResult BeginInstantClone_Task(ManagedObjectReference _this, VirtualMachineInstantCloneSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInstantClone_Task(_this, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndInstantClone_Task(System.IAsyncResult result) {
            return base.Channel.EndInstantClone_Task(result);
        }
        
        /// <summary>
        /// Has no _Task suffix yet still returns a ManagedObjectReference. In this class the suffix
        /// has no effect on behaviour; only the declared return type matters.
        /// </summary>
        public ManagedObjectReference ExportVm(ManagedObjectReference _this) {
            return base.Channel.ExportVm(_this);
        }
        
        public System.IAsyncResult BeginExportVm(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportVm(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndExportVm(System.IAsyncResult result) {
            return base.Channel.EndExportVm(result);
        }
        
        /// <summary>
        /// Void and target-only. MarkAsVirtualMachine below is the counterpart and adds pool and
        /// host references.
        /// </summary>
        public void MarkAsTemplate(ManagedObjectReference _this) {
            base.Channel.MarkAsTemplate(_this);
        }
        
        public System.IAsyncResult BeginMarkAsTemplate(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkAsTemplate(_this, callback, asyncState);
        }
        
        public void EndMarkAsTemplate(System.IAsyncResult result) {
            base.Channel.EndMarkAsTemplate(result);
        }
        
        /// <summary>
        /// pool and host are forwarded without checks. Both are passed in the same order to the
        /// Begin form below.
        /// </summary>
        public void MarkAsVirtualMachine(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host) {
            base.Channel.MarkAsVirtualMachine(_this, pool, host);
        }
        
        public System.IAsyncResult BeginMarkAsVirtualMachine(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkAsVirtualMachine(_this, pool, host, callback, asyncState);
        }
        
        public void EndMarkAsVirtualMachine(System.IAsyncResult result) {
            base.Channel.EndMarkAsVirtualMachine(result);
        }
        
        /// <summary>
        /// Returns void and does not touch the caller's reference, so the caller still holds that
        /// object after the call.
        /// </summary>
        public void UnregisterVM(ManagedObjectReference _this) {
            base.Channel.UnregisterVM(_this);
        }
        
        public System.IAsyncResult BeginUnregisterVM(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnregisterVM(_this, callback, asyncState);
        }
        
        public void EndUnregisterVM(System.IAsyncResult result) {
            base.Channel.EndUnregisterVM(result);
        }
        
        public void ResetGuestInformation(ManagedObjectReference _this) {
            base.Channel.ResetGuestInformation(_this);
        }
        
        public System.IAsyncResult BeginResetGuestInformation(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetGuestInformation(_this, callback, asyncState);
        }
        
        public void EndResetGuestInformation(System.IAsyncResult result) {
            base.Channel.EndResetGuestInformation(result);
        }
        
        /// <summary>
        /// MountToolsInstaller and UnmountToolsInstaller have identical signatures. This class does
        /// not track which one was called last, so the caller is responsible for the order of
        /// calls.
        /// </summary>
        public void MountToolsInstaller(ManagedObjectReference _this) {
            base.Channel.MountToolsInstaller(_this);
        }
        
        public System.IAsyncResult BeginMountToolsInstaller(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMountToolsInstaller(_this, callback, asyncState);
        }
        
        public void EndMountToolsInstaller(System.IAsyncResult result) {
            base.Channel.EndMountToolsInstaller(result);
        }
        
        public void UnmountToolsInstaller(ManagedObjectReference _this) {
            base.Channel.UnmountToolsInstaller(_this);
        }
        
        public System.IAsyncResult BeginUnmountToolsInstaller(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnmountToolsInstaller(_this, callback, asyncState);
        }
        
        public void EndUnmountToolsInstaller(System.IAsyncResult result) {
            base.Channel.EndUnmountToolsInstaller(result);
        }
        
        /// <summary>
        /// installerOptions is passed through unread, so null and empty strings are not told apart
        /// here.
        /// </summary>
        public ManagedObjectReference UpgradeTools_Task(ManagedObjectReference _this, string installerOptions) {
            return base.Channel.UpgradeTools_Task(_this, installerOptions);
        }
        
        public System.IAsyncResult BeginUpgradeTools_Task(ManagedObjectReference _this, string installerOptions, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpgradeTools_Task(_this, installerOptions, callback, asyncState);
        }
        
        public ManagedObjectReference EndUpgradeTools_Task(System.IAsyncResult result) {
            return base.Channel.EndUpgradeTools_Task(result);
        }
        
        /// <summary>
        /// Returns a VirtualMachineMksTicket object rather than a reference. The object comes
        /// straight from the channel's deserialized response.
        /// </summary>
        public VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference _this) {
            return base.Channel.AcquireMksTicket(_this);
        }
        
        public System.IAsyncResult BeginAcquireMksTicket(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcquireMksTicket(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ticket object from the completed exchange, or rethrows that exchange's
        /// failure.
        /// </summary>
        public VirtualMachineMksTicket EndAcquireMksTicket(System.IAsyncResult result) {
            return base.Channel.EndAcquireMksTicket(result);
        }

        /// <summary>
        /// Explicit VimPortType implementation that takes the whole request message. The
        /// EditorBrowsable Advanced attribute hides it from editor completion lists and points
        /// callers to the unwrapped overload below. It can be reached only through a reference
        /// typed as VimPortType.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryConnectionsResponse VimPortType.QueryConnections(QueryConnectionsRequest request) {
            return base.Channel.QueryConnections(request);
        }
        
        /// <summary>
        /// Builds a QueryConnectionsRequest and calls the explicit implementation through a cast to
        /// VimPortType, because this class has no public overload that takes a request. Only
        /// returnval is returned, so if the response holds a two-element array, that same array
        /// reaches the caller. A null response object would throw NullReferenceException when
        /// returnval is read.
        /// </summary>
        public VirtualMachineConnection[] QueryConnections(ManagedObjectReference _this) {
            QueryConnectionsRequest inValue = new QueryConnectionsRequest();
            inValue._this = _this;
            QueryConnectionsResponse retVal = ((VimPortType)(this)).QueryConnections(inValue);
            return retVal.returnval;
        }
        
        /// <summary>
        /// The same hidden explicit pattern for starting the exchange. callback and asyncState pass
        /// straight through to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryConnections(QueryConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryConnections(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request object before the exchange starts, the same way the blocking overload
        /// does.
        /// </summary>
        public System.IAsyncResult BeginQueryConnections(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryConnectionsRequest inValue = new QueryConnectionsRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryConnections(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response message. The public EndQueryConnections below unwraps it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryConnectionsResponse VimPortType.EndQueryConnections(System.IAsyncResult result) {
            return base.Channel.EndQueryConnections(result);
        }
        
        /// <summary>
        /// Accepts the IAsyncResult from either BeginQueryConnections overload, because both reach
        /// the same channel Begin call. It reduces the response to its returnval array.
        /// </summary>
        public VirtualMachineConnection[] EndQueryConnections(System.IAsyncResult result) {
            QueryConnectionsResponse retVal = ((VimPortType)(this)).EndQueryConnections(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DropConnectionsResponse VimPortType.DropConnections(DropConnectionsRequest request) {
            return base.Channel.DropConnections(request);
        }
        
        /// <summary>
        /// Packs both arguments into one DropConnectionsRequest and returns the bool from
        /// returnval. Assigning listOfConnections stores the caller's array reference without
        /// copying it. An empty or null array is forwarded unchanged.
        /// </summary>
        public bool DropConnections(ManagedObjectReference _this, VirtualMachineConnection[] listOfConnections) {
            DropConnectionsRequest inValue = new DropConnectionsRequest();
            inValue._this = _this;
            inValue.listOfConnections = listOfConnections;
            DropConnectionsResponse retVal = ((VimPortType)(this)).DropConnections(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginDropConnections(DropConnectionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDropConnections(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the request exactly as the blocking overload does. Each overload builds its own
        /// request, so any field added to one must also be added to the other.
        /// </summary>
        public System.IAsyncResult BeginDropConnections(ManagedObjectReference _this, VirtualMachineConnection[] listOfConnections, System.AsyncCallback callback, object asyncState) {
            DropConnectionsRequest inValue = new DropConnectionsRequest();
            inValue._this = _this;
            inValue.listOfConnections = listOfConnections;
            return ((VimPortType)(this)).BeginDropConnections(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DropConnectionsResponse VimPortType.EndDropConnections(System.IAsyncResult result) {
            return base.Channel.EndDropConnections(result);
        }
        
        /// <summary>
        /// Unwraps the bool from the response. The raw DropConnectionsResponse is available only
        /// through the explicit VimPortType member above.
        /// </summary>
        public bool EndDropConnections(System.IAsyncResult result) {
            DropConnectionsResponse retVal = ((VimPortType)(this)).EndDropConnections(result);
            return retVal.returnval;
        }

        /// <summary>
        /// ticketType is a free string. This method cannot tell valid values from invalid ones and
        /// forwards whatever it receives.
        /// </summary>
        public VirtualMachineTicket AcquireTicket(ManagedObjectReference _this, string ticketType) {
            return base.Channel.AcquireTicket(_this, ticketType);
        }
        
        public System.IAsyncResult BeginAcquireTicket(ManagedObjectReference _this, string ticketType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAcquireTicket(_this, ticketType, callback, asyncState);
        }
        
        public VirtualMachineTicket EndAcquireTicket(System.IAsyncResult result) {
            return base.Channel.EndAcquireTicket(result);
        }
        
        /// <summary>
        /// width and height are sent without range checks, so zero, negative or very large values
        /// reach the channel as given.
        /// </summary>
        public void SetScreenResolution(ManagedObjectReference _this, int width, int height) {
            base.Channel.SetScreenResolution(_this, width, height);
        }
        
        public System.IAsyncResult BeginSetScreenResolution(ManagedObjectReference _this, int width, int height, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetScreenResolution(_this, width, height, callback, asyncState);
        }
        
        public void EndSetScreenResolution(System.IAsyncResult result) {
            base.Channel.EndSetScreenResolution(result);
        }
        
        /// <summary>
        /// Void and target-only, like the guest operations above. Success is seen only as the
        /// absence of an exception.
        /// </summary>
        public void DefragmentAllDisks(ManagedObjectReference _this) {
            base.Channel.DefragmentAllDisks(_this);
        }
        
        public System.IAsyncResult BeginDefragmentAllDisks(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDefragmentAllDisks(_this, callback, asyncState);
        }
        
        public void EndDefragmentAllDisks(System.IAsyncResult result) {
            base.Channel.EndDefragmentAllDisks(result);
        }
        
        /// <summary>
        /// Sends the target and host references. The Ex form below adds a FaultToleranceConfigSpec
        /// and otherwise sends the same two references.
        /// </summary>
        public ManagedObjectReference CreateSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            return base.Channel.CreateSecondaryVM_Task(_this, host);
        }
        
        public System.IAsyncResult BeginCreateSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSecondaryVM_Task(_this, host, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateSecondaryVM_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateSecondaryVM_Task(result);
        }
        
        /// <summary>
        /// spec is forwarded as is, so a null spec is not replaced here by the shape of the non-Ex
        /// call.
        /// </summary>
        public ManagedObjectReference CreateSecondaryVMEx_Task(ManagedObjectReference _this, ManagedObjectReference host, FaultToleranceConfigSpec spec) {
            return base.Channel.CreateSecondaryVMEx_Task(_this, host, spec);
        }
        
        public System.IAsyncResult BeginCreateSecondaryVMEx_Task(ManagedObjectReference _this, ManagedObjectReference host, FaultToleranceConfigSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSecondaryVMEx_Task(_this, host, spec, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateSecondaryVMEx_Task(System.IAsyncResult result) {
            return base.Channel.EndCreateSecondaryVMEx_Task(result);
        }
        
        public ManagedObjectReference TurnOffFaultToleranceForVM_Task(ManagedObjectReference _this) {
            return base.Channel.TurnOffFaultToleranceForVM_Task(_this);
        }
        
        public System.IAsyncResult BeginTurnOffFaultToleranceForVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTurnOffFaultToleranceForVM_Task(_this, callback, asyncState);
        }
        
        public ManagedObjectReference EndTurnOffFaultToleranceForVM_Task(System.IAsyncResult result) {
            return base.Channel.EndTurnOffFaultToleranceForVM_Task(result);
        }
        
        /// <summary>
        /// MakePrimaryVM_Task, TerminateFaultTolerantVM_Task and DisableSecondaryVM_Task all take
        /// the target plus a vm reference. EnableSecondaryVM_Task further down also adds host.
        /// </summary>
        public ManagedObjectReference MakePrimaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.MakePrimaryVM_Task(_this, vm);
        }
        
        public System.IAsyncResult BeginMakePrimaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMakePrimaryVM_Task(_this, vm, callback, asyncState);
        }
        
        public ManagedObjectReference EndMakePrimaryVM_Task(System.IAsyncResult result) {
            return base.Channel.EndMakePrimaryVM_Task(result);
        }
        
        public ManagedObjectReference TerminateFaultTolerantVM_Task(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.TerminateFaultTolerantVM_Task(_this, vm);
        }
        
        public System.IAsyncResult BeginTerminateFaultTolerantVM_Task(ManagedObjectReference _this, ManagedObjectReference vm, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTerminateFaultTolerantVM_Task(_this, vm, callback, asyncState);
        }
        
        public ManagedObjectReference EndTerminateFaultTolerantVM_Task(System.IAsyncResult result) {
            return base.Channel.EndTerminateFaultTolerantVM_Task(result);
        }
        
        public ManagedObjectReference DisableSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm) {
            return base.Channel.DisableSecondaryVM_Task(_this, vm);
        }
        
        public System.IAsyncResult BeginDisableSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisableSecondaryVM_Task(_this, vm, callback, asyncState);
        }
        
        public ManagedObjectReference EndDisableSecondaryVM_Task(System.IAsyncResult result) {
            return base.Channel.EndDisableSecondaryVM_Task(result);
        }
        
        /// <summary>
        /// The only operation in this group that takes three references. They are forwarded in the
        /// order target, vm, host.
        /// </summary>
        public ManagedObjectReference EnableSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host) {
            return base.Channel.EnableSecondaryVM_Task(_this, vm, host);
        }
        
        public System.IAsyncResult BeginEnableSecondaryVM_Task(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEnableSecondaryVM_Task(_this, vm, host, callback, asyncState);
        }
        
        public ManagedObjectReference EndEnableSecondaryVM_Task(System.IAsyncResult result) {
            return base.Channel.EndEnableSecondaryVM_Task(result);
        }

        /// <summary>
        /// Hidden request-message form, built and reached the same way as QueryConnections and
        /// DropConnections.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDisplayTopologyResponse VimPortType.SetDisplayTopology(SetDisplayTopologyRequest request) {
            return base.Channel.SetDisplayTopology(request);
        }
        
        /// <summary>
        /// The operation returns no value, so the response from the explicit call is discarded. The
        /// call still waits for that response and rethrows any failure. displays is stored by
        /// reference rather than copied.
        /// </summary>
        public void SetDisplayTopology(ManagedObjectReference _this, VirtualMachineDisplayTopology[] displays) {
            SetDisplayTopologyRequest inValue = new SetDisplayTopologyRequest();
            inValue._this = _this;
            inValue.displays = displays;
            ((VimPortType)(this)).SetDisplayTopology(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginSetDisplayTopology(SetDisplayTopologyRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetDisplayTopology(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the same request as the blocking overload, then starts the exchange through the
        /// explicit Begin member.
        /// </summary>
        public System.IAsyncResult BeginSetDisplayTopology(ManagedObjectReference _this, VirtualMachineDisplayTopology[] displays, System.AsyncCallback callback, object asyncState) {
            SetDisplayTopologyRequest inValue = new SetDisplayTopologyRequest();
            inValue._this = _this;
            inValue.displays = displays;
            return ((VimPortType)(this)).BeginSetDisplayTopology(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDisplayTopologyResponse VimPortType.EndSetDisplayTopology(System.IAsyncResult result) {
            return base.Channel.EndSetDisplayTopology(result);
        }
        
        /// <summary>
        /// Discards the SetDisplayTopologyResponse. It must still be called with the Begin result
        /// so the exchange completes and any failure is raised.
        /// </summary>
        public void EndSetDisplayTopology(System.IAsyncResult result) {
            ((VimPortType)(this)).EndSetDisplayTopology(result);
        }

        /// <summary>
        /// name and description are free strings forwarded unchecked. StopRecording_Task below
        /// takes only the target.
        /// </summary>
        public ManagedObjectReference StartRecording_Task(ManagedObjectReference _this, string name, string description) {
            return base.Channel.StartRecording_Task(_this, name, description);
        }
        
        public System.IAsyncResult BeginStartRecording_Task(ManagedObjectReference _this, string name, string description, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartRecording_Task(_this, name, description, callback, asyncState);
        }
        
        public ManagedObjectReference EndStartRecording_Task(System.IAsyncResult result) {
            return base.Channel.EndStartRecording_Task(result);
        }
        
        public ManagedObjectReference StopRecording_Task(ManagedObjectReference _this) {
            return base.Channel.StopRecording_Task(_this);
        }
        
        public System.IAsyncResult BeginStopRecording_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopRecording_Task(_this, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference from the exchange started by BeginStopRecording_Task.
        /// </summary>
        public ManagedObjectReference EndStopRecording_Task(System.IAsyncResult result) {
            return base.Channel.EndStopRecording_Task(result);
        }
        
        /// <summary>
        /// replaySnapshot is sent as the second reference, after the target, with no check that it
        /// is non-null.
        /// </summary>
        public ManagedObjectReference StartReplaying_Task(ManagedObjectReference _this, ManagedObjectReference replaySnapshot) {
            return base.Channel.StartReplaying_Task(_this, replaySnapshot);
        }
        
        /// <summary>
        /// Starts the replay exchange without blocking. The IAsyncResult it returns is the handle
        /// for completing that exchange, and asyncState is carried on it untouched.
        /// </summary>
        public System.IAsyncResult BeginStartReplaying_Task(ManagedObjectReference _this, ManagedObjectReference replaySnapshot, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartReplaying_Task(_this, replaySnapshot, callback, asyncState);
        }
    }
}

/*
 * Forwards host storage, VMFS and iSCSI operations from callers to a WCF channel, as one part of
 * the VimPortTypeClient partial class, which derives from ClientBase<VimPortType> and implements
 * VimPortType. Each operation comes in three forms: a blocking call, a Begin method that starts it
 * and returns an IAsyncResult, and an End method that takes that IAsyncResult and yields the
 * outcome. Most forms pass their arguments straight to base.Channel. For operations whose contract
 * uses wrapped request and response messages, a hidden explicit interface member talks to the
 * channel. A public overload packs the arguments into a new request object, calls that member
 * through a cast to VimPortType and unwraps returnval. No fields are declared here, so the only
 * shared state is the channel held by the ClientBase base class.
 */
namespace EvteTo.Vim25Api {


    public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType {
        /// <summary>
        /// Blocks the calling thread until the channel returns the HostDiskPartitionInfo for
        /// devicePath, layout and partitionFormat. The arguments go through unchanged and nothing
        /// here checks them for null. Any exception raised by the channel reaches the caller, since
        /// nothing here catches it.
        /// </summary>
        public HostDiskPartitionInfo ComputeDiskPartitionInfo(ManagedObjectReference _this, string devicePath, HostDiskPartitionLayout layout, string partitionFormat) {
            return base.Channel.ComputeDiskPartitionInfo(_this, devicePath, layout, partitionFormat);
        }
        /// <summary>
        /// Starts the same request without blocking and returns the channel's IAsyncResult. The
        /// callback runs when the request completes, and asyncState can be read back through that
        /// result's AsyncState. Keep the returned object, because EndComputeDiskPartitionInfo needs
        /// exactly this IAsyncResult to collect the answer.
        /// </summary>
        public System.IAsyncResult BeginComputeDiskPartitionInfo(ManagedObjectReference _this, string devicePath, HostDiskPartitionLayout layout, string partitionFormat, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginComputeDiskPartitionInfo(_this, devicePath, layout, partitionFormat, callback, asyncState);
        }
        /// <summary>
        /// Takes the IAsyncResult from BeginComputeDiskPartitionInfo and yields its
        /// HostDiskPartitionInfo. Under the Begin/End pattern, this call waits if the operation has
        /// not finished yet. It is also where an error from the asynchronous request is thrown.
        /// </summary>
        public HostDiskPartitionInfo EndComputeDiskPartitionInfo(System.IAsyncResult result) {
            return base.Channel.EndComputeDiskPartitionInfo(result);
        }
        /// <summary>
        /// Works like ComputeDiskPartitionInfo, but takes an existing HostScsiDiskPartition and a
        /// HostDiskPartitionBlockRange instead of a device path and a layout. The result type is
        /// the same HostDiskPartitionInfo, returned directly from the channel.
        /// </summary>
        public HostDiskPartitionInfo ComputeDiskPartitionInfoForResize(ManagedObjectReference _this, HostScsiDiskPartition partition, HostDiskPartitionBlockRange blockRange, string partitionFormat) {
            return base.Channel.ComputeDiskPartitionInfoForResize(_this, partition, blockRange, partitionFormat);
        }
        /// <summary>
        /// Pair this only with EndComputeDiskPartitionInfoForResize. Each End method on the channel
        /// expects the IAsyncResult produced by its own Begin, so handing it to another End method
        /// is not valid.
        /// </summary>
        public System.IAsyncResult BeginComputeDiskPartitionInfoForResize(ManagedObjectReference _this, HostScsiDiskPartition partition, HostDiskPartitionBlockRange blockRange, string partitionFormat, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginComputeDiskPartitionInfoForResize(_this, partition, blockRange, partitionFormat, callback, asyncState);
        }
        public HostDiskPartitionInfo EndComputeDiskPartitionInfoForResize(System.IAsyncResult result) {
            return base.Channel.EndComputeDiskPartitionInfoForResize(result);
        }
        /// <summary>
        /// Returns nothing, so success is signalled only by the call coming back without an
        /// exception. The spec object is handed to the channel as the caller's own instance.
        /// </summary>
        public void UpdateDiskPartitions(ManagedObjectReference _this, string devicePath, HostDiskPartitionSpec spec) {
            base.Channel.UpdateDiskPartitions(_this, devicePath, spec);
        }
        public System.IAsyncResult BeginUpdateDiskPartitions(ManagedObjectReference _this, string devicePath, HostDiskPartitionSpec spec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDiskPartitions(_this, devicePath, spec, callback, asyncState);
        }
        /// <summary>
        /// Completes BeginUpdateDiskPartitions. Even with no result value, this call is where an
        /// error from the asynchronous request is raised, so it still has to be made once for each
        /// Begin.
        /// </summary>
        public void EndUpdateDiskPartitions(System.IAsyncResult result) {
            base.Channel.EndUpdateDiskPartitions(result);
        }
        /// <summary>
        /// Sends createSpec and returns the HostVmfsVolume that the channel hands back. Unlike the
        /// wrapped operations further down, the value arrives directly, with no response object to
        /// unpack.
        /// </summary>
        public HostVmfsVolume FormatVmfs(ManagedObjectReference _this, HostVmfsSpec createSpec) {
            return base.Channel.FormatVmfs(_this, createSpec);
        }
        public System.IAsyncResult BeginFormatVmfs(ManagedObjectReference _this, HostVmfsSpec createSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFormatVmfs(_this, createSpec, callback, asyncState);
        }
        public HostVmfsVolume EndFormatVmfs(System.IAsyncResult result) {
            return base.Channel.EndFormatVmfs(result);
        }
        /// <summary>
        /// Takes a single vmfsUuid string, whereas MountVmfsVolumeEx_Task further down takes an
        /// array of them and returns a ManagedObjectReference instead of nothing.
        /// </summary>
        public void MountVmfsVolume(ManagedObjectReference _this, string vmfsUuid) {
            base.Channel.MountVmfsVolume(_this, vmfsUuid);
        }
        public System.IAsyncResult BeginMountVmfsVolume(ManagedObjectReference _this, string vmfsUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMountVmfsVolume(_this, vmfsUuid, callback, asyncState);
        }
        public void EndMountVmfsVolume(System.IAsyncResult result) {
            base.Channel.EndMountVmfsVolume(result);
        }
        /// <summary>
        /// Single-string counterpart of UnmountVmfsVolumeEx_Task. Like MountVmfsVolume, it forwards
        /// straight to the channel and returns nothing.
        /// </summary>
        public void UnmountVmfsVolume(ManagedObjectReference _this, string vmfsUuid) {
            base.Channel.UnmountVmfsVolume(_this, vmfsUuid);
        }
        public System.IAsyncResult BeginUnmountVmfsVolume(ManagedObjectReference _this, string vmfsUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnmountVmfsVolume(_this, vmfsUuid, callback, asyncState);
        }
        public void EndUnmountVmfsVolume(System.IAsyncResult result) {
            base.Channel.EndUnmountVmfsVolume(result);
        }
        /// <summary>
        /// Explicit implementation of the interface member that takes the wrapped request. It can
        /// only be reached through a VimPortType reference, and the EditorBrowsable Advanced
        /// attribute keeps it out of default IntelliSense lists. Callers normally use the public
        /// overload below, which builds the request for them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmountVmfsVolumeEx_TaskResponse VimPortType.UnmountVmfsVolumeEx_Task(UnmountVmfsVolumeEx_TaskRequest request) {
            return base.Channel.UnmountVmfsVolumeEx_Task(request);
        }

        /// <summary>
        /// Builds a fresh UnmountVmfsVolumeEx_TaskRequest on each call, so no request state is
        /// shared between calls. The vmfsUuid field receives the caller's array itself, not a copy,
        /// because arrays are reference types.
        /// </summary>
        public ManagedObjectReference UnmountVmfsVolumeEx_Task(ManagedObjectReference _this, string[] vmfsUuid) {
            UnmountVmfsVolumeEx_TaskRequest inValue = new UnmountVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            // The cast to VimPortType is required because the request-taking member is an explicit
            // interface implementation and cannot be called by name on the class. Without the
            // cast, no overload on this class takes a single request argument, and the code would
            // not compile.
            UnmountVmfsVolumeEx_TaskResponse retVal = ((VimPortType)(this)).UnmountVmfsVolumeEx_Task(inValue);
            // Only returnval is handed back to the caller. Any other member of the response object
            // is not passed on.
            return retVal.returnval;
        }

        /// <summary>
        /// Explicit asynchronous start for the wrapped request. Like its synchronous twin, it is
        /// reachable only through the interface and forwards the request object to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUnmountVmfsVolumeEx_Task(UnmountVmfsVolumeEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnmountVmfsVolumeEx_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the request the same way as the synchronous overload, then starts it through the
        /// interface cast. The callback and asyncState pass through untouched, so the returned
        /// IAsyncResult is the channel's own.
        /// </summary>
        public System.IAsyncResult BeginUnmountVmfsVolumeEx_Task(ManagedObjectReference _this, string[] vmfsUuid, System.AsyncCallback callback, object asyncState) {
            UnmountVmfsVolumeEx_TaskRequest inValue = new UnmountVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            return ((VimPortType)(this)).BeginUnmountVmfsVolumeEx_Task(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the whole response object. The public EndUnmountVmfsVolumeEx_Task below calls
        /// this member and extracts returnval from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmountVmfsVolumeEx_TaskResponse VimPortType.EndUnmountVmfsVolumeEx_Task(System.IAsyncResult result) {
            return base.Channel.EndUnmountVmfsVolumeEx_Task(result);
        }

        /// <summary>
        /// Accepts the IAsyncResult from either BeginUnmountVmfsVolumeEx_Task overload, since the
        /// public one returns exactly what the explicit one returned. It yields only the
        /// ManagedObjectReference held in returnval.
        /// </summary>
        public ManagedObjectReference EndUnmountVmfsVolumeEx_Task(System.IAsyncResult result) {
            UnmountVmfsVolumeEx_TaskResponse retVal = ((VimPortType)(this)).EndUnmountVmfsVolumeEx_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Uses the same wrapping scheme as the UnmountVmfsVolumeEx_Task group: the hidden member
        /// talks to the channel, and the public overloads below pack the arguments and unpack the
        /// response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MountVmfsVolumeEx_TaskResponse VimPortType.MountVmfsVolumeEx_Task(MountVmfsVolumeEx_TaskRequest request) {
            return base.Channel.MountVmfsVolumeEx_Task(request);
        }

        /// <summary>
        /// Packs _this and the vmfsUuid array into a new MountVmfsVolumeEx_TaskRequest and returns
        /// the response's returnval. An empty or null array is passed along unchecked, so how it is
        /// treated rests with the channel and the remote side.
        /// </summary>
        public ManagedObjectReference MountVmfsVolumeEx_Task(ManagedObjectReference _this, string[] vmfsUuid) {
            MountVmfsVolumeEx_TaskRequest inValue = new MountVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            MountVmfsVolumeEx_TaskResponse retVal = ((VimPortType)(this)).MountVmfsVolumeEx_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginMountVmfsVolumeEx_Task(MountVmfsVolumeEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMountVmfsVolumeEx_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same two-field request as the synchronous overload, then starts it through
        /// the interface cast so that the explicit member reaches the channel.
        /// </summary>
        public System.IAsyncResult BeginMountVmfsVolumeEx_Task(ManagedObjectReference _this, string[] vmfsUuid, System.AsyncCallback callback, object asyncState) {
            MountVmfsVolumeEx_TaskRequest inValue = new MountVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            return ((VimPortType)(this)).BeginMountVmfsVolumeEx_Task(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MountVmfsVolumeEx_TaskResponse VimPortType.EndMountVmfsVolumeEx_Task(System.IAsyncResult result) {
            return base.Channel.EndMountVmfsVolumeEx_Task(result);
        }

        /// <summary>
        /// Pass this the IAsyncResult from BeginMountVmfsVolumeEx_Task. It returns the same
        /// returnval that the blocking overload would have produced.
        /// </summary>
        public ManagedObjectReference EndMountVmfsVolumeEx_Task(System.IAsyncResult result) {
            MountVmfsVolumeEx_TaskResponse retVal = ((VimPortType)(this)).EndMountVmfsVolumeEx_Task(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Mirrors the mount and unmount groups above; only the request and response types and the
        /// channel method differ.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmapVmfsVolumeEx_TaskResponse VimPortType.UnmapVmfsVolumeEx_Task(UnmapVmfsVolumeEx_TaskRequest request) {
            return base.Channel.UnmapVmfsVolumeEx_Task(request);
        }

        /// <summary>
        /// Packs _this and the caller's vmfsUuid array into a new UnmapVmfsVolumeEx_TaskRequest,
        /// sends it through the interface cast and returns returnval.
        /// </summary>
        public ManagedObjectReference UnmapVmfsVolumeEx_Task(ManagedObjectReference _this, string[] vmfsUuid) {
            UnmapVmfsVolumeEx_TaskRequest inValue = new UnmapVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            UnmapVmfsVolumeEx_TaskResponse retVal = ((VimPortType)(this)).UnmapVmfsVolumeEx_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUnmapVmfsVolumeEx_Task(UnmapVmfsVolumeEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnmapVmfsVolumeEx_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the request before starting it, so changing the array afterwards also changes the
        /// object the request refers to.
        /// </summary>
        public System.IAsyncResult BeginUnmapVmfsVolumeEx_Task(ManagedObjectReference _this, string[] vmfsUuid, System.AsyncCallback callback, object asyncState) {
            UnmapVmfsVolumeEx_TaskRequest inValue = new UnmapVmfsVolumeEx_TaskRequest();
            inValue._this = _this;
            inValue.vmfsUuid = vmfsUuid;
            return ((VimPortType)(this)).BeginUnmapVmfsVolumeEx_Task(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnmapVmfsVolumeEx_TaskResponse VimPortType.EndUnmapVmfsVolumeEx_Task(System.IAsyncResult result) {
            return base.Channel.EndUnmapVmfsVolumeEx_Task(result);
        }

        /// <summary>
        /// Completes BeginUnmapVmfsVolumeEx_Task and unwraps returnval. It is where an error from
        /// the asynchronous request is raised.
        /// </summary>
        public ManagedObjectReference EndUnmapVmfsVolumeEx_Task(System.IAsyncResult result) {
            UnmapVmfsVolumeEx_TaskResponse retVal = ((VimPortType)(this)).EndUnmapVmfsVolumeEx_Task(result);
            return retVal.returnval;
        }
        /// <summary>
        /// Direct pass-through with a single vmfsUuid string and no return value; no request
        /// wrapping takes place.
        /// </summary>
        public void DeleteVmfsVolumeState(ManagedObjectReference _this, string vmfsUuid) {
            base.Channel.DeleteVmfsVolumeState(_this, vmfsUuid);
        }
        public System.IAsyncResult BeginDeleteVmfsVolumeState(ManagedObjectReference _this, string vmfsUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteVmfsVolumeState(_this, vmfsUuid, callback, asyncState);
        }
        public void EndDeleteVmfsVolumeState(System.IAsyncResult result) {
            base.Channel.EndDeleteVmfsVolumeState(result);
        }
        /// <summary>
        /// Takes only the target reference. With a void result, the call returning normally is the
        /// only sign of success.
        /// </summary>
        public void RescanVmfs(ManagedObjectReference _this) {
            base.Channel.RescanVmfs(_this);
        }
        public System.IAsyncResult BeginRescanVmfs(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRescanVmfs(_this, callback, asyncState);
        }
        public void EndRescanVmfs(System.IAsyncResult result) {
            base.Channel.EndRescanVmfs(result);
        }
        /// <summary>
        /// AttachVmfsExtent and ExpandVmfsExtent below have the same parameter list (vmfsPath and a
        /// HostScsiDiskPartition), so calling one in place of the other would still compile. Only
        /// the channel method that is invoked differs.
        /// </summary>
        public void AttachVmfsExtent(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent) {
            base.Channel.AttachVmfsExtent(_this, vmfsPath, extent);
        }
        public System.IAsyncResult BeginAttachVmfsExtent(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttachVmfsExtent(_this, vmfsPath, extent, callback, asyncState);
        }
        public void EndAttachVmfsExtent(System.IAsyncResult result) {
            base.Channel.EndAttachVmfsExtent(result);
        }
        public void ExpandVmfsExtent(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent) {
            base.Channel.ExpandVmfsExtent(_this, vmfsPath, extent);
        }
        /// <summary>
        /// Starts ExpandVmfsExtent asynchronously. The extent object is forwarded as given, and
        /// EndExpandVmfsExtent must receive the result that this call returns.
        /// </summary>
        public System.IAsyncResult BeginExpandVmfsExtent(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExpandVmfsExtent(_this, vmfsPath, extent, callback, asyncState);
        }
        public void EndExpandVmfsExtent(System.IAsyncResult result) {
            base.Channel.EndExpandVmfsExtent(result);
        }
        /// <summary>
        /// Addresses the volume by vmfsPath, not by vmfsUuid as the mount and unmount operations
        /// do. Both values are plain strings, so the compiler will not catch a swap.
        /// </summary>
        public void UpgradeVmfs(ManagedObjectReference _this, string vmfsPath) {
            base.Channel.UpgradeVmfs(_this, vmfsPath);
        }
        public System.IAsyncResult BeginUpgradeVmfs(ManagedObjectReference _this, string vmfsPath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpgradeVmfs(_this, vmfsPath, callback, asyncState);
        }
        public void EndUpgradeVmfs(System.IAsyncResult result) {
            base.Channel.EndUpgradeVmfs(result);
        }
        /// <summary>
        /// Only the target reference is sent, and nothing comes back beyond normal completion or an
        /// exception.
        /// </summary>
        public void UpgradeVmLayout(ManagedObjectReference _this) {
            base.Channel.UpgradeVmLayout(_this);
        }
        public System.IAsyncResult BeginUpgradeVmLayout(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpgradeVmLayout(_this, callback, asyncState);
        }
        public void EndUpgradeVmLayout(System.IAsyncResult result) {
            base.Channel.EndUpgradeVmLayout(result);
        }
        /// <summary>
        /// Wrapped-message group whose response carries an array. The explicit member returns the
        /// response object, and the public overload below returns its returnval array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryUnresolvedVmfsVolumeResponse VimPortType.QueryUnresolvedVmfsVolume(QueryUnresolvedVmfsVolumeRequest request) {
            return base.Channel.QueryUnresolvedVmfsVolume(request);
        }

        /// <summary>
        /// The request gets only _this. The returned array is whatever returnval holds, and nothing
        /// here replaces a null with an empty array, so code that iterates over the result must
        /// allow for both.
        /// </summary>
        public HostUnresolvedVmfsVolume[] QueryUnresolvedVmfsVolume(ManagedObjectReference _this) {
            QueryUnresolvedVmfsVolumeRequest inValue = new QueryUnresolvedVmfsVolumeRequest();
            inValue._this = _this;
            QueryUnresolvedVmfsVolumeResponse retVal = ((VimPortType)(this)).QueryUnresolvedVmfsVolume(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginQueryUnresolvedVmfsVolume(QueryUnresolvedVmfsVolumeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQueryUnresolvedVmfsVolume(request, callback, asyncState);
        }

        /// <summary>
        /// Asynchronous form whose request carries only _this. The callback and asyncState go to
        /// the channel untouched.
        /// </summary>
        public System.IAsyncResult BeginQueryUnresolvedVmfsVolume(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            QueryUnresolvedVmfsVolumeRequest inValue = new QueryUnresolvedVmfsVolumeRequest();
            inValue._this = _this;
            return ((VimPortType)(this)).BeginQueryUnresolvedVmfsVolume(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueryUnresolvedVmfsVolumeResponse VimPortType.EndQueryUnresolvedVmfsVolume(System.IAsyncResult result) {
            return base.Channel.EndQueryUnresolvedVmfsVolume(result);
        }

        /// <summary>
        /// Pair this with BeginQueryUnresolvedVmfsVolume. It returns the same returnval array that
        /// the blocking overload would return.
        /// </summary>
        public HostUnresolvedVmfsVolume[] EndQueryUnresolvedVmfsVolume(System.IAsyncResult result) {
            QueryUnresolvedVmfsVolumeResponse retVal = ((VimPortType)(this)).EndQueryUnresolvedVmfsVolume(result);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResolveMultipleUnresolvedVmfsVolumesResponse VimPortType.ResolveMultipleUnresolvedVmfsVolumes(ResolveMultipleUnresolvedVmfsVolumesRequest request) {
            return base.Channel.ResolveMultipleUnresolvedVmfsVolumes(request);
        }

        /// <summary>
        /// Stores the caller's resolutionSpec array in the request as the same instance. The result
        /// array comes from returnval as is, and nothing here checks that its length or order
        /// matches the specs that were sent.
        /// </summary>
        public HostUnresolvedVmfsResolutionResult[] ResolveMultipleUnresolvedVmfsVolumes(ManagedObjectReference _this, HostUnresolvedVmfsResolutionSpec[] resolutionSpec) {
            ResolveMultipleUnresolvedVmfsVolumesRequest inValue = new ResolveMultipleUnresolvedVmfsVolumesRequest();
            inValue._this = _this;
            inValue.resolutionSpec = resolutionSpec;
            ResolveMultipleUnresolvedVmfsVolumesResponse retVal = ((VimPortType)(this)).ResolveMultipleUnresolvedVmfsVolumes(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginResolveMultipleUnresolvedVmfsVolumes(ResolveMultipleUnresolvedVmfsVolumesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResolveMultipleUnresolvedVmfsVolumes(request, callback, asyncState);
        }

        /// <summary>
        /// Packs _this and resolutionSpec before starting the request through the interface cast.
        /// </summary>
        public System.IAsyncResult BeginResolveMultipleUnresolvedVmfsVolumes(ManagedObjectReference _this, HostUnresolvedVmfsResolutionSpec[] resolutionSpec, System.AsyncCallback callback, object asyncState) {
            ResolveMultipleUnresolvedVmfsVolumesRequest inValue = new ResolveMultipleUnresolvedVmfsVolumesRequest();
            inValue._this = _this;
            inValue.resolutionSpec = resolutionSpec;
            return ((VimPortType)(this)).BeginResolveMultipleUnresolvedVmfsVolumes(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResolveMultipleUnresolvedVmfsVolumesResponse VimPortType.EndResolveMultipleUnresolvedVmfsVolumes(System.IAsyncResult result) {
            return base.Channel.EndResolveMultipleUnresolvedVmfsVolumes(result);
        }

        /// <summary>
        /// Completes the asynchronous resolve and returns the returnval array, unchecked, exactly
        /// as the blocking overload does.
        /// </summary>
        public HostUnresolvedVmfsResolutionResult[] EndResolveMultipleUnresolvedVmfsVolumes(System.IAsyncResult result) {
            ResolveMultipleUnresolvedVmfsVolumesResponse retVal = ((VimPortType)(this)).EndResolveMultipleUnresolvedVmfsVolumes(result);
            return retVal.returnval;
        }

        /// <summary>
        /// Ex_Task variant of ResolveMultipleUnresolvedVmfsVolumes: it takes the same
        /// resolutionSpec input, but its public overloads return a single ManagedObjectReference
        /// instead of a result array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse VimPortType.ResolveMultipleUnresolvedVmfsVolumesEx_Task(ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest request) {
            return base.Channel.ResolveMultipleUnresolvedVmfsVolumesEx_Task(request);
        }

        /// <summary>
        /// Builds a new request holding _this and the caller's array, calls the hidden member
        /// through the cast and returns only returnval.
        /// </summary>
        public ManagedObjectReference ResolveMultipleUnresolvedVmfsVolumesEx_Task(ManagedObjectReference _this, HostUnresolvedVmfsResolutionSpec[] resolutionSpec) {
            ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest inValue = new ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest();
            inValue._this = _this;
            inValue.resolutionSpec = resolutionSpec;
            ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse retVal = ((VimPortType)(this)).ResolveMultipleUnresolvedVmfsVolumesEx_Task(inValue);
            return retVal.returnval;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginResolveMultipleUnresolvedVmfsVolumesEx_Task(ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResolveMultipleUnresolvedVmfsVolumesEx_Task(request, callback, asyncState);
        }

        /// <summary>
        /// Starts the Ex_Task variant asynchronously after packing the same two fields as the
        /// blocking overload.
        /// </summary>
        public System.IAsyncResult BeginResolveMultipleUnresolvedVmfsVolumesEx_Task(ManagedObjectReference _this, HostUnresolvedVmfsResolutionSpec[] resolutionSpec, System.AsyncCallback callback, object asyncState) {
            ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest inValue = new ResolveMultipleUnresolvedVmfsVolumesEx_TaskRequest();
            inValue._this = _this;
            inValue.resolutionSpec = resolutionSpec;
            return ((VimPortType)(this)).BeginResolveMultipleUnresolvedVmfsVolumesEx_Task(inValue, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse VimPortType.EndResolveMultipleUnresolvedVmfsVolumesEx_Task(System.IAsyncResult result) {
            return base.Channel.EndResolveMultipleUnresolvedVmfsVolumesEx_Task(result);
        }

        /// <summary>
        /// Takes the IAsyncResult from BeginResolveMultipleUnresolvedVmfsVolumesEx_Task and yields
        /// the ManagedObjectReference in returnval.
        /// </summary>
        public ManagedObjectReference EndResolveMultipleUnresolvedVmfsVolumesEx_Task(System.IAsyncResult result) {
            ResolveMultipleUnresolvedVmfsVolumesEx_TaskResponse retVal = ((VimPortType)(this)).EndResolveMultipleUnresolvedVmfsVolumesEx_Task(result);
            return retVal.returnval;
        }
        /// <summary>
        /// Takes one vmfsUuid and forwards it directly to the channel with no wrapping and no
        /// return value.
        /// </summary>
        public void UnmountForceMountedVmfsVolume(ManagedObjectReference _this, string vmfsUuid) {
            base.Channel.UnmountForceMountedVmfsVolume(_this, vmfsUuid);
        }
        public System.IAsyncResult BeginUnmountForceMountedVmfsVolume(ManagedObjectReference _this, string vmfsUuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnmountForceMountedVmfsVolume(_this, vmfsUuid, callback, asyncState);
        }
        public void EndUnmountForceMountedVmfsVolume(System.IAsyncResult result) {
            base.Channel.EndUnmountForceMountedVmfsVolume(result);
        }
        /// <summary>
        /// Targets the single adapter named by hbaDevice, whereas RescanAllHba below sends only the
        /// target reference.
        /// </summary>
        public void RescanHba(ManagedObjectReference _this, string hbaDevice) {
            base.Channel.RescanHba(_this, hbaDevice);
        }
        public System.IAsyncResult BeginRescanHba(ManagedObjectReference _this, string hbaDevice, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRescanHba(_this, hbaDevice, callback, asyncState);
        }
        public void EndRescanHba(System.IAsyncResult result) {
            base.Channel.EndRescanHba(result);
        }
        /// <summary>
        /// Has no adapter argument. Completion without an exception is the only result.
        /// </summary>
        public void RescanAllHba(ManagedObjectReference _this) {
            base.Channel.RescanAllHba(_this);
        }
        public System.IAsyncResult BeginRescanAllHba(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRescanAllHba(_this, callback, asyncState);
        }
        public void EndRescanAllHba(System.IAsyncResult result) {
            base.Channel.EndRescanAllHba(result);
        }
        /// <summary>
        /// Forwards the enabled flag unchanged and, like the other void pass-throughs, reports
        /// failure only by throwing.
        /// </summary>
        public void UpdateSoftwareInternetScsiEnabled(ManagedObjectReference _this, bool enabled) {
            base.Channel.UpdateSoftwareInternetScsiEnabled(_this, enabled);
        }
        public System.IAsyncResult BeginUpdateSoftwareInternetScsiEnabled(ManagedObjectReference _this, bool enabled, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSoftwareInternetScsiEnabled(_this, enabled, callback, asyncState);
        }
        public void EndUpdateSoftwareInternetScsiEnabled(System.IAsyncResult result) {
            base.Channel.EndUpdateSoftwareInternetScsiEnabled(result);
        }
        /// <summary>
        /// The iSCSI settings methods from here on take the adapter name iScsiHbaDevice plus a
        /// property object. Each property object is handed to the channel without being inspected
        /// or copied here.
        /// </summary>
        public void UpdateInternetScsiDiscoveryProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaDiscoveryProperties discoveryProperties) {
            base.Channel.UpdateInternetScsiDiscoveryProperties(_this, iScsiHbaDevice, discoveryProperties);
        }
        public System.IAsyncResult BeginUpdateInternetScsiDiscoveryProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaDiscoveryProperties discoveryProperties, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInternetScsiDiscoveryProperties(_this, iScsiHbaDevice, discoveryProperties, callback, asyncState);
        }
        public void EndUpdateInternetScsiDiscoveryProperties(System.IAsyncResult result) {
            base.Channel.EndUpdateInternetScsiDiscoveryProperties(result);
        }
        /// <summary>
        /// Sends the authentication properties together with a HostInternetScsiHbaTargetSet. The
        /// targetSet argument is forwarded as given, including null, and what it selects is decided
        /// beyond this client.
        /// </summary>
        public void UpdateInternetScsiAuthenticationProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaAuthenticationProperties authenticationProperties, HostInternetScsiHbaTargetSet targetSet) {
            base.Channel.UpdateInternetScsiAuthenticationProperties(_this, iScsiHbaDevice, authenticationProperties, targetSet);
        }
        public System.IAsyncResult BeginUpdateInternetScsiAuthenticationProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaAuthenticationProperties authenticationProperties, HostInternetScsiHbaTargetSet targetSet, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInternetScsiAuthenticationProperties(_this, iScsiHbaDevice, authenticationProperties, targetSet, callback, asyncState);
        }
        public void EndUpdateInternetScsiAuthenticationProperties(System.IAsyncResult result) {
            base.Channel.EndUpdateInternetScsiAuthenticationProperties(result);
        }
        /// <summary>
        /// The parameter order here is targetSet before digestProperties, the reverse of
        /// UpdateInternetScsiAuthenticationProperties, where the property object comes first. Both
        /// orders match the channel methods they call, so keep them as they are when editing.
        /// </summary>
        public void UpdateInternetScsiDigestProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaTargetSet targetSet, HostInternetScsiHbaDigestProperties digestProperties) {
            base.Channel.UpdateInternetScsiDigestProperties(_this, iScsiHbaDevice, targetSet, digestProperties);
        }
        public System.IAsyncResult BeginUpdateInternetScsiDigestProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaTargetSet targetSet, HostInternetScsiHbaDigestProperties digestProperties, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInternetScsiDigestProperties(_this, iScsiHbaDevice, targetSet, digestProperties, callback, asyncState);
        }
        public void EndUpdateInternetScsiDigestProperties(System.IAsyncResult result) {
            base.Channel.EndUpdateInternetScsiDigestProperties(result);
        }
        /// <summary>
        /// Unlike the neighbouring iSCSI update calls, this one uses wrapped request and response
        /// messages. It therefore follows the explicit-member and public-overload scheme even
        /// though the public result is void.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateInternetScsiAdvancedOptionsResponse VimPortType.UpdateInternetScsiAdvancedOptions(UpdateInternetScsiAdvancedOptionsRequest request) {
            return base.Channel.UpdateInternetScsiAdvancedOptions(request);
        }

        /// <summary>
        /// Packs four values into a new request, with options kept as the caller's own array, then
        /// calls the hidden member through the cast. The response it returns is discarded, matching
        /// the void signature.
        /// </summary>
        public void UpdateInternetScsiAdvancedOptions(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaTargetSet targetSet, HostInternetScsiHbaParamValue[] options) {
            UpdateInternetScsiAdvancedOptionsRequest inValue = new UpdateInternetScsiAdvancedOptionsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targetSet = targetSet;
            inValue.options = options;
            ((VimPortType)(this)).UpdateInternetScsiAdvancedOptions(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult VimPortType.BeginUpdateInternetScsiAdvancedOptions(UpdateInternetScsiAdvancedOptionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInternetScsiAdvancedOptions(request, callback, asyncState);
        }

        /// <summary>
        /// Builds the same four-field request as the blocking overload before starting it through
        /// the interface cast.
        /// </summary>
        public System.IAsyncResult BeginUpdateInternetScsiAdvancedOptions(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaTargetSet targetSet, HostInternetScsiHbaParamValue[] options, System.AsyncCallback callback, object asyncState) {
            UpdateInternetScsiAdvancedOptionsRequest inValue = new UpdateInternetScsiAdvancedOptionsRequest();
            inValue._this = _this;
            inValue.iScsiHbaDevice = iScsiHbaDevice;
            inValue.targetSet = targetSet;
            inValue.options = options;
            return ((VimPortType)(this)).BeginUpdateInternetScsiAdvancedOptions(inValue, callback, asyncState);
        }

        /// <summary>
        /// Returns the response object, which the public End method below ignores.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateInternetScsiAdvancedOptionsResponse VimPortType.EndUpdateInternetScsiAdvancedOptions(System.IAsyncResult result) {
            return base.Channel.EndUpdateInternetScsiAdvancedOptions(result);
        }

        /// <summary>
        /// Completes BeginUpdateInternetScsiAdvancedOptions and discards the response. Calling it
        /// is still how an error from the asynchronous request is raised.
        /// </summary>
        public void EndUpdateInternetScsiAdvancedOptions(System.IAsyncResult result) {
            ((VimPortType)(this)).EndUpdateInternetScsiAdvancedOptions(result);
        }
        /// <summary>
        /// Forwards the adapter name and the ipProperties object directly to the channel.
        /// </summary>
        public void UpdateInternetScsiIPProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaIPProperties ipProperties) {
            base.Channel.UpdateInternetScsiIPProperties(_this, iScsiHbaDevice, ipProperties);
        }
        public System.IAsyncResult BeginUpdateInternetScsiIPProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaIPProperties ipProperties, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInternetScsiIPProperties(_this, iScsiHbaDevice, ipProperties, callback, asyncState);
        }
        public void EndUpdateInternetScsiIPProperties(System.IAsyncResult result) {
            base.Channel.EndUpdateInternetScsiIPProperties(result);
        }
        /// <summary>
        /// iScsiName here and iScsiAlias in UpdateInternetScsiAlias are both plain strings
        /// forwarded unchanged. No format, emptiness or length check happens in this client.
        /// </summary>
        public void UpdateInternetScsiName(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName) {
            base.Channel.UpdateInternetScsiName(_this, iScsiHbaDevice, iScsiName);
        }
        public System.IAsyncResult BeginUpdateInternetScsiName(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInternetScsiName(_this, iScsiHbaDevice, iScsiName, callback, asyncState);
        }
        public void EndUpdateInternetScsiName(System.IAsyncResult result) {
            base.Channel.EndUpdateInternetScsiName(result);
        }
        /// <summary>
        /// Same shape as UpdateInternetScsiName, two strings after the target reference, so
        /// swapping iScsiHbaDevice and iScsiAlias would compile without complaint.
        /// </summary>
        public void UpdateInternetScsiAlias(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias) {
            base.Channel.UpdateInternetScsiAlias(_this, iScsiHbaDevice, iScsiAlias);
        }
        public System.IAsyncResult BeginUpdateInternetScsiAlias(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateInternetScsiAlias(_this, iScsiHbaDevice, iScsiAlias, callback, asyncState);
        }
        /// <summary>
        /// As with each End method above, pass it the IAsyncResult that its own Begin method
        /// returned. This is where an asynchronous failure is raised.
        /// </summary>
        public void EndUpdateInternetScsiAlias(System.IAsyncResult result) {
            base.Channel.EndUpdateInternetScsiAlias(result);
        }
    }
}

/*
 * Extends a generated WCF client with proxy methods, each of which forwards one operation of a
 * SOAP contract to the channel held by ClientBase<VimPortType>. Most methods pass their arguments
 * straight to base.Channel and return whatever it returns, in a blocking form and a Task-returning
 * form. Other operations are defined with request and response message types. For these, a public
 * method packs its arguments into a Request object and calls the explicit VimPortType
 * implementation through a cast, and that implementation forwards the request to the channel. The
 * blocking form then returns the response's returnval, while the async form returns the whole
 * Response object. No state is kept here beyond what ClientBase owns, so calls are independent of
 * one another and need no particular order.
 */
namespace Evteto.Calderex.Vim
{
	using System.Xml.Serialization;
	using System.Runtime.Serialization.Formatters;
	using System.ServiceModel;
	using System.ServiceModel.Description;
	using System.ServiceModel.Channels;
	using System.Threading.Tasks;
	
	
	public partial class VimPortTypeClient : System.ServiceModel.ClientBase<VimPortType>, VimPortType
	{
		
		/// <summary>
		/// Builds a DetachScsiLunEx_TaskRequest from the target reference and the UUID array and
		/// dispatches it through the VimPortType interface. The awaited value is the full response
		/// object rather than its returnval, so callers read returnval themselves. The array is
		/// stored in the request by reference and is not copied, so it should stay unchanged while
		/// the call is in flight.
		/// </summary>
		public System.Threading.Tasks.Task<DetachScsiLunEx_TaskResponse> DetachScsiLunEx_TaskAsync(ManagedObjectReference _this, string[] lunUuid)
		{
			// A new request object is made on each call, so concurrent calls never share one.
			DetachScsiLunEx_TaskRequest inValue = new DetachScsiLunEx_TaskRequest();
			inValue._this = _this;
			inValue.lunUuid = lunUuid;
			// The task is returned as is, without await, so no continuation runs inside this
			// class.
			return ((VimPortType)(this)).DetachScsiLunEx_TaskAsync(inValue);
		}

		
		/// <summary>
		/// Blocking pass-through that waits on the channel until the service replies. Because
		/// nothing is returned, success shows only as the absence of an exception, and a fault from
		/// the service surfaces here as an exception.
		/// </summary>
		public void DeleteScsiLunState(ManagedObjectReference _this, string lunCanonicalName)
		{
			base.Channel.DeleteScsiLunState(_this, lunCanonicalName);
		}

		
		/// <summary>
		/// Task-returning twin of DeleteScsiLunState, which hands back the channel's task
		/// unawaited, so any failure is observed by whoever awaits it.
		/// </summary>
		public System.Threading.Tasks.Task DeleteScsiLunStateAsync(ManagedObjectReference _this, string lunCanonicalName)
		{
			return base.Channel.DeleteScsiLunStateAsync(_this, lunCanonicalName);
		}

		
		/// <summary>
		/// Takes a single UUID string; the array-based, message-wrapped variant is
		/// AttachScsiLunEx_Task below.
		/// </summary>
		public void AttachScsiLun(ManagedObjectReference _this, string lunUuid)
		{
			base.Channel.AttachScsiLun(_this, lunUuid);
		}

		
		public System.Threading.Tasks.Task AttachScsiLunAsync(ManagedObjectReference _this, string lunUuid)
		{
			return base.Channel.AttachScsiLunAsync(_this, lunUuid);
		}

		
		/// <summary>
		/// Explicit interface implementation, reachable only through a VimPortType reference. The
		/// EditorBrowsable Advanced attribute lets editors hide it from completion, which steers
		/// callers to the flattened overload. It forwards the request message unchanged.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		AttachScsiLunEx_TaskResponse VimPortType.AttachScsiLunEx_Task(AttachScsiLunEx_TaskRequest request)
		{
			return base.Channel.AttachScsiLunEx_Task(request);
		}
		
		/// <summary>
		/// Flattened blocking form that builds the request from the target and the UUID array, runs
		/// it through the explicit member above, and unwraps returnval. For example, two UUIDs in
		/// lunUuid produce one request that carries both, and the single reference in the
		/// response's returnval comes back.
		/// </summary>
		public ManagedObjectReference AttachScsiLunEx_Task(ManagedObjectReference _this, string[] lunUuid)
		{
			AttachScsiLunEx_TaskRequest inValue = new AttachScsiLunEx_TaskRequest();
			inValue._this = _this;
			inValue.lunUuid = lunUuid;
			// The cast picks the explicit member. Calling AttachScsiLunEx_Task(inValue) on the
			// class itself would not compile, because the only public overload takes (_this,
			// lunUuid).
			AttachScsiLunEx_TaskResponse retVal = ((VimPortType)(this)).AttachScsiLunEx_Task(inValue);
			// Whatever returnval holds, null included, is returned without any check.
			return retVal.returnval;
		}
		
		/// <summary>
		/// Async request-level form, also hidden from completion, which returns the channel's task
		/// untouched.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<AttachScsiLunEx_TaskResponse> VimPortType.AttachScsiLunEx_TaskAsync(AttachScsiLunEx_TaskRequest request)
		{
			return base.Channel.AttachScsiLunEx_TaskAsync(request);
		}
		
		/// <summary>
		/// Unlike the blocking form, this one does not unwrap the response, so the awaited value is
		/// an AttachScsiLunEx_TaskResponse and the caller takes returnval from it.
		/// </summary>
		public System.Threading.Tasks.Task<AttachScsiLunEx_TaskResponse> AttachScsiLunEx_TaskAsync(ManagedObjectReference _this, string[] lunUuid)
		{
			AttachScsiLunEx_TaskRequest inValue = new AttachScsiLunEx_TaskRequest();
			inValue._this = _this;
			inValue.lunUuid = lunUuid;
			return ((VimPortType)(this)).AttachScsiLunEx_TaskAsync(inValue);
		}
		
		/// <summary>
		/// The request consists of the target reference alone.
		/// </summary>
		public void RefreshStorageSystem(ManagedObjectReference _this)
		{
			base.Channel.RefreshStorageSystem(_this);
		}
		
		public System.Threading.Tasks.Task RefreshStorageSystemAsync(ManagedObjectReference _this)
		{
			return base.Channel.RefreshStorageSystemAsync(_this);
		}
		
		/// <summary>
		/// The specification object is sent as given. Nothing here checks or fills it, so any
		/// validation happens on the service side.
		/// </summary>
		public void DiscoverFcoeHbas(ManagedObjectReference _this, FcoeConfigFcoeSpecification fcoeSpec)
		{
			base.Channel.DiscoverFcoeHbas(_this, fcoeSpec);
		}
		
		public System.Threading.Tasks.Task DiscoverFcoeHbasAsync(ManagedObjectReference _this, FcoeConfigFcoeSpecification fcoeSpec)
		{
			return base.Channel.DiscoverFcoeHbasAsync(_this, fcoeSpec);
		}
		
		/// <summary>
		/// Both settings of the mark use this one operation, chosen by the remove flag.
		/// </summary>
		public void MarkForRemoval(ManagedObjectReference _this, string hbaName, bool remove)
		{
			base.Channel.MarkForRemoval(_this, hbaName, remove);
		}
		
		public System.Threading.Tasks.Task MarkForRemovalAsync(ManagedObjectReference _this, string hbaName, bool remove)
		{
			return base.Channel.MarkForRemovalAsync(_this, hbaName, remove);
		}
		
		/// <summary>
		/// A pass-through that returns data: the HostVffsVolume comes straight from the channel,
		/// with no request or response wrapper.
		/// </summary>
		public HostVffsVolume FormatVffs(ManagedObjectReference _this, HostVffsSpec createSpec)
		{
			return base.Channel.FormatVffs(_this, createSpec);
		}
		
		public System.Threading.Tasks.Task<HostVffsVolume> FormatVffsAsync(ManagedObjectReference _this, HostVffsSpec createSpec)
		{
			return base.Channel.FormatVffsAsync(_this, createSpec);
		}
		
		/// <summary>
		/// All four arguments go out as separate operation parameters. Because spec is passed by
		/// reference to the channel, it should not be changed until the call returns.
		/// </summary>
		public void ExtendVffs(ManagedObjectReference _this, string vffsPath, string devicePath, HostDiskPartitionSpec spec)
		{
			base.Channel.ExtendVffs(_this, vffsPath, devicePath, spec);
		}
		
		public System.Threading.Tasks.Task ExtendVffsAsync(ManagedObjectReference _this, string vffsPath, string devicePath, HostDiskPartitionSpec spec)
		{
			return base.Channel.ExtendVffsAsync(_this, vffsPath, devicePath, spec);
		}
		
		/// <summary>
		/// Takes only the path. No local state is updated, so cached views of volumes held
		/// elsewhere are not refreshed by this call.
		/// </summary>
		public void DestroyVffs(ManagedObjectReference _this, string vffsPath)
		{
			base.Channel.DestroyVffs(_this, vffsPath);
		}
		
		public System.Threading.Tasks.Task DestroyVffsAsync(ManagedObjectReference _this, string vffsPath)
		{
			return base.Channel.DestroyVffsAsync(_this, vffsPath);
		}
		
		/// <summary>
		/// Mount and unmount are independent calls on the same vffsUuid, and this class keeps no
		/// record of which volumes are mounted.
		/// </summary>
		public void MountVffsVolume(ManagedObjectReference _this, string vffsUuid)
		{
			base.Channel.MountVffsVolume(_this, vffsUuid);
		}
		
		public System.Threading.Tasks.Task MountVffsVolumeAsync(ManagedObjectReference _this, string vffsUuid)
		{
			return base.Channel.MountVffsVolumeAsync(_this, vffsUuid);
		}
		
		/// <summary>
		/// Mirror of MountVffsVolume; calling it twice sends two requests, and any error for the
		/// second one comes from the service.
		/// </summary>
		public void UnmountVffsVolume(ManagedObjectReference _this, string vffsUuid)
		{
			base.Channel.UnmountVffsVolume(_this, vffsUuid);
		}
		
		public System.Threading.Tasks.Task UnmountVffsVolumeAsync(ManagedObjectReference _this, string vffsUuid)
		{
			return base.Channel.UnmountVffsVolumeAsync(_this, vffsUuid);
		}
		
		/// <summary>
		/// Blocking, void pass-through keyed by the volume UUID.
		/// </summary>
		public void DeleteVffsVolumeState(ManagedObjectReference _this, string vffsUuid)
		{
			base.Channel.DeleteVffsVolumeState(_this, vffsUuid);
		}
		
		public System.Threading.Tasks.Task DeleteVffsVolumeStateAsync(ManagedObjectReference _this, string vffsUuid)
		{
			return base.Channel.DeleteVffsVolumeStateAsync(_this, vffsUuid);
		}
		
		/// <summary>
		/// Carries only the target reference. The result of the rescan has to be read through a
		/// separate query.
		/// </summary>
		public void RescanVffs(ManagedObjectReference _this)
		{
			base.Channel.RescanVffs(_this);
		}
		
		public System.Threading.Tasks.Task RescanVffsAsync(ManagedObjectReference _this)
		{
			return base.Channel.RescanVffsAsync(_this);
		}
		
		/// <summary>
		/// Explicit request-level member, forwarded to the channel unchanged.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		QueryAvailableSsdsResponse VimPortType.QueryAvailableSsds(QueryAvailableSsdsRequest request)
		{
			return base.Channel.QueryAvailableSsds(request);
		}
		
		/// <summary>
		/// Wraps the path into a QueryAvailableSsdsRequest and returns the unwrapped array. Its
		/// length is whatever the service sends, and an empty or null array is passed on unchanged.
		/// </summary>
		public HostScsiDisk[] QueryAvailableSsds(ManagedObjectReference _this, string vffsPath)
		{
			QueryAvailableSsdsRequest inValue = new QueryAvailableSsdsRequest();
			inValue._this = _this;
			inValue.vffsPath = vffsPath;
			QueryAvailableSsdsResponse retVal = ((VimPortType)(this)).QueryAvailableSsds(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<QueryAvailableSsdsResponse> VimPortType.QueryAvailableSsdsAsync(QueryAvailableSsdsRequest request)
		{
			return base.Channel.QueryAvailableSsdsAsync(request);
		}
		
		/// <summary>
		/// The awaited value is the QueryAvailableSsdsResponse, so the disk array must be read from
		/// its returnval.
		/// </summary>
		public System.Threading.Tasks.Task<QueryAvailableSsdsResponse> QueryAvailableSsdsAsync(ManagedObjectReference _this, string vffsPath)
		{
			QueryAvailableSsdsRequest inValue = new QueryAvailableSsdsRequest();
			inValue._this = _this;
			inValue.vffsPath = vffsPath;
			return ((VimPortType)(this)).QueryAvailableSsdsAsync(inValue);
		}
		
		/// <summary>
		/// The user and password travel as plain string parameters. This method neither stores nor
		/// transforms them, so their protection on the wire depends on the channel's binding.
		/// </summary>
		public void SetNFSUser(ManagedObjectReference _this, string user, string password)
		{
			base.Channel.SetNFSUser(_this, user, password);
		}
		
		public System.Threading.Tasks.Task SetNFSUserAsync(ManagedObjectReference _this, string user, string password)
		{
			return base.Channel.SetNFSUserAsync(_this, user, password);
		}
		
		/// <summary>
		/// Sends only the new password, and nothing here reads back or checks the current one.
		/// </summary>
		public void ChangeNFSUserPassword(ManagedObjectReference _this, string password)
		{
			base.Channel.ChangeNFSUserPassword(_this, password);
		}
		
		public System.Threading.Tasks.Task ChangeNFSUserPasswordAsync(ManagedObjectReference _this, string password)
		{
			return base.Channel.ChangeNFSUserPasswordAsync(_this, password);
		}
		
		/// <summary>
		/// Returns the info object exactly as the channel delivers it.
		/// </summary>
		public HostNasVolumeUserInfo QueryNFSUser(ManagedObjectReference _this)
		{
			return base.Channel.QueryNFSUser(_this);
		}
		
		public System.Threading.Tasks.Task<HostNasVolumeUserInfo> QueryNFSUserAsync(ManagedObjectReference _this)
		{
			return base.Channel.QueryNFSUserAsync(_this);
		}
		
		/// <summary>
		/// Void pass-through; it is completed once the channel call returns without an exception.
		/// </summary>
		public void ClearNFSUser(ManagedObjectReference _this)
		{
			base.Channel.ClearNFSUser(_this);
		}
		
		public System.Threading.Tasks.Task ClearNFSUserAsync(ManagedObjectReference _this)
		{
			return base.Channel.ClearNFSUserAsync(_this);
		}
		
		/// <summary>
		/// Explicit request-level member, forwarded to the channel as is.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		TurnDiskLocatorLedOn_TaskResponse VimPortType.TurnDiskLocatorLedOn_Task(TurnDiskLocatorLedOn_TaskRequest request)
		{
			return base.Channel.TurnDiskLocatorLedOn_Task(request);
		}
		
		/// <summary>
		/// Every disk UUID goes out in one request. The array is shared with the request rather
		/// than copied, and returnval is unwrapped from the response.
		/// </summary>
		public ManagedObjectReference TurnDiskLocatorLedOn_Task(ManagedObjectReference _this, string[] scsiDiskUuids)
		{
			TurnDiskLocatorLedOn_TaskRequest inValue = new TurnDiskLocatorLedOn_TaskRequest();
			inValue._this = _this;
			inValue.scsiDiskUuids = scsiDiskUuids;
			TurnDiskLocatorLedOn_TaskResponse retVal = ((VimPortType)(this)).TurnDiskLocatorLedOn_Task(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<TurnDiskLocatorLedOn_TaskResponse> VimPortType.TurnDiskLocatorLedOn_TaskAsync(TurnDiskLocatorLedOn_TaskRequest request)
		{
			return base.Channel.TurnDiskLocatorLedOn_TaskAsync(request);
		}
		
		/// <summary>
		/// The awaited value is the response wrapper, not the reference inside it.
		/// </summary>
		public System.Threading.Tasks.Task<TurnDiskLocatorLedOn_TaskResponse> TurnDiskLocatorLedOn_TaskAsync(ManagedObjectReference _this, string[] scsiDiskUuids)
		{
			TurnDiskLocatorLedOn_TaskRequest inValue = new TurnDiskLocatorLedOn_TaskRequest();
			inValue._this = _this;
			inValue.scsiDiskUuids = scsiDiskUuids;
			return ((VimPortType)(this)).TurnDiskLocatorLedOn_TaskAsync(inValue);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		TurnDiskLocatorLedOff_TaskResponse VimPortType.TurnDiskLocatorLedOff_Task(TurnDiskLocatorLedOff_TaskRequest request)
		{
			return base.Channel.TurnDiskLocatorLedOff_Task(request);
		}
		
		/// <summary>
		/// Same shape as TurnDiskLocatorLedOn_Task, with its own request and response types.
		/// </summary>
		public ManagedObjectReference TurnDiskLocatorLedOff_Task(ManagedObjectReference _this, string[] scsiDiskUuids)
		{
			TurnDiskLocatorLedOff_TaskRequest inValue = new TurnDiskLocatorLedOff_TaskRequest();
			inValue._this = _this;
			inValue.scsiDiskUuids = scsiDiskUuids;
			TurnDiskLocatorLedOff_TaskResponse retVal = ((VimPortType)(this)).TurnDiskLocatorLedOff_Task(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<TurnDiskLocatorLedOff_TaskResponse> VimPortType.TurnDiskLocatorLedOff_TaskAsync(TurnDiskLocatorLedOff_TaskRequest request)
		{
			return base.Channel.TurnDiskLocatorLedOff_TaskAsync(request);
		}
		
		/// <summary>
		/// The awaited value is the TurnDiskLocatorLedOff_TaskResponse, from which returnval must
		/// be read.
		/// </summary>
		public System.Threading.Tasks.Task<TurnDiskLocatorLedOff_TaskResponse> TurnDiskLocatorLedOff_TaskAsync(ManagedObjectReference _this, string[] scsiDiskUuids)
		{
			TurnDiskLocatorLedOff_TaskRequest inValue = new TurnDiskLocatorLedOff_TaskRequest();
			inValue._this = _this;
			inValue.scsiDiskUuids = scsiDiskUuids;
			return ((VimPortType)(this)).TurnDiskLocatorLedOff_TaskAsync(inValue);
		}
		
		/// <summary>
		/// Unlike the message-based _Task methods, this one needs no wrapper: the channel itself
		/// returns the ManagedObjectReference, so both the blocking and the async form pass
		/// straight through.
		/// </summary>
		public ManagedObjectReference MarkAsSsd_Task(ManagedObjectReference _this, string scsiDiskUuid)
		{
			return base.Channel.MarkAsSsd_Task(_this, scsiDiskUuid);
		}
		
		public System.Threading.Tasks.Task<ManagedObjectReference> MarkAsSsd_TaskAsync(ManagedObjectReference _this, string scsiDiskUuid)
		{
			return base.Channel.MarkAsSsd_TaskAsync(_this, scsiDiskUuid);
		}
		
		/// <summary>
		/// Same direct shape as MarkAsSsd_Task, taking one disk UUID per call.
		/// </summary>
		public ManagedObjectReference MarkAsNonSsd_Task(ManagedObjectReference _this, string scsiDiskUuid)
		{
			return base.Channel.MarkAsNonSsd_Task(_this, scsiDiskUuid);
		}
		
		public System.Threading.Tasks.Task<ManagedObjectReference> MarkAsNonSsd_TaskAsync(ManagedObjectReference _this, string scsiDiskUuid)
		{
			return base.Channel.MarkAsNonSsd_TaskAsync(_this, scsiDiskUuid);
		}
		
		/// <summary>
		/// One disk per call. To change several disks, the caller has to call once for each.
		/// </summary>
		public ManagedObjectReference MarkAsLocal_Task(ManagedObjectReference _this, string scsiDiskUuid)
		{
			return base.Channel.MarkAsLocal_Task(_this, scsiDiskUuid);
		}
		
		public System.Threading.Tasks.Task<ManagedObjectReference> MarkAsLocal_TaskAsync(ManagedObjectReference _this, string scsiDiskUuid)
		{
			return base.Channel.MarkAsLocal_TaskAsync(_this, scsiDiskUuid);
		}
		
		/// <summary>
		/// Direct pass-through that returns the channel's reference unchanged.
		/// </summary>
		public ManagedObjectReference MarkAsNonLocal_Task(ManagedObjectReference _this, string scsiDiskUuid)
		{
			return base.Channel.MarkAsNonLocal_Task(_this, scsiDiskUuid);
		}
		
		public System.Threading.Tasks.Task<ManagedObjectReference> MarkAsNonLocal_TaskAsync(ManagedObjectReference _this, string scsiDiskUuid)
		{
			return base.Channel.MarkAsNonLocal_TaskAsync(_this, scsiDiskUuid);
		}
		
		/// <summary>
		/// The priority is a plain string, and no check on its value happens before it is sent.
		/// </summary>
		public void UpdateVmfsUnmapPriority(ManagedObjectReference _this, string vmfsUuid, string unmapPriority)
		{
			base.Channel.UpdateVmfsUnmapPriority(_this, vmfsUuid, unmapPriority);
		}
		
		public System.Threading.Tasks.Task UpdateVmfsUnmapPriorityAsync(ManagedObjectReference _this, string vmfsUuid, string unmapPriority)
		{
			return base.Channel.UpdateVmfsUnmapPriorityAsync(_this, vmfsUuid, unmapPriority);
		}
		
		/// <summary>
		/// The bandwidth spec object is passed through unvalidated, together with the volume UUID.
		/// </summary>
		public void UpdateVmfsUnmapBandwidth(ManagedObjectReference _this, string vmfsUuid, VmfsUnmapBandwidthSpec unmapBandwidthSpec)
		{
			base.Channel.UpdateVmfsUnmapBandwidth(_this, vmfsUuid, unmapBandwidthSpec);
		}
		
		public System.Threading.Tasks.Task UpdateVmfsUnmapBandwidthAsync(ManagedObjectReference _this, string vmfsUuid, VmfsUnmapBandwidthSpec unmapBandwidthSpec)
		{
			return base.Channel.UpdateVmfsUnmapBandwidthAsync(_this, vmfsUuid, unmapBandwidthSpec);
		}
		
		/// <summary>
		/// Explicit request-level member for a request that carries no field but the target.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		QueryVmfsConfigOptionResponse VimPortType.QueryVmfsConfigOption(QueryVmfsConfigOptionRequest request)
		{
			return base.Channel.QueryVmfsConfigOption(request);
		}
		
		/// <summary>
		/// Although its only argument is the target reference, this operation still goes through
		/// the message wrapper, and the blocking form returns the unwrapped array.
		/// </summary>
		public VmfsConfigOption[] QueryVmfsConfigOption(ManagedObjectReference _this)
		{
			QueryVmfsConfigOptionRequest inValue = new QueryVmfsConfigOptionRequest();
			inValue._this = _this;
			QueryVmfsConfigOptionResponse retVal = ((VimPortType)(this)).QueryVmfsConfigOption(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<QueryVmfsConfigOptionResponse> VimPortType.QueryVmfsConfigOptionAsync(QueryVmfsConfigOptionRequest request)
		{
			return base.Channel.QueryVmfsConfigOptionAsync(request);
		}
		
		/// <summary>
		/// Returns the response wrapper; the config option array is in its returnval.
		/// </summary>
		public System.Threading.Tasks.Task<QueryVmfsConfigOptionResponse> QueryVmfsConfigOptionAsync(ManagedObjectReference _this)
		{
			QueryVmfsConfigOptionRequest inValue = new QueryVmfsConfigOptionRequest();
			inValue._this = _this;
			return ((VimPortType)(this)).QueryVmfsConfigOptionAsync(inValue);
		}
		
		/// <summary>
		/// Single-LUN form, where state selects whether the mark is set or cleared.
		/// </summary>
		public void MarkPerenniallyReserved(ManagedObjectReference _this, string lunUuid, bool state)
		{
			base.Channel.MarkPerenniallyReserved(_this, lunUuid, state);
		}
		
		public System.Threading.Tasks.Task MarkPerenniallyReservedAsync(ManagedObjectReference _this, string lunUuid, bool state)
		{
			return base.Channel.MarkPerenniallyReservedAsync(_this, lunUuid, state);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		MarkPerenniallyReservedEx_TaskResponse VimPortType.MarkPerenniallyReservedEx_Task(MarkPerenniallyReservedEx_TaskRequest request)
		{
			return base.Channel.MarkPerenniallyReservedEx_Task(request);
		}
		
		/// <summary>
		/// One state value travels with the whole UUID array in one request, and the unwrapped
		/// returnval is returned.
		/// </summary>
		public ManagedObjectReference MarkPerenniallyReservedEx_Task(ManagedObjectReference _this, string[] lunUuid, bool state)
		{
			MarkPerenniallyReservedEx_TaskRequest inValue = new MarkPerenniallyReservedEx_TaskRequest();
			inValue._this = _this;
			inValue.lunUuid = lunUuid;
			inValue.state = state;
			MarkPerenniallyReservedEx_TaskResponse retVal = ((VimPortType)(this)).MarkPerenniallyReservedEx_Task(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<MarkPerenniallyReservedEx_TaskResponse> VimPortType.MarkPerenniallyReservedEx_TaskAsync(MarkPerenniallyReservedEx_TaskRequest request)
		{
			return base.Channel.MarkPerenniallyReservedEx_TaskAsync(request);
		}
		
		/// <summary>
		/// Async form that builds the same three-field request and returns the response wrapper.
		/// </summary>
		public System.Threading.Tasks.Task<MarkPerenniallyReservedEx_TaskResponse> MarkPerenniallyReservedEx_TaskAsync(ManagedObjectReference _this, string[] lunUuid, bool state)
		{
			MarkPerenniallyReservedEx_TaskRequest inValue = new MarkPerenniallyReservedEx_TaskRequest();
			inValue._this = _this;
			inValue.lunUuid = lunUuid;
			inValue.state = state;
			return ((VimPortType)(this)).MarkPerenniallyReservedEx_TaskAsync(inValue);
		}
		
		/// <summary>
		/// Blocking, void pass-through that takes the device name as given.
		/// </summary>
		public void CreateNvmeOverRdmaAdapter(ManagedObjectReference _this, string rdmaDeviceName)
		{
			base.Channel.CreateNvmeOverRdmaAdapter(_this, rdmaDeviceName);
		}
		
		public System.Threading.Tasks.Task CreateNvmeOverRdmaAdapterAsync(ManagedObjectReference _this, string rdmaDeviceName)
		{
			return base.Channel.CreateNvmeOverRdmaAdapterAsync(_this, rdmaDeviceName);
		}
		
		/// <summary>
		/// The adapter is named by hbaDeviceName, which is a different parameter from the
		/// rdmaDeviceName used to create it.
		/// </summary>
		public void RemoveNvmeOverRdmaAdapter(ManagedObjectReference _this, string hbaDeviceName)
		{
			base.Channel.RemoveNvmeOverRdmaAdapter(_this, hbaDeviceName);
		}
		
		public System.Threading.Tasks.Task RemoveNvmeOverRdmaAdapterAsync(ManagedObjectReference _this, string hbaDeviceName)
		{
			return base.Channel.RemoveNvmeOverRdmaAdapterAsync(_this, hbaDeviceName);
		}
		
		/// <summary>
		/// The create spec is sent as given, and the call returns nothing.
		/// </summary>
		public void CreateSoftwareAdapter(ManagedObjectReference _this, HostHbaCreateSpec spec)
		{
			base.Channel.CreateSoftwareAdapter(_this, spec);
		}
		
		public System.Threading.Tasks.Task CreateSoftwareAdapterAsync(ManagedObjectReference _this, HostHbaCreateSpec spec)
		{
			return base.Channel.CreateSoftwareAdapterAsync(_this, spec);
		}
		
		/// <summary>
		/// Takes the same hbaDeviceName parameter as RemoveNvmeOverRdmaAdapter, but calls a
		/// separate channel operation.
		/// </summary>
		public void RemoveSoftwareAdapter(ManagedObjectReference _this, string hbaDeviceName)
		{
			base.Channel.RemoveSoftwareAdapter(_this, hbaDeviceName);
		}
		
		public System.Threading.Tasks.Task RemoveSoftwareAdapterAsync(ManagedObjectReference _this, string hbaDeviceName)
		{
			return base.Channel.RemoveSoftwareAdapterAsync(_this, hbaDeviceName);
		}
		
		/// <summary>
		/// Returns the discovery log object directly from the channel.
		/// </summary>
		public HostNvmeDiscoveryLog DiscoverNvmeControllers(ManagedObjectReference _this, HostNvmeDiscoverSpec discoverSpec)
		{
			return base.Channel.DiscoverNvmeControllers(_this, discoverSpec);
		}
		
		public System.Threading.Tasks.Task<HostNvmeDiscoveryLog> DiscoverNvmeControllersAsync(ManagedObjectReference _this, HostNvmeDiscoverSpec discoverSpec)
		{
			return base.Channel.DiscoverNvmeControllersAsync(_this, discoverSpec);
		}
		
		/// <summary>
		/// Single-spec form that passes straight through. The array form,
		/// ConnectNvmeControllerEx_Task, uses the message wrapper instead.
		/// </summary>
		public void ConnectNvmeController(ManagedObjectReference _this, HostNvmeConnectSpec connectSpec)
		{
			base.Channel.ConnectNvmeController(_this, connectSpec);
		}
		
		public System.Threading.Tasks.Task ConnectNvmeControllerAsync(ManagedObjectReference _this, HostNvmeConnectSpec connectSpec)
		{
			return base.Channel.ConnectNvmeControllerAsync(_this, connectSpec);
		}
		
		/// <summary>
		/// Single-spec disconnect, blocking, with no return value.
		/// </summary>
		public void DisconnectNvmeController(ManagedObjectReference _this, HostNvmeDisconnectSpec disconnectSpec)
		{
			base.Channel.DisconnectNvmeController(_this, disconnectSpec);
		}
		
		public System.Threading.Tasks.Task DisconnectNvmeControllerAsync(ManagedObjectReference _this, HostNvmeDisconnectSpec disconnectSpec)
		{
			return base.Channel.DisconnectNvmeControllerAsync(_this, disconnectSpec);
		}
		
		/// <summary>
		/// Explicit request-level member, forwarded to the channel unchanged.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ConnectNvmeControllerEx_TaskResponse VimPortType.ConnectNvmeControllerEx_Task(ConnectNvmeControllerEx_TaskRequest request)
		{
			return base.Channel.ConnectNvmeControllerEx_Task(request);
		}
		
		/// <summary>
		/// Sends the whole spec array in one request and returns the reference unwrapped from the
		/// response.
		/// </summary>
		public ManagedObjectReference ConnectNvmeControllerEx_Task(ManagedObjectReference _this, HostNvmeConnectSpec[] connectSpec)
		{
			ConnectNvmeControllerEx_TaskRequest inValue = new ConnectNvmeControllerEx_TaskRequest();
			inValue._this = _this;
			inValue.connectSpec = connectSpec;
			ConnectNvmeControllerEx_TaskResponse retVal = ((VimPortType)(this)).ConnectNvmeControllerEx_Task(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<ConnectNvmeControllerEx_TaskResponse> VimPortType.ConnectNvmeControllerEx_TaskAsync(ConnectNvmeControllerEx_TaskRequest request)
		{
			return base.Channel.ConnectNvmeControllerEx_TaskAsync(request);
		}
		
		/// <summary>
		/// The awaited value is the ConnectNvmeControllerEx_TaskResponse, not the reference inside
		/// it.
		/// </summary>
		public System.Threading.Tasks.Task<ConnectNvmeControllerEx_TaskResponse> ConnectNvmeControllerEx_TaskAsync(ManagedObjectReference _this, HostNvmeConnectSpec[] connectSpec)
		{
			ConnectNvmeControllerEx_TaskRequest inValue = new ConnectNvmeControllerEx_TaskRequest();
			inValue._this = _this;
			inValue.connectSpec = connectSpec;
			return ((VimPortType)(this)).ConnectNvmeControllerEx_TaskAsync(inValue);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		DisconnectNvmeControllerEx_TaskResponse VimPortType.DisconnectNvmeControllerEx_Task(DisconnectNvmeControllerEx_TaskRequest request)
		{
			return base.Channel.DisconnectNvmeControllerEx_Task(request);
		}
		
		/// <summary>
		/// Array counterpart of DisconnectNvmeController, using the message wrapper and unwrapping
		/// returnval.
		/// </summary>
		public ManagedObjectReference DisconnectNvmeControllerEx_Task(ManagedObjectReference _this, HostNvmeDisconnectSpec[] disconnectSpec)
		{
			DisconnectNvmeControllerEx_TaskRequest inValue = new DisconnectNvmeControllerEx_TaskRequest();
			inValue._this = _this;
			inValue.disconnectSpec = disconnectSpec;
			DisconnectNvmeControllerEx_TaskResponse retVal = ((VimPortType)(this)).DisconnectNvmeControllerEx_Task(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<DisconnectNvmeControllerEx_TaskResponse> VimPortType.DisconnectNvmeControllerEx_TaskAsync(DisconnectNvmeControllerEx_TaskRequest request)
		{
			return base.Channel.DisconnectNvmeControllerEx_TaskAsync(request);
		}
		
		/// <summary>
		/// Returns the response wrapper task unawaited.
		/// </summary>
		public System.Threading.Tasks.Task<DisconnectNvmeControllerEx_TaskResponse> DisconnectNvmeControllerEx_TaskAsync(ManagedObjectReference _this, HostNvmeDisconnectSpec[] disconnectSpec)
		{
			DisconnectNvmeControllerEx_TaskRequest inValue = new DisconnectNvmeControllerEx_TaskRequest();
			inValue._this = _this;
			inValue.disconnectSpec = disconnectSpec;
			return ((VimPortType)(this)).DisconnectNvmeControllerEx_TaskAsync(inValue);
		}
		
		/// <summary>
		/// Explicit request-level member, forwarded to the channel as is.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		ConfigureVFlashResourceEx_TaskResponse VimPortType.ConfigureVFlashResourceEx_Task(ConfigureVFlashResourceEx_TaskRequest request)
		{
			return base.Channel.ConfigureVFlashResourceEx_Task(request);
		}
		
		/// <summary>
		/// Packs the device path array into the request and unwraps returnval. The array is not
		/// copied, so it should not be modified during the call.
		/// </summary>
		public ManagedObjectReference ConfigureVFlashResourceEx_Task(ManagedObjectReference _this, string[] devicePath)
		{
			ConfigureVFlashResourceEx_TaskRequest inValue = new ConfigureVFlashResourceEx_TaskRequest();
			inValue._this = _this;
			inValue.devicePath = devicePath;
			ConfigureVFlashResourceEx_TaskResponse retVal = ((VimPortType)(this)).ConfigureVFlashResourceEx_Task(inValue);
			return retVal.returnval;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<ConfigureVFlashResourceEx_TaskResponse> VimPortType.ConfigureVFlashResourceEx_TaskAsync(ConfigureVFlashResourceEx_TaskRequest request)
		{
			return base.Channel.ConfigureVFlashResourceEx_TaskAsync(request);
		}
		
		/// <summary>
		/// Async flattened form, where the caller reads returnval from the awaited response.
		/// </summary>
		public System.Threading.Tasks.Task<ConfigureVFlashResourceEx_TaskResponse> ConfigureVFlashResourceEx_TaskAsync(ManagedObjectReference _this, string[] devicePath)
		{
			ConfigureVFlashResourceEx_TaskRequest inValue = new ConfigureVFlashResourceEx_TaskRequest();
			inValue._this = _this;
			inValue.devicePath = devicePath;
			return ((VimPortType)(this)).ConfigureVFlashResourceEx_TaskAsync(inValue);
		}
		
		/// <summary>
		/// The spec is passed through to the channel without any local checks.
		/// </summary>
		public void HostConfigureVFlashResource(ManagedObjectReference _this, HostVFlashManagerVFlashResourceConfigSpec spec)
		{
			base.Channel.HostConfigureVFlashResource(_this, spec);
		}
		
		public System.Threading.Tasks.Task HostConfigureVFlashResourceAsync(ManagedObjectReference _this, HostVFlashManagerVFlashResourceConfigSpec spec)
		{
			return base.Channel.HostConfigureVFlashResourceAsync(_this, spec);
		}
		
		/// <summary>
		/// Takes only the target reference and returns nothing.
		/// </summary>
		public void HostRemoveVFlashResource(ManagedObjectReference _this)
		{
			base.Channel.HostRemoveVFlashResource(_this);
		}
		
		public System.Threading.Tasks.Task HostRemoveVFlashResourceAsync(ManagedObjectReference _this)
		{
			return base.Channel.HostRemoveVFlashResourceAsync(_this);
		}
		
		/// <summary>
		/// Cache configuration pass-through that carries a single spec object.
		/// </summary>
		public void HostConfigVFlashCache(ManagedObjectReference _this, HostVFlashManagerVFlashCacheConfigSpec spec)
		{
			base.Channel.HostConfigVFlashCache(_this, spec);
		}
		
		public System.Threading.Tasks.Task HostConfigVFlashCacheAsync(ManagedObjectReference _this, HostVFlashManagerVFlashCacheConfigSpec spec)
		{
			return base.Channel.HostConfigVFlashCacheAsync(_this, spec);
		}
		
		/// <summary>
		/// Returns the config info object exactly as the channel yields it for the named module.
		/// </summary>
		public VirtualDiskVFlashCacheConfigInfo HostGetVFlashModuleDefaultConfig(ManagedObjectReference _this, string vFlashModule)
		{
			return base.Channel.HostGetVFlashModuleDefaultConfig(_this, vFlashModule);
		}
		
		public System.Threading.Tasks.Task<VirtualDiskVFlashCacheConfigInfo> HostGetVFlashModuleDefaultConfigAsync(ManagedObjectReference _this, string vFlashModule)
		{
			return base.Channel.HostGetVFlashModuleDefaultConfigAsync(_this, vFlashModule);
		}
		
		/// <summary>
		/// The IP config object goes out as given. Nothing here merges it with any existing
		/// configuration.
		/// </summary>
		public void UpdateIpConfig(ManagedObjectReference _this, HostIpConfig ipConfig)
		{
			base.Channel.UpdateIpConfig(_this, ipConfig);
		}
		
		public System.Threading.Tasks.Task UpdateIpConfigAsync(ManagedObjectReference _this, HostIpConfig ipConfig)
		{
			return base.Channel.UpdateIpConfigAsync(_this, ipConfig);
		}
		
		/// <summary>
		/// Picks a device by its name string. Its counterpart DeselectVnic takes no device, so it
		/// cannot target one device.
		/// </summary>
		public void SelectVnic(ManagedObjectReference _this, string device)
		{
			base.Channel.SelectVnic(_this, device);
		}
		
		public System.Threading.Tasks.Task SelectVnicAsync(ManagedObjectReference _this, string device)
		{
			return base.Channel.SelectVnicAsync(_this, device);
		}
		
		/// <summary>
		/// Only the target reference is sent.
		/// </summary>
		public void DeselectVnic(ManagedObjectReference _this)
		{
			base.Channel.DeselectVnic(_this);
		}
		
		public System.Threading.Tasks.Task DeselectVnicAsync(ManagedObjectReference _this)
		{
			return base.Channel.DeselectVnicAsync(_this);
		}
		
		/// <summary>
		/// The nicType string is sent unchanged, and the config object comes straight back from the
		/// channel.
		/// </summary>
		public VirtualNicManagerNetConfig QueryNetConfig(ManagedObjectReference _this, string nicType)
		{
			return base.Channel.QueryNetConfig(_this, nicType);
		}
		
		public System.Threading.Tasks.Task<VirtualNicManagerNetConfig> QueryNetConfigAsync(ManagedObjectReference _this, string nicType)
		{
			return base.Channel.QueryNetConfigAsync(_this, nicType);
		}
		
		/// <summary>
		/// Both nicType and device are required parameters of the operation, and they are sent in
		/// that order.
		/// </summary>
		public void SelectVnicForNicType(ManagedObjectReference _this, string nicType, string device)
		{
			base.Channel.SelectVnicForNicType(_this, nicType, device);
		}
		
		public System.Threading.Tasks.Task SelectVnicForNicTypeAsync(ManagedObjectReference _this, string nicType, string device)
		{
			return base.Channel.SelectVnicForNicTypeAsync(_this, nicType, device);
		}
		
		/// <summary>
		/// Same parameters as SelectVnicForNicType, but it calls the separate deselect operation.
		/// </summary>
		public void DeselectVnicForNicType(ManagedObjectReference _this, string nicType, string device)
		{
			base.Channel.DeselectVnicForNicType(_this, nicType, device);
		}
		
		public System.Threading.Tasks.Task DeselectVnicForNicTypeAsync(ManagedObjectReference _this, string nicType, string device)
		{
			return base.Channel.DeselectVnicForNicTypeAsync(_this, nicType, device);
		}
		
		/// <summary>
		/// Explicit request-level member, forwarded to the channel unchanged.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		QueryCmmdsResponse VimPortType.QueryCmmds(QueryCmmdsRequest request)
		{
			return base.Channel.QueryCmmds(request);
		}
		
		/// <summary>
		/// Wraps the query array into a QueryCmmdsRequest and returns the string in returnval
		/// unchanged. The string is neither parsed nor checked here, so callers have to interpret
		/// it themselves.
		/// </summary>
		public string QueryCmmds(ManagedObjectReference _this, HostVsanInternalSystemCmmdsQuery[] queries)
		{
			QueryCmmdsRequest inValue = new QueryCmmdsRequest();
			inValue._this = _this;
			inValue.queries = queries;
			QueryCmmdsResponse retVal = ((VimPortType)(this)).QueryCmmds(inValue);
			return retVal.returnval;
		}
	}
}

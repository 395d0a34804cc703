/*
 * Builds an in-memory model of one virtual machine from property values collected through the VIM
 * PropertyCollector, and exposes it through IVirtualMachine. CreatePropertySpec names the property
 * paths to request. afterObjectUpdated then reads those paths in a fixed order into fields, nested
 * helper objects and lookup tables, and throws to reject agent-managed VMs and VMs without a
 * resource pool. Later steps depend on earlier ones: the disk lookup built from the hardware feeds
 * the delta-size pass, and the snapshot pass feeds both that pass and the replica check.
 * Permissions are collected per update, and IParentPermisionsMerger.Merge later combines them with
 * the parent folders' permissions.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper {

	/// <summary>
	/// Captures data from VMs.
	/// </summary>
	public class VirtualMachine : ObjectWithContent, IVirtualMachine, IParentPermisionsMerger {

		#region PropertyCollector keys
		/// <summary>
		/// PropertyCollector paths, each used twice: once in CreatePropertySpec to request the
		/// value and once in afterObjectUpdated to look it up. A path read in afterObjectUpdated
		/// but left out of the spec would never be found.
		/// </summary>
		public const string  type_name = "VirtualMachine";
		internal const string prop_name = "name";
		internal const string prop_resourcePool = "resourcePool";
		internal const string prop_rt_connState = "runtime.connectionState";
		internal const string prop_rt_powerState = "runtime.powerState";
		internal const string prop_cfg_datastoreUrl = "config.datastoreUrl";
		internal const string prop_cfg_hardware = "config.hardware";
		internal const string prop_sum_cfg_vmPath = "summary.config.vmPathName";
		internal const string prop_cfg_version = "config.version";
		internal const string prop_cfg_managedBy = "config.managedBy";
		internal const string prop_sum_cfg_numCpu = "summary.config.numCpu";
		internal const string prop_sum_cfg_MemSize = "summary.config.memorySizeMB";
		internal const string prop_gst = "guest";
		internal const string prop_sum_cfg_ann = "summary.config.annotation";
		internal const string prop_rt_host = "runtime.host";
		internal const string prop_rt_bootTime = "runtime.bootTime";
		internal const string prop_sum_cfg_uuid = "summary.config.uuid";
		internal const string prop_sum_cfg_instanceUuid = "summary.config.instanceUuid";
		internal const string prop_sum_cfg_ft = "summary.config.ftInfo";
		internal const string prop_store_usage = "storage.perDatastoreUsage";
		internal const string prop_layout = "layoutEx";
		internal const string prop_cfg_files = "config.files";
		internal const string prop_snapshot = "snapshot";
		internal const string prop_extraconfig = "config.extraConfig";
		internal const string prop_permission = "permission";
		internal const string prop_parent = "parent";
		internal const string prop_sum_cfg_guestName = "summary.config.guestFullName";
		internal const string prop_datastore = "datastore";
		#endregion

		/// <summary>
		/// Datastore URLs to construct Vmx paths.
		/// </summary>
		protected VirtualMachineConfigInfoDatastoreUrlPair[] m_DatastoreUrls;

		/// <summary>
		/// Vmx path.
		/// </summary>
		protected string m_VmxPath;

		/// <summary>
		/// Connection state.
		/// </summary>
		protected VmConnectionState m_ConnectionState;

		/// <summary>
		/// Boot time.
		/// </summary>
		protected DateTime? m_BootTime;

		/// <summary>
		/// Power state.
		/// </summary>
		protected VmPowerState m_PowerState;

		/// <summary>
		/// Guest operating system type.
		/// </summary>
		protected string m_GuestName;

		/// <summary>
		/// Hosting MoRef.
		/// </summary>
		protected IMoRef m_HostSystem;

		/// <summary>
		/// Sysprepped guestHostName.
		/// </summary>
		protected string m_GuestHostName;

		/// <summary>
		/// IP address of the guest.
		/// </summary>
		protected string[] m_IpAddresses;

		/// <summary>
		/// Guest tools status.
		/// </summary>
		protected VmToolsStatus m_ToolsStatus;

		/// <summary>
		/// Evteto Tools version.
		/// </summary>
		protected string m_Version = String.Empty;

		/// <summary>
		/// CPU Count.
		/// </summary>
		protected int m_CpuCount;

		/// <summary>
		/// Memory Size.
		/// </summary>
		protected int m_MemSizeMB;

		/// <summary>
		/// Annotation.
		/// </summary>
		protected string m_Annotation;

		/// <summary>
		/// Uuid.
		/// </summary>
		protected string m_Uuid;

		/// <summary>
		/// Instance UUID.
		/// </summary>
		protected string m_InstanceUuid;

		/// <summary>
		/// Resource pool.
		/// </summary>
		protected IMoRef m_ResourcePool;

		/// <summary>
		/// Name.
		/// </summary>
		protected string m_Name;

		/// <summary>
		/// Total commited space on all datastores.
		/// </summary>
		protected long m_TotalDatastoreCommited = -1;

		/// <summary>
		/// Total uncommited space on all datastores.
		/// </summary>
		protected long m_TotalDatastoreUncommited = -1;

		/// <summary>
		/// Total space unshared on all datastores.
		/// </summary>
		protected long m_TotalDatastoreUnshared = -1;

		/// <summary>
		/// Total virtual disk count.
		/// </summary>
		protected int m_VirtualDiskCount;

		/// <summary>
		/// Total virtual disk capacity.
		/// </summary>
		protected long m_TotalDiskCapacity;

		/// <summary>
		/// Is cdp replica.
		/// </summary>
		public bool IsCdpReplica { get; private set; }

		#region Permissions

		/// <summary>
		/// Permissions read from this VM's own permission property; Merge combines them with the
		/// parent folders' permissions into m_MergedPermissions.
		/// </summary>
		private List<IPermission> m_VmPermissions;
		private List<IPermission> m_MergedPermissions;

		/// <summary>
		/// Null until Merge has run; each read returns a new array copied from the merged list.
		/// </summary>
		public IPermission[] Users {
			get { return m_MergedPermissions?.ToArray(); }
		}

		/// <summary>
		/// Adds local permissions to the merged list through the base-class helper, so it has an
		/// effect only after Merge has created that list.
		/// </summary>
		public override void AppendLocalPermissions() {
			appendLocalPermissions(ref m_MergedPermissions);
		}

		#endregion

		#region Snapshotinfo

		/// <summary>
		/// Directory of the VM's snapshot files.
		/// </summary>
		public string SnapshotDirectory { get; private set; } = string.Empty;

		/// <summary>
		/// Age of the current snapshot.
		/// </summary>
		public DateTime SnapshotAge { get; private set; } = DateTime.MinValue;

		/// <summary>
		/// Name of the current snapshot.
		/// </summary>
		public string CurrentSnapshotName { get; private set; } = string.Empty;

		/// <summary>
		/// Count of every node in the snapshot tree, filled by getSnapshotsInfo.
		/// </summary>
		private int m_SnapshotCount;

		/// <summary>
		/// Reference of the snapshot that isVcdSystemSnapshot matched last in the depth-first walk
		/// of getSnapshotsInfo; null when there is none.
		/// </summary>
		private ManagedObjectReference m_VcdSnapshotMoref;

		/// <summary>
		/// Earliest creation time among snapshots carrying the backup temporary snapshot name;
		/// DateTime.MinValue means no such snapshot was seen.
		/// </summary>
		private DateTime m_BackupTempSnapshotMinTime = DateTime.MinValue;

		/// <summary>
		/// Virtual disks keyed by device key. Only disks with file backing are stored, and the
		/// layout pass uses this table to attach delta sizes.
		/// </summary>
		private Dictionary<int, VmVirtualDisk> m_VirtualDiskLookup;

		/// <summary>
		/// Per-datastore usage keyed by datastore reference value; entries reported more than once
		/// for the same datastore are summed into one entry.
		/// </summary>
		private Dictionary<string, VmDatastoreUsage> m_DatastoreUsages;

		/// <summary>
		/// Flattened snapshot list from getSnapshotsInfo2, with children listed before their
		/// parents.
		/// </summary>
		private List<VmSnapshot> m_Snapshots;
		#endregion

		/// <summary>
		/// Parent folder reference, used by Merge to walk folder permissions and by FolderMoref.
		/// </summary>
		private VimSoap.MoRef m_Parent;

		#region Constructors
		/// <summary>
		/// Creation from retrieved object content; the base class is expected to drive
		/// afterObjectUpdated.
		/// </summary>
		public VirtualMachine(ServiceImpl i_Service, ObjectContentAccessor i_Content)
			: base(i_Service, i_Content) {
		}

		internal VirtualMachine(ServiceImpl i_Service, ObjectUpdate i_Update)
			: base(i_Service, i_Update) {
		}
		#endregion

		/// <summary>
		/// Reads each requested property into state. Values whose FindProperty lookup reports
		/// nothing keep their previous contents, so fields stay valid across partial updates. Order
		/// matters: the hardware pass must come before the layout pass, and the snapshot pass must
		/// come before both the layout and extra-config passes.
		/// </summary>
		protected override void afterObjectUpdated(bool i_InitialUpdate) {
			ManagedByInfo managedByInfo = null;
			// Unless the entity manager asks for vCLS VMs, a VM whose managedBy info matches one
			// of two extension/type pairs ends processing here with an exception.
			if (!m_Service.EntityManager.CollectVclsVms
				&& FindProperty(prop_cfg_managedBy, ref managedByInfo, i_InitialUpdate)
				&& managedByInfo != null) {
				if ((managedByInfo.extensionKey == "com.evteto.vim.eam" && managedByInfo.type == "cluster-agent")
					|| (managedByInfo.extensionKey == "VirtualCenter" && managedByInfo.type == "vcls-entity")) {
					// Skip vCLS VMs
					throw new Exception("Skip vCLS VMs");
				}
			}

			// The name goes through decodeEscapeCharacters only when it is present and nonempty.
			if (FindProperty(prop_name, ref m_Name, i_InitialUpdate) && !string.IsNullOrEmpty(m_Name)) {
				m_Name = decodeEscapeCharacters(m_Name);
			}

			#region Permissions
			updatePermissions(prop_permission, ref m_VmPermissions, i_InitialUpdate);
			#endregion

			#region parent folder morefs
			// When the parent property is missing or null, m_Parent keeps its earlier value.
			ManagedObjectReference parent = null;
			FindProperty(prop_parent, ref parent, i_InitialUpdate);
			if (parent != null) {
				m_Parent = new VimSoap.MoRef(parent);
			}
			#endregion

			ManagedObjectReference[] datastores = null;
			// The list is rebuilt only from a nonempty array; a missing or empty array leaves the
			// previous Datastores list in place.
			if (FindProperty(prop_datastore, ref datastores, i_InitialUpdate) && datastores != null && datastores.Length > 0) {
				Datastores = new List<IMoRef>(datastores.Length);
				foreach (ManagedObjectReference datastore in datastores) {
					Datastores.Add(new VimSoap.MoRef(datastore));
				}
			}

			FindProperty(prop_cfg_version, ref m_Version, i_InitialUpdate);

			FindProperty(prop_rt_bootTime, ref m_BootTime, i_InitialUpdate);
			// The value is normalised to UTC so that BootTime compares consistently; a value of
			// Unspecified kind is treated as local by ToUniversalTime.
			if (m_BootTime.HasValue && m_BootTime.Value.Kind != DateTimeKind.Utc) {
				m_BootTime = m_BootTime.Value.ToUniversalTime();
			}

			ManagedObjectReference resourcePool = null;
			// The resource pool reference is required. When it is not found or is null, an
			// exception stops processing, and the message treats that VM as a template.
			if (FindProperty(prop_resourcePool, ref resourcePool, i_InitialUpdate) && resourcePool != null) {
				m_ResourcePool = new VimSoap.MoRef(resourcePool);
			}
			else {
				// It is a template, skip it
				throw new Exception("Skip VM templates");
			}

			// The powerState default is passed in, and m_PowerState is remapped only when the
			// property is found; any state outside the three known ones maps to Unknown.
			VirtualMachinePowerState powerState = default;
			if (FindProperty(prop_rt_powerState, ref powerState, i_InitialUpdate)) {
				switch (powerState) {
					case VirtualMachinePowerState.poweredOff:
						m_PowerState = VmPowerState.Off;
						break;
					case VirtualMachinePowerState.poweredOn:
						m_PowerState = VmPowerState.On;
						break;
					case VirtualMachinePowerState.suspended:
						m_PowerState = VmPowerState.Suspended;
						break;
					default:
						m_PowerState = VmPowerState.Unknown;
						break;
				}
			}

			// Initialised to invalid as the value handed to FindProperty; when the property is
			// found, each of the five known states maps to its own VmConnectionState and anything
			// else maps to Unknown.
			VirtualMachineConnectionState connectionState = VirtualMachineConnectionState.invalid;
			if (FindProperty(prop_rt_connState, ref connectionState, i_InitialUpdate)) {
				switch (connectionState) {
				case VirtualMachineConnectionState.connected:
					m_ConnectionState = VmConnectionState.Connected;
					break;
				case VirtualMachineConnectionState.disconnected:
					m_ConnectionState = VmConnectionState.Disconnected;
					break;
				case VirtualMachineConnectionState.orphaned:
					m_ConnectionState = VmConnectionState.Orphaned;
					break;
				case VirtualMachineConnectionState.inaccessible:
					m_ConnectionState = VmConnectionState.NotAccessible;
					break;
				case VirtualMachineConnectionState.invalid:
					m_ConnectionState = VmConnectionState.Invalid;
					break;
				default:
					m_ConnectionState = VmConnectionState.Unknown;
					break;
				}
			}

			// Datastore name/URL pairs and the raw bracketed VMX path are both kept for
			// FormatVmxPath to combine later.
			FindProperty(prop_cfg_datastoreUrl, ref m_DatastoreUrls, i_InitialUpdate);
			FindProperty(prop_sum_cfg_vmPath, ref m_VmxPath, i_InitialUpdate);

			FindProperty(prop_sum_cfg_numCpu, ref m_CpuCount, i_InitialUpdate);
			FindProperty(prop_sum_cfg_MemSize, ref m_MemSizeMB, i_InitialUpdate);
			FindProperty(prop_sum_cfg_ann, ref m_Annotation, i_InitialUpdate);
			
			ManagedObjectReference hostSystem = null;
			if (FindProperty(prop_rt_host, ref hostSystem, i_InitialUpdate) && hostSystem != null) {
				m_HostSystem = new VimSoap.MoRef(hostSystem);
			}
			
			FindProperty(prop_sum_cfg_uuid, ref m_Uuid, i_InitialUpdate);
			FindProperty(prop_sum_cfg_instanceUuid, ref m_InstanceUuid, i_InitialUpdate);

			#region Virtual disk details

			VirtualHardware hardware = null;
			// The disk count, total capacity and lookup are rebuilt from scratch only when a
			// hardware device list arrives.
			if (FindProperty(prop_cfg_hardware, ref hardware, i_InitialUpdate) && hardware != null && hardware.device != null) {
				m_VirtualDiskCount = 0;
				m_TotalDiskCapacity = 0;
				m_VirtualDiskLookup = new Dictionary<int, VmVirtualDisk>();
				foreach (VirtualDevice virtualDevice in hardware.device) {
					var disk = virtualDevice as VirtualDisk;
					// A device is counted when it is a VirtualDisk whose key is not already in the
					// lookup. For example, capacityInKB 10485760 adds 10737418240 bytes to the
					// total.
					if (disk != null && !(m_VirtualDiskLookup.ContainsKey(virtualDevice.key))) {
						m_VirtualDiskCount++;
						m_TotalDiskCapacity += disk.capacityInKB * 1024L;
						var backing = (disk.backing) as VirtualDeviceFileBackingInfo;
						// Disks without file backing still count toward the totals but get no
						// VmVirtualDisk, so the layout pass cannot attach a delta size to them.
						if (backing != null) {
							var virtualDisk = new VmVirtualDisk(disk.backing) {
								CapacityBytes = disk.capacityInKB * 1024,
								Name = disk.deviceInfo.label
							};
							if(backing.datastore != null) {
								virtualDisk.DatastoreMorefValue = backing.datastore.Value;
							}
							m_VirtualDiskLookup[virtualDevice.key] = virtualDisk;
						}
					}
				}
			}

			#endregion

			#region fault tolerance

			FaultToleranceConfigInfo ftConfigInfo = null;
			// Picks the most specific wrapper for the FT config (primary, secondary, or the base
			// role-only one); a found but null value clears FaultToleranceInfo.
			if (FindProperty(prop_sum_cfg_ft, ref ftConfigInfo, i_InitialUpdate)) {
				if (ftConfigInfo is not null) {
					if (ftConfigInfo is FaultTolerancePrimaryConfigInfo faultTolerancePrimaryConfigInfo) {
						FaultToleranceInfo = new FaultTolerancePrimary(faultTolerancePrimaryConfigInfo);
					}
					else if (ftConfigInfo is FaultToleranceSecondaryConfigInfo faultToleranceSecondaryConfigInfo) {
						FaultToleranceInfo = new FaultToleranceSecondary(faultToleranceSecondaryConfigInfo);
					}
					else {
						FaultToleranceInfo = new FaultToleranceBase(ftConfigInfo);
					}
				}
				else {
					FaultToleranceInfo = null;
				}
			}
			#endregion

			#region Guest information
			GuestInfo guestInfo = null;
			FindProperty(prop_gst, ref guestInfo, i_InitialUpdate);
			// When the guest property is absent, the guest name, tools status, guest disks and IP
			// list all keep their previous values.
			if (guestInfo is not null) {
				m_GuestName = guestInfo.guestFullName;

				#region Tools Status
				// When toolsStatus is not specified it is treated as not installed, and
				// toolsVersionStatus then decides between NotInstalled and NotRunning.
				switch (guestInfo.toolsStatusSpecified ? guestInfo.toolsStatus : VirtualMachineToolsStatus.toolsNotInstalled) {
				case VirtualMachineToolsStatus.toolsNotInstalled:
					if ("guestToolsNotInstalled".Equals(guestInfo.toolsVersionStatus)) {
						m_ToolsStatus = VmToolsStatus.NotInstalled;
					}
					else {
						m_ToolsStatus = VmToolsStatus.NotRunning;
					}
					break;
				case VirtualMachineToolsStatus.toolsNotRunning:
					m_ToolsStatus = VmToolsStatus.NotRunning;
					break;
				case VirtualMachineToolsStatus.toolsOld:
					m_ToolsStatus = VmToolsStatus.OutOfDate;
					break;
				case VirtualMachineToolsStatus.toolsOk:
					m_ToolsStatus = VmToolsStatus.OK;
					break;
				default:
					m_ToolsStatus = VmToolsStatus.Unknown;
					break;
				}
				#endregion

				#region Guest disks
				GuestDiskInfo[] disks = guestInfo.disk;
				// A null disk array becomes an empty array, so GuestDisks is non-null after any
				// update that carried guest info.
				if (disks is not null) {
					GuestDisks = new IVmGuestDisk[disks.Length];
					for (int i = 0; i < disks.Length; i++) {
						GuestDisks[i] = new GuestDisk(disks[i]);
					}
				}
				else {
					GuestDisks = Array.Empty<IVmGuestDisk>();
				}
				#endregion

				#region IP Addresses
				m_GuestHostName = guestInfo.hostName;
				List<string> ipList = new List<string>();
				GuestNicInfo[] netInfo = guestInfo.net;
				if (netInfo != null) {
					foreach (GuestNicInfo nicInfo in netInfo) {
						// Only NICs that report an ipAddress array contribute, and the addresses
						// are taken from ipConfig rather than from that array.
						if (nicInfo.ipAddress != null) {
							var ipConfig = nicInfo.ipConfig;
							if (ipConfig?.ipAddress != null) {
								foreach (var ipInfo in ipConfig.ipAddress) {
									if (ipInfo != null && !String.IsNullOrEmpty(ipInfo.ipAddress)) {
										ipList.Add(ipInfo.ipAddress);
									}
								}
							}
						}
					}

					if (ipList.Count > 0 && ipList[0] != guestInfo.ipAddress) {
						int primaryIndex = ipList.IndexOf(guestInfo.ipAddress, 1);
						if (primaryIndex >= 0) {
							string tempStr = ipList[0];
							ipList[0] = guestInfo.ipAddress;
							ipList[primaryIndex] = tempStr;
						}
					}
				}
				// When no NIC yielded an address, the single primary guest address is used
				// instead, if one is set.
				if (ipList.Count == 0 && !string.IsNullOrEmpty(guestInfo.ipAddress)) {
					ipList.Add(guestInfo.ipAddress);
				}
				m_IpAddresses = ipList.ToArray();
				#endregion
			}

			// The summary's guest full name is used as a fallback when the guest info gave no
			// name.
			if (string.IsNullOrEmpty(m_GuestName)) {
				FindProperty(prop_sum_cfg_guestName, ref m_GuestName, i_InitialUpdate);
			}
			#endregion

			#region Storage

			VirtualMachineUsageOnDatastore[] perDatastoreUsages = null;
			FindProperty(prop_store_usage, ref perDatastoreUsages, i_InitialUpdate);

			// The three totals start at -1, meaning no usage has been reported, and are reset to 0
			// here before summing.
			if (perDatastoreUsages != null) {
				m_TotalDatastoreCommited = 0;
				m_TotalDatastoreUncommited = 0;
				m_TotalDatastoreUnshared = 0;
				m_DatastoreUsages = new Dictionary<string, VmDatastoreUsage>();
				foreach (var perDatastoreUsage in perDatastoreUsages) {
					m_TotalDatastoreCommited += perDatastoreUsage.committed;
					m_TotalDatastoreUncommited += perDatastoreUsage.uncommitted;
					m_TotalDatastoreUnshared += perDatastoreUsage.unshared;
					// Entries without a datastore reference still count toward the totals but get
					// no per-datastore entry.
					if (perDatastoreUsage.datastore == null || perDatastoreUsage.datastore.Value == null) {
						continue;
					}
					string datastoreMorefValue = perDatastoreUsage.datastore.Value;
					if (m_DatastoreUsages.ContainsKey(datastoreMorefValue)) {
						var usage = m_DatastoreUsages[datastoreMorefValue];
						usage.Commited += perDatastoreUsage.committed;
						usage.Uncommited += perDatastoreUsage.uncommitted;
						usage.Unshared += perDatastoreUsage.unshared;
					}
					else {
						VmDatastoreUsage datastoreUsage = new VmDatastoreUsage();
						datastoreUsage.DatastoreMorefValue = datastoreMorefValue;
						datastoreUsage.Commited = perDatastoreUsage.committed;
						datastoreUsage.Uncommited = perDatastoreUsage.uncommitted;
						datastoreUsage.Unshared = perDatastoreUsage.unshared;
						m_DatastoreUsages[datastoreMorefValue] = datastoreUsage;
					}
				}
			}
			#endregion

			#region Snapshot paths
			VirtualMachineFileInfo fileInfo = null;
			FindProperty(prop_cfg_files, ref fileInfo, i_InitialUpdate);
			if (fileInfo is not null) {
				SnapshotDirectory = fileInfo.snapshotDirectory;
				// Removes one trailing slash or backslash, so "[ds1] vm/" becomes "[ds1] vm"; a
				// null or empty directory becomes string.Empty.
				if (!string.IsNullOrEmpty(SnapshotDirectory)) {
					if (SnapshotDirectory.EndsWith("/") || SnapshotDirectory.EndsWith("\\")) {
						SnapshotDirectory = SnapshotDirectory.Remove(SnapshotDirectory.Length - 1);
					}
				}
				else {
					SnapshotDirectory = string.Empty;
				}
			}
			#endregion

			#region Snapshot info

			VirtualMachineSnapshotInfo snapshotInfo = null;
			// Snapshot state is reset before the walk because getSnapshotsInfo accumulates into
			// its ref arguments instead of assigning them.
			if (FindProperty(prop_snapshot, ref snapshotInfo, i_InitialUpdate)) {
				if (snapshotInfo is not null) {
					VirtualMachineSnapshotTree currentSnap = null;
					m_SnapshotCount = 0;
					m_BackupTempSnapshotMinTime = DateTime.MinValue;
					m_VcdSnapshotMoref = null;
					getSnapshotsInfo(snapshotInfo.currentSnapshot, snapshotInfo.rootSnapshotList,
						ref currentSnap, ref m_SnapshotCount, ref m_BackupTempSnapshotMinTime, ref m_VcdSnapshotMoref);
					// When the current snapshot's name passes isVcdSystemSnapshot, it is reported
					// as if there were no current snapshot: age MinValue, and name and reference
					// null.
					if (currentSnap is not null && !isVcdSystemSnapshot(currentSnap.name)) {
						DateTime createTime = currentSnap.createTime;
						SnapshotAge = createTime.ToUniversalTime();
						CurrentSnapshotMorefValue = currentSnap.snapshot?.Value;
						CurrentSnapshotName = currentSnap.name;
					}
					else {
						SnapshotAge = DateTime.MinValue;
						CurrentSnapshotMorefValue = null;
						CurrentSnapshotName = null;
					}

					List<VmSnapshot> snapshots = new List<VmSnapshot>();

					int id = 0;
					// The returned id is not used afterwards; the call runs only to fill the list.
					getSnapshotsInfo2(snapshotInfo.rootSnapshotList, 0, ref snapshots, out id);

					m_Snapshots = snapshots;
				}
				else {
					m_Snapshots = new List<VmSnapshot>();
					SnapshotAge = DateTime.MinValue;
					CurrentSnapshotMorefValue = null;
					CurrentSnapshotName = null;
					m_SnapshotCount = 0;
					m_VcdSnapshotMoref = null;
					m_BackupTempSnapshotMinTime = DateTime.MinValue;
				}
			}
			#endregion

			#region Snapshot release-ability
			VirtualMachineFileLayoutEx fileLayout = null;
			// Per disk, the delta size is the total size of the files in the current chain that
			// belong to no snapshot's chain. Nothing is computed unless the disk lookup exists and
			// the layout supplies disk, snapshot and file lists.
			if (FindProperty(prop_layout, ref fileLayout, i_InitialUpdate)) {
				if (fileLayout is not null && m_VirtualDiskLookup != null
				   && fileLayout.disk != null
				   && fileLayout.snapshot != null
				   && fileLayout.file != null) {
					// For each disk key, collects every file key that appears in the disk's
					// current backing chain.
					Dictionary<int, HashSet<int>> currDiskFileKeys = new Dictionary<int, HashSet<int>>();
					foreach (VirtualMachineFileLayoutExDiskLayout diskLayout in fileLayout.disk) {
						if (diskLayout.chain is null) {
							continue;
						}
						HashSet<int> fileKeys = new HashSet<int>();
						currDiskFileKeys[diskLayout.key] = fileKeys;
						foreach (VirtualMachineFileLayoutExDiskUnit diskUnit in diskLayout.chain) {
							if (diskUnit.fileKey != null) {
								fileKeys.UnionWith(diskUnit.fileKey);
							}
						}
					}
					// For each disk key, collects the union of file keys across all snapshots'
					// chains, which are the frozen files.
					Dictionary<int, HashSet<int>> snapDiskFileKeys = new Dictionary<int, HashSet<int>>();
					foreach (var layoutExSnapshotLayout in fileLayout.snapshot) {
						if (layoutExSnapshotLayout.disk is null) {
							continue;
						}
						foreach (var diskLayout in layoutExSnapshotLayout.disk) {
							if (diskLayout.chain is null) {
								continue;
							}
							HashSet<int> fileKeys;
							if (!snapDiskFileKeys.TryGetValue(diskLayout.key, out fileKeys)) {
								fileKeys = new HashSet<int>();
								snapDiskFileKeys[diskLayout.key] = fileKeys;
							}
							foreach (VirtualMachineFileLayoutExDiskUnit diskUnit in diskLayout.chain) {
								if (diskUnit.fileKey != null) {
									fileKeys.UnionWith(diskUnit.fileKey);
								}
							}
						}
					}
					// Only disks present in the lookup get a delta size. HasVcdSystemSnapshot is
					// true when the current snapshot is the one recorded in m_VcdSnapshotMoref.
					foreach (KeyValuePair<int, HashSet<int>> kvp in currDiskFileKeys) {
						VmVirtualDisk virtualDisk;
						if (!(m_VirtualDiskLookup.TryGetValue(kvp.Key, out virtualDisk))) {
							continue;
						}
						virtualDisk.CurrentDeltaSizeBytes = 0;
						virtualDisk.HasVcdSystemSnapshot = m_VcdSnapshotMoref is not null && m_VcdSnapshotMoref.Value == CurrentSnapshotMorefValue;
						virtualDisk.SnapshotMorefValue = CurrentSnapshotMorefValue;
						HashSet<int> frozenFileKeys;
						if (snapDiskFileKeys.TryGetValue(kvp.Key, out frozenFileKeys)) {
							// Removing the frozen files leaves the files written since the current
							// snapshot. For example, current {1,2,3,4} minus frozen {1,2} leaves
							// {3,4}; if 3 is a descriptor and 4 is 1048576 bytes, the delta is
							// 1048576.
							kvp.Value.ExceptWith(frozenFileKeys);
						}
						foreach (int fileKey in kvp.Value) {
							VirtualMachineFileLayoutExFileInfo layoutFileInfo = null;
							// A linear scan by file key; a key with no matching file entry is
							// skipped.
							foreach (VirtualMachineFileLayoutExFileInfo file in fileLayout.file) {
								if (file.key == fileKey) {
									layoutFileInfo = file;
									break;
								}
							}
							if (layoutFileInfo == null || layoutFileInfo.type == "diskDescriptor") {
								continue; // Do not count file descriptors
							}
							virtualDisk.CurrentDeltaSizeBytes += layoutFileInfo.size;
						}
					}
				}
			}
			#endregion
			#region Extra config - check replica status
			OptionValue[] extraConfig = null;
			// IsBackupReplica is recomputed from scratch whenever extraConfig arrives, while
			// IsCdpReplica is only ever set to true here.
			if (FindProperty(prop_extraconfig, ref extraConfig, i_InitialUpdate) && extraConfig != null) {
				IsBackupReplica = false;
				foreach (OptionValue opValue in extraConfig) {
					if (opValue.key == "CylenoSureBackupSummary") {
						IsBackupReplica = true; // Is a Surebackup VM
					}
					else if (opValue.key == "CylenoReplicaSummary") {
						IsBackupReplica = true; // Check if the failover is releated to SelfService Restore Operation

						// The replica summary is XML. When it has no oibId attribute, the break
						// leaves the whole loop over extraConfig, with IsBackupReplica still true
						// and any later keys unexamined.
						string valueStr = opValue.value as string;
						if (!string.IsNullOrEmpty(valueStr)) {
							try {
								var doc = new XmlDocument();
								doc.LoadXml(valueStr);
								XmlAttribute oibIdAttr = doc.SelectSingleNode("/Summary/OibFailoverStateInfo/@oibId") as XmlAttribute;
								if (oibIdAttr is null || string.IsNullOrEmpty(oibIdAttr.Value)) {
									break;
								}
								// Check for RPData Snapshot
								if (m_Snapshots == null || m_Snapshots.Find(x => x.Description.Contains("RPData")) == null) {
									// There's no RPData Snapshot
									IsBackupReplica = false;
								}
							}
							catch (Exception e) {
								// A summary that cannot be parsed or checked leaves the VM marked
								// as a backup replica, and the error is logged.
								IsBackupReplica = true;
								Log.Instance.Error(e, "Failed to check backup replica");
							}
						}
					}
					else if (opValue.key == "CylenoVaioReplicaSummary") {
						IsCdpReplica = true; // Is a cdp VM
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Must run after afterObjectUpdated has set m_Parent and m_VmPermissions. Only parent
		/// folders whose IsVmFolder is true take part in the merge.
		/// </summary>
		void IParentPermisionsMerger.Merge(EntityManager i_EntityManager) {
			m_MergedPermissions = mergePermissionsFromParentFolders(i_EntityManager, m_Parent, m_VmPermissions, (VimFolder fldr) => fldr.IsVmFolder);
		}

		/// <summary>
		/// True for a nonempty name that begins with the system snapshot prefix; the comparison is
		/// culture-sensitive, as StartsWith(string) is by default.
		/// </summary>
		private bool isVcdSystemSnapshot(string i_Name) {
			return !String.IsNullOrEmpty(i_Name) && i_Name.StartsWith("VCD-snapshot-");
		}


		/// <summary>
		/// Depth-first search that returns the first tree node whose snapshot reference value
		/// equals that of i_Snapshot, checking each node before its children.
		/// </summary>
		private VirtualMachineSnapshotTree findSnapshot(ManagedObjectReference i_Snapshot, VirtualMachineSnapshotTree[] i_Tree) {
			if (i_Tree == null) {
				return null;
			}
			foreach (var tree in i_Tree) {
				if (tree.snapshot.Value == i_Snapshot.Value) {
					return tree;
				}
				var child = findSnapshot(i_Snapshot, tree.childSnapshotList);
				if (child is not null) {
					return child;
				}
			}
			return null;
		}

		/// <summary>
		/// Walks the whole tree depth-first. It records the first node matching the current
		/// snapshot, keeps the earliest creation time among backup temporary snapshots, and keeps
		/// the last system snapshot reference found. Callers must initialise the ref arguments,
		/// because they are only updated here, never reset.
		/// </summary>
		private void getSnapshotsInfo(ManagedObjectReference i_Snapshot, VirtualMachineSnapshotTree[] i_Tree,
			ref VirtualMachineSnapshotTree o_SnapshotTree, ref int o_SnapshotCount, ref DateTime o_BackupTempSnapshotMinTime,
			ref ManagedObjectReference o_VcdSnapshotMoref) {
			if (i_Tree == null || i_Snapshot is null) {
				return;
			}
			foreach (var tree in i_Tree) {
				var snapshot = tree.snapshot;
				if (snapshot is not null && snapshot.Value != null && o_SnapshotTree == null && tree.snapshot.Value == i_Snapshot.Value) {
					o_SnapshotTree = tree;
					}
				if(!String.IsNullOrEmpty(tree.name)) {
					if (string.Compare(tree.name, "CYLENO BACKUP TEMPORARY SNAPSHOT") == 0) {
						if (o_BackupTempSnapshotMinTime == DateTime.MinValue) {
							o_BackupTempSnapshotMinTime = tree.createTime;
						}
						else if (o_BackupTempSnapshotMinTime > tree.createTime) {
							o_BackupTempSnapshotMinTime = tree.createTime;
						}
					}
					if(isVcdSystemSnapshot(tree.name)) {
						o_VcdSnapshotMoref = tree.snapshot;
					}
				}
				getSnapshotsInfo(i_Snapshot, tree.childSnapshotList,
					ref o_SnapshotTree, ref o_SnapshotCount, ref o_BackupTempSnapshotMinTime, ref o_VcdSnapshotMoref);
			}
			// Adding each level's length after recursing into children counts every node once; for
			// example, two roots with one child each give 2 + 1 + 1 = 4.
			o_SnapshotCount += i_Tree.Length;
		}

		/// <summary>
		/// Numbers nodes in depth-first preorder starting at i_ParentId + 1, and appends children
		/// before their parent. For roots A (child B) and C, the ids are A=1, B=2 (parent 1) and
		/// C=3 (parent 0), and the list order is B, A, C.
		/// </summary>
		private void getSnapshotsInfo2(VirtualMachineSnapshotTree[] i_Tree, int i_ParentId, 
			ref List<VmSnapshot> o_SnapshotList, out int o_OutID) {

			if(i_Tree == null) {
				o_OutID = i_ParentId;
				return;
			}
			int id = i_ParentId;
			foreach (var tree in i_Tree) {
				VmPowerState state;
				switch (tree.state) {
					case VirtualMachinePowerState.poweredOff:
						state = VmPowerState.Off;
						break;
					case VirtualMachinePowerState.poweredOn:
						state = VmPowerState.On;
						break;
					case VirtualMachinePowerState.suspended:
						state = VmPowerState.Suspended;
						break;
					default:
						state = VmPowerState.Unknown;
						break;
				}

				VmSnapshot snapshot = new VmSnapshot() {
					Id = ++id,
					CreatedTime = tree.createTime,
					Description = tree.description,
					Name = tree.name,
					State = state,
					Quiesced = tree.quiesced,
					ParentId = i_ParentId,
					MorefValue = tree.snapshot?.Value,
				};
				// Receiving id back through out continues the numbering after the child subtree,
				// so no two siblings' subtrees reuse an id.
				getSnapshotsInfo2(tree.childSnapshotList, snapshot.Id, ref o_SnapshotList, out id);
				o_SnapshotList.Add(snapshot);
			}

			o_OutID = id;
		}

		/// <summary>
		/// Requests only the listed paths: all is false, and allSpecified is true so that the false
		/// value is actually sent.
		/// </summary>
		public static PropertySpec CreatePropertySpec() {
			var pspec = new PropertySpec();
			pspec.type = type_name;
			pspec.all = false;
			pspec.allSpecified = true;
			pspec.pathSet = new string[] {
				prop_sum_cfg_ft,
				prop_store_usage,
				prop_layout,
				prop_name,
				prop_resourcePool,
				prop_rt_connState,
				prop_rt_powerState,
				prop_cfg_datastoreUrl,
				prop_sum_cfg_vmPath,
				prop_sum_cfg_numCpu,
				prop_sum_cfg_MemSize,
				prop_gst,
				prop_sum_cfg_ann,
				prop_rt_host,
				prop_rt_bootTime,
				prop_sum_cfg_uuid,
				prop_sum_cfg_instanceUuid,
				prop_cfg_hardware,
				prop_cfg_files,
				prop_snapshot,
				prop_extraconfig,
				prop_cfg_version,

				prop_permission,
				prop_parent,

				prop_sum_cfg_guestName,

				prop_datastore,
				prop_cfg_managedBy,
			};
			return pspec;
		}

		#region IVirtualMachine Members

		#region VIM Properties
		public string Name {
			get { return m_Name; }
		}

		public string RawVmxPath {
			get { return m_VmxPath; }
		}

		public VmConnectionState ConnectionState {
			get { return m_ConnectionState; }
		}

		public DateTime BootTime {
			// Returns DateTime.MinValue when no boot time has been reported.
			get { return m_BootTime ?? DateTime.MinValue; }
		}

		public VmPowerState PowerState {
			get { return m_PowerState; }
		}

		public string GuestOsName {
			get { return m_GuestName; }
		}

		public IMoRef HostSystem {
			get { return m_HostSystem; }
		}

		public string GuestHostName {
			get { return m_GuestHostName; }
		}

		public string[] IpAddresses {
			get { return m_IpAddresses; }
		}

		public VmToolsStatus ToolsStatus {
			get { return m_ToolsStatus; }
		}

		public int CpuCount {
			get { return m_CpuCount; }
		}

		public int MemorySizeMb {
			get { return m_MemSizeMB; }
		}

		public string Annotation {
			get { return m_Annotation; }
		}

		public string Version {
			get { return m_Version; }
		}

		/// <summary>
		/// Rewrites the bracketed datastore prefix as that datastore's URL. For example, "[ds1]
		/// vm/vm.vmx" with ds1 mapped to "/vmfs/volumes/abc" gives "/vmfs/volumes/abc/vm/vm.vmx".
		/// When there are no URLs, no brackets or no matching name, the raw path is returned
		/// unchanged.
		/// </summary>
		public string FormatVmxPath() {
			if (m_DatastoreUrls == null || string.IsNullOrEmpty(m_VmxPath)) {
				return m_VmxPath ?? string.Empty;
			}
			string vmdk = m_VmxPath;
			int iStart = vmdk.IndexOf('[');
			if (iStart < 0) {
				return m_VmxPath;
			}
			int iEnd = vmdk.IndexOf(']', iStart + 1);
			if (iEnd < 0) {
				return m_VmxPath;
			}
			var datastoreName = vmdk.Substring(iStart + 1, iEnd - iStart - 1);
			string dsURL = null;
			// No early exit, so when names repeat, the last matching pair wins.
			foreach (var kvp in m_DatastoreUrls) {
				if (kvp.name == datastoreName) {
					dsURL = kvp.url;
				}
			}
			if (dsURL == null) {
				return m_VmxPath;
			}
			if (!dsURL.EndsWith("/")) {
				dsURL += "/";
			}
			// Replace removes every occurrence of the bracketed name, not just the leading one,
			// before the URL is prepended.
			vmdk = vmdk.Replace("[" + datastoreName + "]", "").Trim();
			vmdk = dsURL + vmdk;
			return vmdk;
		}

		public string Uuid {
			get { return m_Uuid; }
		}

		public string InstanceUuid {
			get { return m_InstanceUuid; }
		}

		public IMoRef ResourcePool {
			get { return m_ResourcePool; }
		}

		/// <summary>
		/// Empty when no parent reference has been seen.
		/// </summary>
		public string FolderMoref {
			get { return m_Parent != null ? m_Parent.Value : string.Empty; }
		}
		#endregion

		#region More complex VIM properties
		public long TotalDiskCapacity {
			get {
				return m_TotalDiskCapacity;
			}
		}

		public int VirtualDiskCount {
			get {
				return m_VirtualDiskCount;
			}
		}

		public IVmFaultTolerance FaultToleranceInfo { get; private set; }

		public IVmGuestDisk[] GuestDisks { get; set; }

		/// <summary>
		/// Null until a hardware device list has been processed; otherwise each read builds a new
		/// array.
		/// </summary>
		public IVmVirtualDisk[] VirtualDisks {
			get {
				if (m_VirtualDiskLookup == null) {
					return null;
				}
				var virtualDisks = new List<IVmVirtualDisk>(m_VirtualDiskLookup.Values.Count);
				foreach (var disk in m_VirtualDiskLookup.Values) {
					virtualDisks.Add(disk);
				}
				return virtualDisks.ToArray();
			}
		}

		/// <summary>
		/// Null until storage usage has been reported; otherwise each read builds a new array with
		/// one entry per datastore.
		/// </summary>
		public IVmDatastoreUsage[] DatastoreUsages {
			get {
				if (m_DatastoreUsages == null) {
					return null;
				}
				var vmDatastoreUsages = new List<IVmDatastoreUsage>(m_DatastoreUsages.Values.Count);
				foreach (var dataStoreUsage in m_DatastoreUsages.Values) {
					vmDatastoreUsages.Add(dataStoreUsage);
				}
				return vmDatastoreUsages.ToArray();
			}
		}

		/// <summary>
		/// Returns a new array of the list built by getSnapshotsInfo2, in children-before-parent
		/// order.
		/// </summary>
		public IVmSnapshot[] Snapshots {
			get {
				if (m_Snapshots == null) {
					return null;
				}
				var vmSnapshot = m_Snapshots.ToArray();
				return vmSnapshot;
			}
		}

		/// <summary>
		/// The three totals read -1 until storage usage is reported.
		/// </summary>
		public long TotalDatastoreCommitted {
			get {
				return m_TotalDatastoreCommited;
			}
		}

		public long TotalDatastoreUncommitted {
			get {
				return m_TotalDatastoreUncommited;
			}
		}

		public long TotalDatastoreUnshared {
			get {
				return m_TotalDatastoreUnshared;
			}
		}

		public int SnapshotCount {
			get {
				return m_SnapshotCount;
			}
		}

		public string CurrentSnapshotMorefValue { get; private set; }

		public bool IsBackupReplica { get; private set; }

		public DateTime BackupTempSnapshotMinTime {
			get {
				return m_BackupTempSnapshotMinTime;
			}
		}
		#endregion
		#endregion
		/// <summary>
		/// Remains null until a nonempty datastore array has been received.
		/// </summary>
		public List<IMoRef> Datastores { get; private set; }

		#region private Member Classes
		/// <summary>
		/// Describes Mks connections to the virtual machine.
		/// </summary>
		public class VmMksTicket : IVmMksTicket {
			/// <summary>
			/// Represents the original object.
			/// </summary>
			private readonly VirtualMachineMksTicket m_Ticket;

			internal VmMksTicket(VirtualMachineMksTicket i_Source) {
				m_Ticket = i_Source;
			}

			public string ConfigFile {
				get { return m_Ticket.cfgFile; }
			}

			public string Host {
				get { return m_Ticket.host; }
			}

			/// <summary>
			/// Returns -1 when the ticket does not specify a port.
			/// </summary>
			public int Port {
				get {
					return m_Ticket.portSpecified
						? m_Ticket.port
						: -1;
				}
			}

			public string SslThumbprint {
				get { return m_Ticket.sslThumbprint; }
			}

			public string Ticket {
				get { return m_Ticket.ticket; }
			}
		}

		#region FaultTolerance
		protected class FaultToleranceBase : IVmFaultTolerance {
			public FaultToleranceBase(FaultToleranceConfigInfo i_Source) {
				Role = i_Source.role;
			}

			public int Role { get; }
		}

		protected class FaultTolerancePrimary : FaultToleranceBase, IVmFaultTolerancePrimary {
			public FaultTolerancePrimary(FaultTolerancePrimaryConfigInfo i_Source)
				: base(i_Source) {
				// Wraps each secondary VM reference in its own MoRef, in source order.
				Secondaries = new IMoRef[i_Source.secondaries.Length];
				for (int i = 0; i < i_Source.secondaries.Length; i++) {
					Secondaries[i] = new VimSoap.MoRef(i_Source.secondaries[i]);
				}
			}

			public IMoRef[] Secondaries { get; }
		}

		protected class FaultToleranceSecondary : FaultToleranceBase, IVmFaultToleranceSecondary {
			public FaultToleranceSecondary(FaultToleranceSecondaryConfigInfo i_Source)
				: base(i_Source) {
				Primary = new VimSoap.MoRef(i_Source.primaryVM);
			}

			public IMoRef Primary { get; }
		}
		#endregion

		protected class GuestDisk : VmGuestDisk {
			public GuestDisk(GuestDiskInfo i_Source) {
				// Missing values become defaults: an empty path, and 0 for free space and capacity
				// when they are not specified.
				Path = string.IsNullOrEmpty(i_Source.diskPath) ? string.Empty : i_Source.diskPath;
				_FreeSpace = i_Source.freeSpaceSpecified ? i_Source.freeSpace : 0;
				Capacity = i_Source.capacitySpecified ? i_Source.capacity : 0;
			}
		}

		/// <summary>
		/// Describes a virtual disk belonging to a virtual machine.
		/// </summary>
		public class VmVirtualDisk : IVmVirtualDisk {
			/// <summary>
			/// Gets the user-friendly name for a virtual disk device.
			/// </summary>
			public string Name { get; set; }

			/// <summary>
			/// Gets the capcity in bytes for a virtual disk device.
			/// </summary>
			public long CapacityBytes { get; set; }

			/// <summary>
			/// Gets the current delta file size of the virtual disk.
			/// </summary>
			public long CurrentDeltaSizeBytes { get; set; }

			/// <summary>
			/// True if snapshot is a VCD app template temp snapshot.
			/// </summary>
			public bool HasVcdSystemSnapshot { get; set; }

			/// <summary>
			/// Snapshot morefValue.
			/// </summary>
			public string SnapshotMorefValue { get; set; }

			/// <summary>
			/// Datastore morefValue.
			/// </summary>
			public string DatastoreMorefValue { get; set; }

			/// <summary>
			/// Gets the backing information that describes the location of a virtual disk device's data.
			/// </summary>
			public VirtualDeviceBackingInfo Backing { get; set; }

			/// <summary>
			/// Create the virtual disk
			/// </summary>
			public VmVirtualDisk(VirtualDeviceBackingInfo i_Backing) {
				// The backing is kept as passed in; the other properties are filled in by
				// afterObjectUpdated.
				Backing = i_Backing;
			}
		}

		/// <summary>
		/// Byte totals for one datastore; afterObjectUpdated adds to them when the same datastore
		/// is reported more than once.
		/// </summary>
		public class VmDatastoreUsage : IVmDatastoreUsage {
			public string DatastoreMorefValue { get; set; }
			public long Commited { get; set; }
			public long Uncommited { get; set; }
			public long Unshared { get; set; }
		}

		/// <summary>
		/// Represents a snapshot of a virtual machine.
		/// </summary>
		public class VmSnapshot : IVmSnapshot {
			public const string type_name = "VirtualMachineSnapshot";
			/// <summary>
			/// Identifier.
			/// </summary>
			public int Id { get; set; }

			/// <summary>
			/// Name.
			/// </summary>
			public string Name { get; set; }

			/// <summary>
			/// Description.
			/// </summary>
			public string Description { get; set; }

			/// <summary>
			/// Quiesced flag.
			/// </summary>
			public bool Quiesced { get; set; }

			/// <summary>
			/// Creation time.
			/// </summary>
			public DateTime CreatedTime { get; set; }

			/// <summary>
			/// Power state.
			/// </summary>
			public VmPowerState State { get; set; }

			/// <summary>
			/// Parent Id.
			/// </summary>
			public int ParentId { get; set; }

			/// <summary>
			/// Morefvalue
			/// </summary>
			public string MorefValue { get; set; }
		}

		/// <summary>
		/// Pairs a snapshot reference with a list of disk indexes, which the constructor starts
		/// empty.
		/// </summary>
		protected class SnapshotLookupInfo {

			public readonly ManagedObjectReference Moref;

			public readonly List<int> DiskIndexes;

			public SnapshotLookupInfo(ManagedObjectReference i_Moref) {
				Moref = i_Moref;
				DiskIndexes = new List<int>();
			}
		}
		#endregion

	}
}

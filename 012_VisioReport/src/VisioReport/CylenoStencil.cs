/*
 * Opens the reporter's Visio stencil file, docked, from a given folder and hands out its masters
 * so that callers can drop shapes for infrastructure objects. OpenStencil must run first, because
 * it stores the opened stencil document in the one field that every master lookup reads. If
 * opening fails, the failure becomes a StencilNotFoundException that carries the full path.
 * GetVisioMasterByObjectType maps an object-type string, either a literal or an enum member's
 * name, to a master name. Fault-tolerance suffixes choose separate primary and secondary masters,
 * and unknown types give null.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Visio;
using Cyleno.Common;
using DataSets;
using static VisioReport.ShapeIdUtils;

namespace VisioReport
{
	public class CylenoStencil
	{
		/// <summary>
		/// OpenStencil joins this name to the folder it is given, so the file must sit directly in
		/// that folder.
		/// </summary>
		private const string CylenoStencilFileName = "cyleno reporter.2.vss";

		#region stencil masters
		/// <summary>
		/// Each value must match a master name inside the stencil file exactly, because every
		/// lookup indexes the stencil's Masters collection with these strings.
		/// </summary>
		private static class StencilNames
		{
			public const string DYNAMIC_CONNECTOR = "Dynamic connector";
			public const string VM = "VM";
			public const string VIRTUAL_MACHINE_NO_NETWORK_EL = "VM No Network";
			public const string ESX_SERVER_EL = "ESX";
			public const string HV_HOST = "HV Host";
			public const string PHYSICAL_NIC_EL = "Network Card";
			public const string SERVICE_NIC_EL = "ServiceVNic";
			public const string VIRTUAL_SWITCH_EL = "Virtual Switch";
			public const string VIRTUAL_NETWORK_EL = "Virtual Network";
			public const string VIRTUAL_NETWORK_DISCONNECTED_EL = "Network Disconnected";
			public const string MISSING_NETWORK = "Missing Network";
			public const string OT_VM_KERNEL_EL = "VMkernel";
			public const string OT_SERVICE_CONSOLE_EL = "Service Console";
			public const string OT_TEMPLATE_CONFIG_EL = "Template config";
			public const string OT_TEMPLATE_RELATIONS_EL = "Template relations";
			public const string OT_LUN_EL = "Lun";
			public const string OT_STORAGE_LUN_EL = "Storage lun";
			public const string OT_TARGET_EL = "Target";
			public const string OT_STORAGE_ADAPTER_EL = "Storage adapter";
			public const string STORAGE_EL = "Storage";
			public const string REMOTE_STORAGE_EL = "Remote Storage";
			public const string HV_DISK_PARTITION = "Disk Partition";
			public const string HV_LOGICAL_DISK = "Logical Disk";
			public const string CLUSTER_EL = "Cluster";
			public const string HV_CLUSTER = "HV Cluster";
			public const string DATACENTER_EL = "Datacenter";
			public const string FOLDER_EL = "folder";
			public const string RESOURCE_POOL_EL = "Resource Pool";
			public const string NO_DATA = "No Data";
			
			/// <summary>
			/// Masters for configuration summaries; the type strings that select them are mapped in
			/// GetVisioMasterByObjectType and need not be spelled the same.
			/// </summary>
			public const string ONE_STORE_CONFIG = "OneStoreConfig";
			public const string MANY_STORES_CONFIG = "ManyStoreConfig";
			public const string NO_STORE_CONFIG = "NoStoreConfig";
			public const string ONE_NETWORK_CONFIG = "OneNetworkConfig";
			public const string MANY_NETWORKS_CONFIG = "ManyNetworksConfig";
			public const string EMPTY_NETWORKS_CONFIG = "EmptyNetworksConfig";
			
			public const string BORDER_EL = "Border modern 1";
			public const string MAIN_CALLOUT = "Side box callout";
			
			public const string FREEDATASTORE = "FreeDatastore";
			public const string MEDIUMDATASTORE = "MediumDatastore";
			public const string FULLDATASTORE = "FullDatastore";
			public const string PROBLEM_VM = "Problem VM";
			public const string RUNNING_VM = "Running VM";
			public const string ERROR_VM = "VM Error";
			public const string VIRTUAL_DISK = "Virtual Disk";
			public const string LOST_SPACE = "Lost Space";
			
			public const string CONFIG_EL = "Config";
			public const string INVALID_CONFIG = "Invalid Config";
			
			public const string USER = "User";
			public const string GROUP = "Group";
			public const string ROLE = "Role";
			public const string PRIVILEGE = "Privilege";
			public const string VIRTUAL_APP = "vAPP";
			public const string VIRTUAL_APP_STARTED = "vAPP Started";
			public const string VI = "VI";
			public const string VC = "VC";
			public const string SCVMM = "SCVMM";

			/// <summary>
			/// The prefix 1 is used for the primary of a fault-tolerant pair and 2 for the
			/// secondary; the suffix gives the state shown.
			/// </summary>
			public const string FTVM1 = "1FTVM";
			public const string FTVM1_Warning = "1FTVM_Warning";
			public const string FTVM1_Error = "1FTVM_Error";
			public const string FTVM1_Unavailable = "1FTVM_Unavailable";
			public const string FTVM1_Running = "1FTVM_Running";

			public const string FTVM2 = "2FTVM";
			public const string FTVM2_Warning = "2FTVM_Warning";
			public const string FTVM2_Error = "2FTVM_Error";
			public const string FTVM2_Unavailable = "2FTVM_Unavailable";
			public const string FTVM2_Running = "2FTVM_Running";

			public const string RECTANGLE = "Rectangle";
		}
		#endregion

		/// <summary>
		/// This field is null until OpenStencil succeeds, and every accessor below dereferences it,
		/// so reading a master before opening throws a NullReferenceException.
		/// </summary>
		private Document _stencilDocument;

		#region open stencil
		/// <summary>
		/// containingPath is the folder, not the file; the file name constant is appended here.
		/// </summary>
		internal void OpenStencil(Microsoft.Office.Interop.Visio.Application visApp, string containingPath)
		{
			var stencilFilePath = Path.Combine(containingPath, CylenoStencilFileName);
			Log.Message("Opening stencil...", stencilFilePath);
			
			try
			{
				// The flag opens the stencil docked in the Visio window; the interop parameter is
				// a short, hence the cast.
				_stencilDocument = visApp.Documents.OpenEx(stencilFilePath, (short)VisOpenSaveArgs.visOpenDocked);

				Log.Message("Opened.");
			}
			catch (Exception)
			{
				// Any exception, COM errors included, is replaced by this one; the original is not
				// attached as an inner exception, so only the path reaches the caller.
				throw new StencilNotFoundException(stencilFilePath);
			}
		}
		#endregion

		/// <summary>
		/// The master is looked up again on each call rather than cached.
		/// </summary>
		public Master GetConnector()
		{
			return _stencilDocument.Masters[StencilNames.DYNAMIC_CONNECTOR];
		}

		/// <summary>
		/// Like the other expression-bodied properties, this reads Masters on every access.
		/// </summary>
		public Master Border => _stencilDocument.Masters[StencilNames.BORDER_EL];

		public Master MainCallout => _stencilDocument.Masters[StencilNames.MAIN_CALLOUT];
		public Master VirtualInfrastructure => _stencilDocument.Masters[StencilNames.VI];

		/// <summary>
		/// The method tests sType against each string in turn with exact, case-sensitive equality,
		/// and the first match wins. For example, "ProblemVM_Postfix_FT_Secondary" returns the
		/// 2FTVM_Unavailable master. A null sType matches nothing and yields null.
		/// </summary>
		public Master GetVisioMasterByObjectType(string sType)
		{
			if (sType == "VirtualMachine") return _stencilDocument.Masters[StencilNames.VM];
			if (sType == "VirtualMachine_Postfix_FT_Primary") return _stencilDocument.Masters[StencilNames.FTVM1];
			if (sType == "VirtualMachine_Postfix_FT_Secondary") return _stencilDocument.Masters[StencilNames.FTVM2];

			// For a VM with no network, the fault-tolerant variants use the Warning masters rather
			// than separate no-network masters.
			if (sType == "VirtualMachineNoNetwork") return _stencilDocument.Masters[StencilNames.VIRTUAL_MACHINE_NO_NETWORK_EL];
			if (sType == "VirtualMachineNoNetwork_Postfix_FT_Primary") return _stencilDocument.Masters[StencilNames.FTVM1_Warning];
			if (sType == "VirtualMachineNoNetwork_Postfix_FT_Secondary") return _stencilDocument.Masters[StencilNames.FTVM2_Warning];

			// Orphaned VMs use exactly the same masters as ordinary VMs.
			if (sType == "OrphanedVirtualMachine") return _stencilDocument.Masters[StencilNames.VM];
			if (sType == "OrphanedVirtualMachine_Postfix_FT_Primary") return _stencilDocument.Masters[StencilNames.FTVM1];
			if (sType == "OrphanedVirtualMachine_Postfix_FT_Secondary") return _stencilDocument.Masters[StencilNames.FTVM2];
			
			if (sType == "RunningVM") return _stencilDocument.Masters[StencilNames.RUNNING_VM];
			if (sType == "RunningVM_Postfix_FT_Primary") return _stencilDocument.Masters[StencilNames.FTVM1_Running];
			if (sType == "RunningVM_Postfix_FT_Secondary") return _stencilDocument.Masters[StencilNames.FTVM2_Running];

			// Fault-tolerant problem VMs map to the Unavailable masters, while fault-tolerant
			// error VMs below map to the Error masters.
			if (sType == "ProblemVM") return _stencilDocument.Masters[StencilNames.PROBLEM_VM];
			if (sType == "ProblemVM_Postfix_FT_Primary") return _stencilDocument.Masters[StencilNames.FTVM1_Unavailable];
			if (sType == "ProblemVM_Postfix_FT_Secondary") return _stencilDocument.Masters[StencilNames.FTVM2_Unavailable];
			
			if (sType == "ErrorVM") return _stencilDocument.Masters[StencilNames.ERROR_VM];
			if (sType == "ErrorVM_Postfix_FT_Primary") return _stencilDocument.Masters[StencilNames.FTVM1_Error];
			if (sType == "ErrorVM_Postfix_FT_Secondary") return _stencilDocument.Masters[StencilNames.FTVM2_Error];

			// An enum's ToString gives the member name, so these checks compare against names such
			// as "VM" and depend on the enum keeping those names.
			if (sType == VIObjectType.VM.ToString()) return _stencilDocument.Masters[StencilNames.VM];

			if (sType == "HostSystem") return _stencilDocument.Masters[StencilNames.ESX_SERVER_EL];
			if (sType == VIObjectType.HV_Host.ToString()) return _stencilDocument.Masters[StencilNames.HV_HOST];

			// The enum names "LUN" and "STORAGE_LUN" both give the generic Storage master. Because
			// the comparisons are case-sensitive, the literals "Lun" and "StorageLun" further down
			// get their own masters instead.
			if (sType == VIObjectType.LUN.ToString() || sType == VIObjectType.STORAGE_LUN.ToString()) return _stencilDocument.Masters[StencilNames.STORAGE_EL];
			if (sType == VIObjectType.PARTITION.ToString()) return _stencilDocument.Masters[StencilNames.HV_DISK_PARTITION];
			if (sType == VIObjectType.LOGICAL_DISK.ToString()) return _stencilDocument.Masters[StencilNames.HV_LOGICAL_DISK];

			// A host's configuration view reuses the same host master as HostSystem.
			if (sType == "HostSystemConfig") return _stencilDocument.Masters[StencilNames.ESX_SERVER_EL];

			if (sType == "Network" || sType == VIObjectType.Network.ToString()) return _stencilDocument.Masters[StencilNames.VIRTUAL_NETWORK_EL];
			if (sType == "NetworkDisconnected") return _stencilDocument.Masters[StencilNames.VIRTUAL_NETWORK_DISCONNECTED_EL];
			if (sType == "MissingNetwork") return _stencilDocument.Masters[StencilNames.MISSING_NETWORK];

			if (sType == "HostVirtualSwitch") return _stencilDocument.Masters[StencilNames.VIRTUAL_SWITCH_EL];
			if (sType == "PhysicalNic") return _stencilDocument.Masters[StencilNames.PHYSICAL_NIC_EL];

			if (sType == "Storage") return _stencilDocument.Masters[StencilNames.STORAGE_EL];
			if (sType == "SharedStorage") return _stencilDocument.Masters[StencilNames.REMOTE_STORAGE_EL];

			if (sType == "ClusterComputeResource") return _stencilDocument.Masters[StencilNames.CLUSTER_EL];
			if (sType == VIObjectType.HV_FailoverCluster.ToString()) return _stencilDocument.Masters[StencilNames.HV_CLUSTER];

			if (sType == "Datacenter") return _stencilDocument.Masters[StencilNames.DATACENTER_EL];

			if (sType == "Folder") return _stencilDocument.Masters[StencilNames.FOLDER_EL];
			if (sType == VIObjectType.Folder.ToString()) return _stencilDocument.Masters[StencilNames.FOLDER_EL];

			// Both root and non-root resource pools share one master.
			if (sType == "ResourcePool" || sType == "RootResourcePool") return _stencilDocument.Masters[StencilNames.RESOURCE_POOL_EL];

			if (sType == "ServiceNic") return _stencilDocument.Masters[StencilNames.SERVICE_NIC_EL];
			if (sType == "VMKernel") return _stencilDocument.Masters[StencilNames.OT_VM_KERNEL_EL];
			if (sType == "ServiceConsole") return _stencilDocument.Masters[StencilNames.OT_SERVICE_CONSOLE_EL];
			// "NoReport" selects the placeholder master named No Data.
			if (sType == "NoReport") return _stencilDocument.Masters[StencilNames.NO_DATA];

			if (sType == "TemplateConfig") return _stencilDocument.Masters[StencilNames.OT_TEMPLATE_CONFIG_EL];
			if (sType == "TemplateRelations") return _stencilDocument.Masters[StencilNames.OT_TEMPLATE_RELATIONS_EL];

			if (sType == "StorageAdapter") return _stencilDocument.Masters[StencilNames.OT_STORAGE_ADAPTER_EL];
			if (sType == "Target") return _stencilDocument.Masters[StencilNames.OT_TARGET_EL];
			if (sType == "Lun") return _stencilDocument.Masters[StencilNames.OT_LUN_EL];
			if (sType == "StorageLun") return _stencilDocument.Masters[StencilNames.OT_STORAGE_LUN_EL];
			
			if (sType == "VirtualDisk") return _stencilDocument.Masters[StencilNames.VIRTUAL_DISK];
			if (sType == VIObjectType.DISK.ToString()) return _stencilDocument.Masters[StencilNames.VIRTUAL_DISK];

			// The three datastore fill levels each have their own master; the caller decides which
			// level applies.
			if (sType == "FreeDatastore") return _stencilDocument.Masters[StencilNames.FREEDATASTORE];
			if (sType == "MediumDatastore") return _stencilDocument.Masters[StencilNames.MEDIUMDATASTORE];
			if (sType == "FullDatastore") return _stencilDocument.Masters[StencilNames.FULLDATASTORE];

			// vMotion configuration reuses the service NIC master.
			if (sType == "VMotionConfig") return _stencilDocument.Masters[StencilNames.SERVICE_NIC_EL];
			if (sType == "OneStoreConfig") return _stencilDocument.Masters[StencilNames.ONE_STORE_CONFIG];
			// The type string "ManyStoresConfig" selects the master named "ManyStoreConfig"; only
			// the master name has to match the stencil.
			if (sType == "ManyStoresConfig") return _stencilDocument.Masters[StencilNames.MANY_STORES_CONFIG];
			if (sType == "NoStoreConfig") return _stencilDocument.Masters[StencilNames.NO_STORE_CONFIG];
			if (sType == "OneNetworkConfig") return _stencilDocument.Masters[StencilNames.ONE_NETWORK_CONFIG];
			if (sType == "ManyNetworksConfig") return _stencilDocument.Masters[StencilNames.MANY_NETWORKS_CONFIG];
			if (sType == "EmptyNetworksConfig") return _stencilDocument.Masters[StencilNames.EMPTY_NETWORKS_CONFIG];

			// An empty cluster configuration is drawn with the plain Config master.
			if (sType == "EmptyClustersConfig") return _stencilDocument.Masters[StencilNames.CONFIG_EL];
			if (sType == "LostSpace") return _stencilDocument.Masters[StencilNames.LOST_SPACE];
			if (sType == "Config") return _stencilDocument.Masters[StencilNames.CONFIG_EL];
			// This type string contains a space, so "InvalidConfig" without one would not match.
			if (sType == "Invalid Config") return _stencilDocument.Masters[StencilNames.INVALID_CONFIG];

			// Security
			if (sType == VIObjectType.SECURITY_USER.ToString()) return _stencilDocument.Masters[StencilNames.USER];
			if (sType == "Group") return _stencilDocument.Masters[StencilNames.GROUP];
			if (sType == VIObjectType.SECURITY_ROLE.ToString()) return _stencilDocument.Masters[StencilNames.ROLE];
			if (sType == VIObjectType.SECURITY_PRIVILEGE.ToString()) return _stencilDocument.Masters[StencilNames.PRIVILEGE];

			if (sType == VIObjectType.VirtualApp.ToString()) return _stencilDocument.Masters[StencilNames.VIRTUAL_APP];
			if (sType == "VirtualAppStarted") return _stencilDocument.Masters[StencilNames.VIRTUAL_APP_STARTED];

			// The VMHOST enum maps to the VI master, the same one the VirtualInfrastructure
			// property returns.
			if (sType == VIObjectType.VMHOST.ToString()) return _stencilDocument.Masters[StencilNames.VI];

			if (sType == VIObjectType.VC.ToString()) return _stencilDocument.Masters[StencilNames.VC];

			if (sType == VIObjectType.SCVMM.ToString()) return _stencilDocument.Masters[StencilNames.SCVMM];


			if (sType == "Rectangle") return _stencilDocument.Masters[StencilNames.RECTANGLE];

			// Reached for any unmatched string, so callers must handle a null master.
			return null;
		}
	}
}

using System;

namespace VisioReport
{
    /// <summary>
    /// Stencil shape names on the master
    /// </summary>
    static class ConnectorTypes
    {
        #region Constants
        /// <summary>
        /// Most values here are two object type names joined, source first, e.g. HostSystem +
        /// Network gives HostSystemNetwork. The value, not the constant name, must equal the
        /// stencil master name.
        /// </summary>
        public const string HOST_SYSTEM_HOST_VIRTUAL_SWITCH_WITHOUT_PHYSICAL_NIC = "HostSystemHostVirtualSwitchWithOutPhysicalNic";
        public const string HOST_VIRTUAL_SWITCH_NETWORK = "HostVirtualSwitchNetwork";
        public const string HOST_SYSTEM_NETWORK = "HostSystemNetwork";
        public const string HOST_SYSTEM_NETWORK_DISCONNECTED = "HostSystemNetworkDisconnected";
        public const string NETWORK_VIRTUAL_MACHINE = "NetworkVirtualMachine";
        public const string NETWORK_DISCONNECTED_VIRTUAL_MACHINE_NO_NETWORK = "NetworkDisconnectedVirtualMachineNoNetwork";
        public const string NETWORK_DISCONNECTED_VIRTUAL_MACHINE = "NetworkDisconnectedVirtualMachine";
        public const string NETWORK_DISCONNECTED_HOST_SYSTEM = "NetworkDisconnectedHostSystem";
        public const string HOST_SYSTEM_PHYSICAL_NIC = "HostSystemPhysicalNic";
        public const string PHYSICAL_NIC_HOST_VIRTUAL_SWITCH = "PhysicalNicHostVirtualSwitch";


        public const string NETWORK_SERVICE_CONSOLE = "NetworkServiceConsole";
        public const string NETWORK_VM_KERNEL = "NetworkVMKernel";


        public const string HOST_SYSTEM_STORAGE = "HostSystemStorage";
        public const string HOST_SYSTEM_SHARED_STORAGE = "HostSystemSharedStorage";
        public const string STORAGE_VIRTUAL_MACHINE = "StorageVirtualMachine";
        public const string SHARED_STORAGE_VIRTUAL_MACHINE = "SharedStorageVirtualMachine";


        public const string RESOURCE_POOL_VIRTUAL_MACHINE = "ResourcePoolVirtualMachine";
        public const string RESOURCE_POOL_RESOURCE_POOL = "ResourcePoolResourcePool";
        public const string RESOURCE_POOL_VIRTUAL_APP = "ResourcePoolVirtualApp";
        public const string VIRTUAL_APP_VIRTUAL_MACHINE = "VirtualAppVirtualMachine";
        public const string VIRTUAL_APP_VIRTUAL_APP = "VirtualAppVirtualApp";
        public const string VIRTUAL_APP_RESOURCE_POOL = "VirtualAppResourcePool";

        public const string FOLDER_DATACENTER = "FolderDatacenter";
        public const string FOLDER_CLUSTER_COMPUTE_RESOURCE = "FolderClusterComputeResource";


        public const string DATACENTER_FOLDER = "DatacenterFolder";
        /// <summary>
        /// The constant name is shortened, but the value keeps the full ClusterComputeResource type
        /// name.
        /// </summary>
        public const string DATACENTER_CLUSTER = "DatacenterClusterComputeResource";
        public const string DATACENTER_HOSTSYSTEM = "DatacenterHostSystem";
        public const string DATACENTER_NETWORK = "DatacenterNetwork";

        public const string CLUSTER_COMPUTE_RESOURCE_VMOTION_CONFIG = "ClusterComputeResourceVMotionConfig";
        public const string VMOTION_CONFIG_SHARED_STORAGE = "VMotionConfigSharedStorage";
        public const string VMOTION_CONFIG_HOST_SYSTEM = "VMotionConfigHostSystem";

        public const string STORAGE_VIRTUAL_DISK = "StorageVirtualDisk";
        public const string STORAGE_LOST_SPACE = "StorageLostSpace";

        public const string DATACENTER_STORAGE = "DatacenterStorage";
        public const string CLUSTER_COMPUTE_RESOURCE_RESOURCE_POOL = "ClusterComputeResourceResourcePool";
        public const string COMPUTE_RESOURCE_RESOURCE_POOL = "ComputeResourceResourcePool";
        public const string FOLDER_FOLDER = "FolderFolder";
        public const string HOST_SYSTEM_VIRTUAL_MACHINE = "HostSystemVirtualMachine";
        public const string HOST_SYSTEM_V_MOTION = "HostSystemVMotion";
        public const string CLUSTER_COMPUTE_RESOURCE_HOST_SYSTEM = "ClusterComputeResourceHostSystem";
        /// <summary>
        /// This value is not the same string as ObjectsTypes.HOST_SYSTEM_CONFIG
        /// ("HostSystemConfig"), so the two constants cannot stand in for each other.
        /// </summary>
        public const string HOST_SYSTEM_CONFIG = "HostSystmeConfig";
        public const string HOST_SYSTEM_INVALID_CONFIG = "HostSystemInvalidConfig";

        public const string CONFIG_NETWORK = "ConfigNetwork";
        public const string INVALID_CONFIG_HOST_SYSTEM = "InvalidConfigHostSystem";

        /// <summary>
        /// These values name no end object types, unlike the pairs above, so they cannot be built
        /// by joining two type names.
        /// </summary>
        public const string ACTIVE_PATH_CONNECTOR = "ActivePathConnector";
        public const string DEAD_PATH_CONNECTOR = "DeadPathConnector";
        public const string CONNECTOR = "Connector";
        public const string PROPAGATE_CONNECTOR = "PropagateConnector";
        public const string NON_PROPAGATE_CONNECTOR = "NonPropagateConnector";
        public const string BLOCK_CONNECTOR = "BlockConnector";
        #endregion
    }
	/// <summary>
	/// Report interface.
	/// Все отчеты реализуют данный интерфейс
	/// </summary>
	public interface IReport
	{
		/// <summary>
		/// Заполняет Visio документ.
		/// </summary>
		VisioDocument Create();

		/// <summary>
		/// Проверяет, является ли текущий отчет бесплатным.
		/// </summary>
		bool IsFree
		{
			get;
		}
	}

    /// <summary>
    /// Интерфейс для набора отчетов
    /// </summary>
    interface IReportsSet
    {
        /// <summary>
        /// Creates set of report documents
        /// </summary>
        /// <returns>Report document</returns>
        ReportDocuments CreateDocuments();


        /// <summary>
        /// Adds report to the set
        /// </summary>
        /// <param name="rep_row">Report to be added</param>
        void AddReport(DataSets.DataSetVi.DataTableReportsRow rep_row);


        /// <summary>
        /// Проверяет, является ли данный документ совместимым с текущим отчетом.
        /// </summary>
        /// <param name="rep_row">Документ EvteTo</param>
        /// <returns>Совместим ли документ с отчетом</returns>
        bool IsCompatible(DataSets.DataSetVi.DataTableReportsRow rep_row);
    }

	/// <summary>
	/// Кратность отчетов
	/// </summary>
	[Serializable]
    public enum DEPTH
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2. Reordering or inserting a member shifts
        /// these numbers and changes what any stored or serialized value means.
        /// </summary>
        SHALLOW, //Один
        MEDIUM, //N
        DEEP //M
    }

    /// <summary>
    /// The only member has value 0, so default(GenerationSource) and any unassigned field already
    /// equal VisioDocument.
    /// </summary>
    public enum GenerationSource
    {
        VisioDocument,
    }

    /// <summary>
    /// This interface is implemented by object managing layout and
    /// placement of notes belonging to sigle diagram on the page.
    /// </summary>
    interface ICalloutManager
    {
        /// <summary>
        /// Adds notes declared in data set on page. This action required to generate
        /// diagram with numbering in notes
        /// </summary>
        void ActionBeforeLayout();

        /// <summary>
        /// Notes are postioned on the page and added to list of notes,
        /// neighbours to shapes (add their numbers in notes)
        /// </summary>
        void ActionAfterLayout();
    }


    /// <summary>
	/// Provides methods and properties that allow software notify user on 
	/// long-term operations.
	/// </summary>
	public interface IUserNotificator
	{
        #region StepsCounting
        /// <summary>
		/// Specifies number of steps.
		/// </summary>
		int StepCount	{	get;	set;	}

		/// <summary>
		/// Specifies current step
		/// </summary>
		int CurrentStep	{	get;	set;	}

        /// <summary>
        /// Activates automatic step counting with current progress propagation
        /// into Increment method of inner progress bar.
        /// </summary>
        void StartCounting();

        /// <summary>
        /// Stops steps counting, but does not clear CurrentStep and StepCount
        /// variables.
        /// </summary>
        void StopCounting(); 

        #endregion

        #region LoggingAndStatus
        /// <summary>
		/// Writes specified message into the log window
		/// </summary>
        /// <param name="message">Message to write into the log window</param>
		void AddLog(string message);

		/// <summary>
		/// Writes message text and description.
		/// </summary>
 		/// <param name="message">Message text</param>
 		/// <param name="description">Message description.</param>
		void AddLog(string message, string description);

		/// <summary>
		/// Updates status bar text.
		/// </summary>
        /// <param name="progress">Task progress in procents</param>
        void SetProgress(int progress);

        /// <summary>
        /// Returns progress that has been ALREADY set
        /// </summary>
        /// <returns>Value of current progress</returns>
        int GetProgress();

        /// <summary>
        /// Closes the window and should not be used ever again.
        /// </summary>
        void CompleteOperation();

        /// <summary>
        /// Closes the window and does not show the complete
        /// </summary>
        void StopWorking(ReportWriters.Result res, string message);

        /// <summary>
        /// Return custom string for Excel report
        /// </summary>
        string RetrieveCustomString(); 
        #endregion
	}
}

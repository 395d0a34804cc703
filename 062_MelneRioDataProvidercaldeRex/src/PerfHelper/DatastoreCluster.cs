/*
 * Represents a storage pod built from its summary and its storage DRS pod configuration.
 * afterObjectUpdated fills the name, capacity, free space and DRS settings from the properties
 * named in CreatePropertySpec. A largest-free-space value, a datastore type and the parent
 * datacenter are pushed in from outside through SetLargestFreeSpace, SetDatastoreType and the
 * Parent setter. The pod's own permissions are refreshed on each update and combined with folder
 * permissions in Merge, and Users returns the merged result.
 */
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using Evteto.Calderex.Vim;
using PerfHelperImpl = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    internal class DatastoreCluster
        : ObjectWithContent
        , IDatastoreCluster
        , IParentPermisionsMerger
    {
        #region Constructors

        internal DatastoreCluster( ServiceImpl i_Service, ObjectContentAccessor i_Content ) : base( i_Service, i_Content )
        {
        }

        internal DatastoreCluster( ServiceImpl i_Service, ObjectUpdate i_Update )
            : base( i_Service, i_Update )
        {
        }

        #endregion
        #region IPermissionsOwner Members

        /// <summary>
        /// Null while no merged list exists; otherwise a fresh array copy.
        /// </summary>
        public IPermission[] Users
        {
            get
            {
                return m_MergedPermissions?.ToArray();
            } // end get
        } // end prop Users

        #endregion
        #region IPermissionsOwner impl

        public override void AppendLocalPermissions()
        {
            appendLocalPermissions( ref m_MergedPermissions );
        } // end method AppendLocalPermissions

        #endregion
        #region ObjectWithContent members

        /// <summary>
        /// Each block changes its properties only when FindProperty reports a non-null value, so
        /// earlier values survive updates that omit a property.
        /// </summary>
        protected override void afterObjectUpdated( bool i_InitialUpdate )
        {
            ManagedObjectReference cManagedObjectReference = null;

            if( FindProperty( prop_parent, ref cManagedObjectReference, i_InitialUpdate ) &&
                cManagedObjectReference != null )
            {
                VimParent = new PerfHelperImpl.MoRef( cManagedObjectReference );
            } // end if

            updatePermissions( prop_permission, ref m_PodPermissions, i_InitialUpdate );

            StoragePodSummary cSummary = null;
            if( FindProperty( prop_summary, ref cSummary, i_InitialUpdate ) &&
                cSummary != null )
            {
                Name = cSummary.name;
                FreeSpaceBytes = cSummary.freeSpace;
                CapacityBytes = cSummary.capacity;
            } // end if

            StorageDrsPodConfigInfo cPodConfig = null;
            if( FindProperty( prop_podconfig, ref cPodConfig, i_InitialUpdate ) &&
                cPodConfig != null )
            {
                IoMetricsEnabled = cPodConfig.ioLoadBalanceEnabled;
                StorageDrsEnabled = cPodConfig.enabled;

                // An empty or missing behavior leaves AutomationLevel as it was. "manual" maps to
                // Manual, "automated" to FullyAutomated, and any other string to Disabled.
                if( !string.IsNullOrEmpty( cPodConfig.defaultVmBehavior ) )
                {
                    switch( cPodConfig.defaultVmBehavior )
                    {
                        case "manual":
                            AutomationLevel = DsClusterAutomationLevel.Manual;
                            break;
                        case "automated":
                            AutomationLevel = DsClusterAutomationLevel.FullyAutomated;
                            break;
                        default:
                            AutomationLevel = DsClusterAutomationLevel.Disabled;
                            break;
                    } // end switch
                } // end if

                // Each threshold stays unchanged when its sub-config is absent. A pod with no I/O
                // balancing config keeps its previous latency threshold, or zero if none was ever
                // set.
                if( cPodConfig.spaceLoadBalanceConfig != null )
                {
                    UsedSpaceThreshold = cPodConfig.spaceLoadBalanceConfig.spaceUtilizationThreshold;
                } // end if

                if( cPodConfig.ioLoadBalanceConfig != null )
                {
                    IoLatencyThreshold = cPodConfig.ioLoadBalanceConfig.ioLatencyThreshold;
                } // end if
            } // end if
        } // end method afterObjectUpdated

        #endregion
        #region IParentPermisionsMerger Members

        void IParentPermisionsMerger.Merge( EntityManager i_EntityManager )
        {
            m_MergedPermissions = mergePermissionsFromParentFolders(
                i_EntityManager,
                VimParent,
                m_PodPermissions,
                fldr => fldr.IsDatastoreFolder );
        } // end method Merge

        #endregion
        /// <summary>
        /// pathSet must match the names read in afterObjectUpdated. The pod config path is nested,
        /// so only that sub-object is requested rather than the whole storage DRS entry.
        /// </summary>
        public static PropertySpec CreatePropertySpec()
        {
            PropertySpec cResult = new PropertySpec();
            cResult.type = DatastoreCluster.type_name;
            cResult.all = false;
            cResult.allSpecified = true;
            cResult.pathSet = new[] {DatastoreCluster.prop_summary, DatastoreCluster.prop_parent, DatastoreCluster.prop_podconfig, DatastoreCluster.prop_permission};
            return cResult;
        }

        /// <summary>
        /// Set from outside, because no requested property carries this value.
        /// </summary>
        internal void SetLargestFreeSpace( long i_Value )
        {
            DatastoreLargestFreeSpaceBytes = i_Value;
        }

        internal void SetDatastoreType( DsType i_Value )
        {
            DatastoresType = i_Value;
        } // end method SetDatastoreType

        #region IDatastoreCluster Members

        public string Name { get; private set; } = string.Empty;
        public IMoRef VimParent { get; private set; } = null!;

        /// <summary>
        /// Returns the datacenter assigned through the setter when there is one, else the reported
        /// parent. Before that assignment, a cluster inside a folder reports the folder.
        /// </summary>
        public IMoRef Parent
        {
            get
            {
                return m_ParentDatacenter ?? VimParent;
            } // end get
            set
            {
                m_ParentDatacenter = value;
            } // end set
        } // end prop Parent

        public long CapacityBytes { get; private set; }

        public long FreeSpaceBytes { get; private set; }

        public long DatastoreLargestFreeSpaceBytes { get; private set; }

        public DsType DatastoresType { get; private set; }

        public bool IoMetricsEnabled { get; private set; }

        public bool StorageDrsEnabled { get; private set; }

        public DsClusterAutomationLevel AutomationLevel { get; private set; }

        public int UsedSpaceThreshold { get; private set; }

        public int IoLatencyThreshold { get; private set; }
        #endregion

        #region Private variables

        /// <summary>
        /// The same type name that Datastore.Parent checks for when a datastore belongs to a pod.
        /// </summary>
        internal const string type_name = "StoragePod";
        internal const string prop_parent = "parent";
        internal const string prop_summary = "summary";
        internal const string prop_podconfig = "podStorageDrsEntry.storageDrsConfig.podConfig";
        internal const string prop_permission = "permission";

        private IMoRef? m_ParentDatacenter;

        private List<IPermission> m_PodPermissions = null!; // Always assigned in afterObjectUpdated()
        private List<IPermission>? m_MergedPermissions;

        #endregion
    } // end class DatastoreCluster
} // end namespace

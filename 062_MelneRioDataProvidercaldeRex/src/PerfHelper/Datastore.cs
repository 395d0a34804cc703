/*
 * Wraps one datastore object reported by the Vim SOAP service. CreatePropertySpec names the
 * properties to request, and each update passes through afterObjectUpdated. That method copies
 * info, summary, VM, host, browser and parent values into plain fields, which the getters return
 * unchanged. Permissions follow a separate path: updatePermissions refreshes the object's own
 * list, and Merge combines it with permissions from datastore folders above the parent.
 * AppendLocalPermissions hands that merged list to the base class, and Users copies it out. The
 * datacenter is never read from an update; it is supplied through SetParentDatacenter, and Parent
 * chooses between it and a storage pod parent.
 */
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.Enums;
using Evteto.Calderex.Vim;
using PerfHelperImpl = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class Datastore
        : ObjectWithContent
        , IDatastore
        , IParentPermisionsMerger
    {
        #region Constructors

        internal Datastore( ServiceImpl i_Service, ObjectContentAccessor i_Content )
            : base( i_Service, i_Content )
        {
        }

        internal Datastore( ServiceImpl i_Service, ObjectUpdate i_Update )
            : base( i_Service, i_Update )
        {
        }

        #endregion
        #region IPermissionsOwner

        /// <summary>
        /// Null while m_MergedPermissions is unset; otherwise a new array copied from the merged
        /// list, so callers cannot change the list through it.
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

        /// <summary>
        /// Passes the merged list by reference, so the base class may create or replace it; Users
        /// reflects whatever is left there.
        /// </summary>
        public override void AppendLocalPermissions()
        {
            appendLocalPermissions( ref m_MergedPermissions );
        } // end method AppendLocalPermissions

        #endregion
        #region ObjectWithContent impl

        /// <summary>
        /// Each block changes its fields only when FindProperty reports the property, and
        /// i_InitialUpdate is passed to every lookup. So values from earlier updates stay in place
        /// for properties this update did not carry.
        /// </summary>
        protected override void afterObjectUpdated( bool i_InitialUpdate )
        {
            DatastoreInfo cInfo = null;
            // Name and URL come from the info object, not from the summary.
            if( FindProperty( prop_inf, ref cInfo, i_InitialUpdate ) )
            {
                m_Name = cInfo.name;
                m_Url = cInfo.url;
            } // end if

            // The object's own permission list is refreshed here and later fed into Merge.
            updatePermissions( prop_permission, ref m_DsPermissions, i_InitialUpdate );

            DatastoreSummary cSummary = null;
            if( FindProperty( prop_sum, ref cSummary, i_InitialUpdate ) )
            {
                m_FreeSpace = cSummary.freeSpace;
                m_Capacity = cSummary.capacity;
                // Accessibility is reduced to two values: a false flag gives No.
                m_AccessibleState = cSummary.accessible ? DsAccessibleState.Yes : DsAccessibleState.No;

                // The uncommitted value is used only when its Specified flag is set; otherwise 0
                // is stored, so an unreported value and a real zero look the same.
                m_Uncommitted = cSummary.uncommittedSpecified ? cSummary.uncommitted : 0;

                // Type strings are compared ignoring case, so "VMFS" and "vmfs" both give
                // DsType.VMFS. Both "nfs" and "NFS41" map to NFS, and any other text, including
                // null, falls through to Unknown.
                if( string.Compare( cSummary.type, "vmfs", true ) == 0 )
                {
                    m_DatastoreType = DsType.VMFS;
                }
                else if( string.Compare( cSummary.type, "nfs", true ) == 0 ||
                         string.Compare( cSummary.type, "NFS41", true ) == 0 )
                {
                    m_DatastoreType = DsType.NFS;
                }
                else if( string.Compare( cSummary.type, "nas", true ) == 0 )
                {
                    m_DatastoreType = DsType.NAS;
                }
                else if( string.Compare( cSummary.type, "cifs", true ) == 0 )
                {
                    m_DatastoreType = DsType.CIFS;
                }
                else if( string.Compare( cSummary.type, "vsan", true ) == 0 )
                {
                    m_DatastoreType = DsType.VSAN;
                }
                else if( string.Compare( cSummary.type, "VVOL", true ) == 0 )
                {
                    m_DatastoreType = DsType.VVol;
                }
                else
                {
                    m_DatastoreType = DsType.Unknown;
                } // end if-else

                // This uses the info found above, which is the last one stored when info was not part
                // of this update; only a volume that is not VMFS gets no disk names.
                VmfsDatastoreInfo cVmfsInfo = cInfo as VmfsDatastoreInfo;
                if( cVmfsInfo != null )
                {
                    // One slot per extent, filled in extent order; a datastore spanning three
                    // partitions yields three disk names.
                    m_DiskCanonicalNames = new string[cVmfsInfo.vmfs.extent.Length];
                    int nIndex = 0;
                    foreach( HostScsiDiskPartition cPart in cVmfsInfo.vmfs.extent )
                    {
                        m_DiskCanonicalNames[nIndex] = cPart.diskName;
                        ++nIndex;
                    } // end foreach

                    m_VmfsUuid = cVmfsInfo.vmfs.uuid;
                }
                else
                {
                    // An empty array rather than null. Before the first update carrying a summary,
                    // however, the field is still null.
                    m_DiskCanonicalNames = Array.Empty<string>();
                } // end if-else

                // Matching is exact and case-sensitive; null or any unlisted string gives Unknown.
                switch( cSummary.maintenanceMode )
                {
                    case "normal":
                        MaintenanceMode = VwDatastoreMaintenanceMode.Normal;
                        break;
                    case "enteringMaintenance":
                        MaintenanceMode = VwDatastoreMaintenanceMode.EnteringMaintenance;
                        break;
                    case "inMaintenance":
                        MaintenanceMode = VwDatastoreMaintenanceMode.InMaintenance;
                        break;
                    default:
                        MaintenanceMode = VwDatastoreMaintenanceMode.Unknown;
                        break;
                } // end switch
            } // end if

            // The VM list arrives as an untyped array of references. Each element is cast to
            // ManagedObjectReference and wrapped, and VmCount is kept equal to the array length.
            System.Array cVms = null;
            if( FindProperty( prop_vm, ref cVms, i_InitialUpdate ) )
            {
                if( cVms.Length > 0 )
                {
                    m_Vms = new IMoRef[cVms.Length];
                    for( int i = cVms.Length, j = 0; j < i; ++j )
                    {
                        m_Vms[j] = new PerfHelperImpl.MoRef( (ManagedObjectReference)cVms.GetValue( j ) );
                    } // end for
                    m_VmCount = cVms.Length;
                }
                else
                {
                    m_Vms = Array.Empty<IMoRef>();
                    m_VmCount = 0;
                } // end if-else
            } // end if

            // The variable is reused for the host list and reset first, so the lookup starts from
            // null rather than from the VM array; only the host count is kept.
            cVms = null;
            if( FindProperty( prop_host, ref cVms, i_InitialUpdate ) )
            {
                m_HostCount = cVms.Length;
            } // end if

            ManagedObjectReference cBrowser = null;
            if( FindProperty( prop_browser, ref cBrowser, i_InitialUpdate ) )
            {
                m_Browser = new PerfHelperImpl.MoRef( cBrowser );
            } // end if

            ManagedObjectReference cManagedObjectReference = null;
            // A null parent in the update leaves the previous m_Parent in place.
            if( FindProperty( prop_parent, ref cManagedObjectReference, i_InitialUpdate ) &&
                cManagedObjectReference != null )
            {
                m_Parent = new PerfHelperImpl.MoRef( cManagedObjectReference );
            } // end if
        } // end method afterObjectUpdated

        #endregion
        #region IParentPermisionsMerger

        /// <summary>
        /// Combines this datastore's own permissions with inherited ones from folders above
        /// m_Parent; the lambda is the folder filter, and it accepts only folders flagged as
        /// datastore folders.
        /// </summary>
        void IParentPermisionsMerger.Merge( EntityManager i_EntityManager )
        {
            m_MergedPermissions = mergePermissionsFromParentFolders(
                i_EntityManager,
                m_Parent,
                m_DsPermissions,
                fldr => fldr.IsDatastoreFolder );
        } // end method Merge

        #endregion
        /// <summary>
        /// All is false, and allSpecified is true so that the false value is actually serialized.
        /// pathSet names each property that afterObjectUpdated reads, so a new property has to be
        /// added in both places.
        /// </summary>
        public static PropertySpec CreatePropertySpec()
        {
            PropertySpec cResult = new PropertySpec();
            cResult.type = Datastore.type_name;
            cResult.all = false;
            cResult.allSpecified = true;
            cResult.pathSet = new[] {Datastore.prop_parent, Datastore.prop_inf, Datastore.prop_sum, Datastore.prop_vm, Datastore.prop_host, Datastore.prop_browser, Datastore.prop_permission};
            return cResult;
        } // end method CreatePropertySpec

        #region IDatastore Members

        /// <summary>
        /// Exposes the enum as its underlying integer for the interface.
        /// </summary>
        int IDatastore.MaintenanceMode
        {
            get
            {
                return (int) MaintenanceMode;
            } // end get
        } // end prop MaintenanceMode

        #endregion
        #region Public properties

        public VwDatastoreMaintenanceMode MaintenanceMode { get; private set; }

        public string Name
        {
            get
            {
                return m_Name;
            } // end get
        } // end prop Name

        public string Url
        {
            get
            {
                return m_Url;
            } // end get
        } // end prop Url

        /// <summary>
        /// Null until the first update carrying a summary; after that it is either the VMFS extent
        /// disk names or an empty array.
        /// </summary>
        public string[] DiskCanonicalNames()
        {
            return m_DiskCanonicalNames;
        } // end method DiskCanonicalNames

        public long DatastoreFreeSpace
        {
            get
            {
                return m_FreeSpace;
            } // end get
        } // end prop DatastoreFreeSpace

        public long DatastoreCapacity
        {
            get
            {
                return m_Capacity;
            } // end get
        } // end prop DatastoreCapacity

        public DsType DatastoreType
        {
            get
            {
                return m_DatastoreType;
            } // end get
        } // end prop DatastoreType

        public DsAccessibleState AccessibleState
        {
            get
            {
                return m_AccessibleState;
            } // end get
        } // end prop AccessibleState

        #endregion

        /// <summary>
        /// The datacenter is not taken from any update; until this is called, Datacenter is null,
        /// and so is Parent for a datastore outside a storage pod.
        /// </summary>
        internal void SetParentDatacenter( MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.Datacenter i_Datacenter )
        {
            m_Datacenter = i_Datacenter;
        } // end method SetParentDatacenter

        /// <summary>
        /// The parent exactly as reported, whether a folder or a storage pod.
        /// </summary>
        public IMoRef VimParent
        {
            get
            {
                return m_Parent;
            } // end get
        } // end prop VimParent

        /// <summary>
        /// Returns the storage pod when the reported parent is one, otherwise the datacenter set
        /// through SetParentDatacenter. A datastore directly inside a folder therefore reports its
        /// datacenter, not the folder.
        /// </summary>
        public IMoRef Parent
        {
            get
            {
                return m_Parent != null && m_Parent.Type == "StoragePod"
                    ? m_Parent
                    : m_Datacenter;
            } // end get
        } // end prop Parent

        public IMoRef Datacenter
        {
            get
            {
                return m_Datacenter;
            } // end get
        } // end prop Datacenter

        public IMoRef Browser
        {
            get
            {
                return m_Browser;
            } // end get
        } // end prop Browser

        public int VmCount
        {
            get
            {
                return m_VmCount;
            } // end get
        } // end prop VmCount

        public int HostCount
        {
            get
            {
                return m_HostCount;
            } // end get
        } // end prop HostCount

        public string VmfsUuid
        {
            get
            {
                return m_VmfsUuid;
            } // end get
        } // end prop VmfsUuid

        public long DatastoreUncommitted
        {
            get
            {
                return m_Uncommitted;
            } // end get
        } // end prop DatastoreUncommitted

        public IMoRef[] Vms
        {
            get
            {
                return m_Vms;
            } // end get
        } // end prop Vms

        #region Private variables

        /// <summary>
        /// Type and property path names, used both in the property request and in the FindProperty
        /// lookups.
        /// </summary>
        internal  const string type_name = "Datastore";
        internal  const string prop_inf = "info";
        internal  const string prop_sum = "summary";
        internal  const string prop_vm = "vm";
        internal  const string prop_host = "host";
        internal  const string prop_browser = "browser";
        internal  const string prop_permission = "permission";
        internal  const string prop_parent = "parent";

        protected string        m_Name;
        protected string        m_Url;
        protected string[]      m_DiskCanonicalNames;
        protected long          m_FreeSpace;
        protected long          m_Capacity;
        protected DsAccessibleState m_AccessibleState;
        protected DsType        m_DatastoreType;
        /// <summary>
        /// Stays empty for a datastore that is not VMFS, since only the VMFS branch assigns it.
        /// </summary>
        protected string        m_VmfsUuid = string.Empty;
        /// <summary>
        /// Starts empty, and every assignment is an array, so Vms never returns null.
        /// </summary>
        private   IMoRef[]      m_Vms = Array.Empty<IMoRef>();
        protected int           m_VmCount;
        protected int           m_HostCount;
        protected IMoRef        m_Datacenter;
        protected IMoRef        m_Browser;
        protected IMoRef        m_Parent;
        protected long          m_Uncommitted;

        /// <summary>
        /// The object's own permissions; m_MergedPermissions holds the result of Merge and is what
        /// Users exposes.
        /// </summary>
        private List<IPermission> m_DsPermissions;
        private List<IPermission> m_MergedPermissions;

        #endregion
    } // end class Datastore
} // end namespace

/*
 * Keeps a process-wide lookup table that maps each registered VIObjectType to a DataSetViObject
 * holding its display name, comment, visibility flags and infrastructure code. The table is built
 * lazily: every static lookup (GetObjectByType, GetObjectByValue, GetRSObjects) first calls
 * InitObjs, which fills the shared dictionary under a lock on the first call and returns early
 * after that. Lookups then read the same dictionary outside the lock. Only the constructor writes
 * an instance's fields, so all callers share the same unchanging entries. Mob2ViType and
 * Vi2MobType convert between enum members and their names without touching the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CalbeVex;

namespace DataSets
{
    public class DataSetViObject
    {
        /// <summary>
        /// The enum member this entry describes; ID and NameBase are both derived from it.
        /// </summary>
        private VIObjectType mTyp;
        private string mDisplayName = null;
        private string mComments = null;
        private bool mShowInRS = false;
        /// <summary>
        /// Every entry built in InitObjs passes false for this flag, so ShowInBusinessView is false
        /// for every registered type.
        /// </summary>
        private bool mShowInBusinessView = false;
        private bool mShowInChangeManagement = false;
        /// <summary>
        /// Stays 0 when the six-argument constructor is used.
        /// </summary>
        private int mInfrastructureId = 0;

        /// <summary>
        /// Returns the shared table entry for objType after making sure the table is built. The
        /// dictionary indexer throws KeyNotFoundException for a type that InitObjs never added, so
        /// a missing type fails loudly here, while the name search in GetObjectByValue returns
        /// null.
        /// </summary>
        public static DataSetViObject GetObjectByType(VIObjectType objType)
        {
            InitObjs();

            return mObjs[objType];
        }

        /// <summary>
        /// Builds a new untyped ArrayList on each call from the entries whose ShowInRS flag is set,
        /// in the dictionary's enumeration order. Adding to or removing from the returned list
        /// leaves the table untouched, but the items are the shared instances. For example
        /// HyperVHost is included and HyperVHostGroup is not, following the third constructor
        /// argument of each.
        /// </summary>
        public static ArrayList GetRSObjects()
        {
            ArrayList objs = new ArrayList();

            InitObjs();

            foreach (KeyValuePair<VIObjectType, DataSetViObject> obj in mObjs)
            {
                DataSetViObject objVal = obj.Value;
                if (objVal.mShowInRS)
                {
                    objs.Add(objVal);
                }
            }

            return objs;
        }

    public VIObjectType Typ
        {
            get { return mTyp; }
        }

        /// <summary>
        /// The enum's underlying value cast to int, so it follows the numbering of VIObjectType and
        /// changes if its members are renumbered.
        /// </summary>
        public int ID
        {
            get { return (int)mTyp; }
        }

        /// <summary>
        /// The member name produced by Enum.ToString, for example "VirtualMachine"; Mob2ViType
        /// parses the same string back.
        /// </summary>
        public string NameBase
        {
            get { return mTyp.ToString(); }
        }

        /// <summary>
        /// Human-readable label, which is not unique: tape_server and backup_tape_server are both
        /// labelled "Tape Server".
        /// </summary>
        public string DisplayName
        {
            get { return mDisplayName; }
        }

        public string Comments
        {
            get { return mComments; }
        }

        /// <summary>
        /// Selects the entries that GetRSObjects returns.
        /// </summary>
        public bool ShowInRS
        {
            get { return mShowInRS; }
        }

        /// <summary>
        /// In the table, only entries that also have ShowInRS set turn this flag on; no entry
        /// passes false for reporting and true here.
        /// </summary>
        public bool ShowInChangeManagement
        {
            get { return mShowInChangeManagement; }
        }

        public bool ShowInBusinessView
        {
            get { return mShowInBusinessView; }
        }

        /// <summary>
        /// Kept as a plain int rather than a BvInfrastructureType, which is why the table can store
        /// codes 3 and 4, outside that enum's 0 to 2.
        /// </summary>
        public int InfrastructureId
        {
            get { return mInfrastructureId; }
        }

        /// <summary>
        /// Shared table keyed by type. InitObjs tests the empty dictionary created here through
        /// Count, and on its first run it replaces that dictionary with a freshly filled one.
        /// </summary>
        private static Dictionary<VIObjectType, DataSetViObject> mObjs = new Dictionary<VIObjectType, DataSetViObject>();

        /// <summary>
        /// Guards only the one-time build in InitObjs; the lookups do not take it.
        /// </summary>
        private static object mSyncLock = new object();

        /// <summary>
        /// Resolves a type from text in two steps. A string that int.TryParse accepts, including a
        /// sign or surrounding whitespace, is cast and looked up by number, so " 5" goes to
        /// GetObjectByType((VIObjectType)5) and throws KeyNotFoundException if no entry has that
        /// value. Any other string is compared exactly and case-sensitively with NameBase and
        /// DisplayName: "VirtualMachine" and "Virtual Machine" both find the same entry, while
        /// "virtual machine" finds none and yields null.
        /// </summary>
        public static DataSetViObject GetObjectByValue(string value)
        {
            InitObjs();
            int iValue;
            // A null value fails TryParse and matches no name, because every entry has a non-null
            // label, so it also ends in null.
            if (int.TryParse(value, out iValue))
            {
                return GetObjectByType((VIObjectType)iValue);
            }
            foreach (KeyValuePair<VIObjectType, DataSetViObject> obj in mObjs)
            {
                DataSetViObject objVal = obj.Value;
                // When two entries share a label, such as "Tape Server", the one met first in the
                // dictionary's enumeration order is returned.
                if (objVal.NameBase == value || objVal.DisplayName == value)
                {
                    return objVal;
                }
            }
            return null;
        }

        /// <summary>
        /// Shorthand that records infrastructure code 0.
        /// </summary>
        public DataSetViObject(VIObjectType theTyp, string displayName, bool showInRS, bool showInChangeManagement, string comments, bool showInBusinessView)
            :
            this(theTyp, displayName, showInRS, showInChangeManagement, comments, showInBusinessView, 0)
        {
        }

        /// <summary>
        /// Copies each argument into its field without validation, so a null name or comment is
        /// stored as given.
        /// </summary>
        public DataSetViObject(VIObjectType theTyp,
            string displayName,
            bool showInRS,
            bool showInChangeManagement,
            string comments,
            bool showInBusinessView,
            int infrastructureId)
        {
            mTyp = theTyp;
            mDisplayName = displayName;
            mShowInRS = showInRS;
            mShowInChangeManagement = showInChangeManagement;
            mComments = comments;
            mShowInBusinessView = showInBusinessView;
            mInfrastructureId = infrastructureId;
        }

        /// <summary>
        /// Turns a type name back into the enum member. Enum.Parse runs with ignoreCase set, so
        /// "hyperVhost" yields HyperVHost. A string that names no member makes Enum.Parse throw
        /// ArgumentException, and a numeric string is accepted and cast even when no member has
        /// that value. The table is not consulted, so a parsed type may still be missing from it.
        /// </summary>
        public static VIObjectType Mob2ViType(string mobTyp)
        {
            // Rejects null and "" here, so Enum.Parse never receives them.
            if (string.IsNullOrEmpty(mobTyp))
            {
                throw new ArgumentNullException("Failed in convert VI type to DataSet type, because it reference is null or empty.");
            }

            object resTypVal = Enum.Parse(typeof(VIObjectType), mobTyp, true);
            if (resTypVal is VIObjectType)
            {
                return (VIObjectType)resTypVal;
            }

            // throw exception
            throw new InvalidOperationException(string.Format("Failed in convert VI type '{0}' to DataSet type.", mobTyp));
        }

        /// <summary>
        /// Returns the member name through Enum.ToString, the inverse of Mob2ViType; a value with
        /// no named member comes out as its number in text, which Mob2ViType also accepts.
        /// </summary>
        public static string Vi2MobType(VIObjectType viTyp)
        {
            return viTyp.ToString();
        }

        /// <summary>
        /// Builds the table once per process. The Count test runs inside mSyncLock, so two first
        /// callers cannot both fill it: the second waits, then finds Count above zero and returns.
        /// </summary>
        private static void InitObjs()
        {
            lock (mSyncLock)
            {
                // This test depends on the table never being emptied again; nothing in this class
                // removes entries.
                if (mObjs.Count > 0)
                {
                    return; // objects are already initialized
                }

                // Each Add throws on a duplicate key, so every type may appear only once in this
                // list. The last argument is the infrastructure code: 0 for EvteTo, 1 for HyperV
                // and 3 for Backup, following BvInfrastructureType; 2 and 4 have no matching
                // member there.
                mObjs = new Dictionary<VIObjectType, DataSetViObject>();

// The order of these Add calls has no effect on lookup by type, but it sets the enumeration order
// that GetRSObjects and the name search in GetObjectByValue go through.
mObjs.Add(VIObjectType.tape_server, new DataSetViObject(VIObjectType.tape_server,"Tape Server",false,false,"",false,0));
                mObjs.Add(VIObjectType.wan_acceleration_server, new DataSetViObject(VIObjectType.wan_acceleration_server,"WAN Accelerator",false,false,"",false,3));
mObjs.Add(VIObjectType.location_type, new DataSetViObject(VIObjectType.location_type,"Location Type",false,false,"",false,0));
// Same label as tape_server but code 3 instead of 0; the two differ only in type, NameBase and
// InfrastructureId.
mObjs.Add(VIObjectType.backup_tape_server, new DataSetViObject(VIObjectType.backup_tape_server,"Tape Server",false,false,"",false,3));
mObjs.Add(VIObjectType.external_ip, new DataSetViObject(VIObjectType.external_ip,"External Ip",false,false,"",false,0));
                mObjs.Add(VIObjectType.backup_cloud_gateway, new DataSetViObject(VIObjectType.backup_cloud_gateway, "Backup Cloud Gateway", false,
                    false, "", false, 3));
                mObjs.Add(VIObjectType.cloud_tenant, new DataSetViObject(VIObjectType.cloud_tenant, "Backup Cloud Tenant", false, false, "", false, 3));
                mObjs.Add(VIObjectType.backup_tape_library, new DataSetViObject(VIObjectType.backup_tape_library,"Backup Tape Library",false,false,"",false, 3));
mObjs.Add(VIObjectType.tag, new DataSetViObject(VIObjectType.tag,"EvteTo Tag",false,false,"",false,0));
                // string.Empty here and "" elsewhere store the same empty comment.
                mObjs.Add(VIObjectType.backup_host_vcd, new DataSetViObject(VIObjectType.backup_host_vcd, "Backup Host VCD", false, false, string.Empty, false, 3));
                // This run of vCloud entries, from VideoServer through VideoLocation and including
                // vCloudDirector, all carry code 4 with every flag off.
                mObjs.Add(VIObjectType.VideoServer, new DataSetViObject(VIObjectType.VideoServer, "vCloud VC", false, false,string.Empty, false, 4));
mObjs.Add(VIObjectType.VideoVappTemplate, new DataSetViObject(VIObjectType.VideoVappTemplate,"vCloud vApp Template",false,false,"",false,4));
                mObjs.Add(VIObjectType.VideoNetworkPool, new DataSetViObject(VIObjectType.VideoNetworkPool, "vCloud Network Pool", false, false,string.Empty, false, 4));
                mObjs.Add(VIObjectType.VideoUser, new DataSetViObject(VIObjectType.VideoUser, "vCloud User", false, false, string.Empty, false,4));
                mObjs.Add(VIObjectType.VideoCatalog, new DataSetViObject(VIObjectType.VideoCatalog, "vCloud Catalog", false, false, string.Empty, false, 4));
                mObjs.Add(VIObjectType.VideoVirtualMachine, new DataSetViObject(VIObjectType.VideoVirtualMachine, "vCloud Virtual Machine", false, false, string.Empty, false, 4));
                mObjs.Add(VIObjectType.VideoVapp, new DataSetViObject(VIObjectType.VideoVapp, "vCloud vApp", false, false, string.Empty, false, 4));
mObjs.Add(VIObjectType.vCloudDirector,new DataSetViObject(VIObjectType.vCloudDirector,"EvteTo Cloud Director",false,false,"",false,4));
mObjs.Add(VIObjectType.VideoProvider,new DataSetViObject(VIObjectType.VideoProvider,"vCloud Provider VDC Root",false,false,"",false,4));
mObjs.Add(VIObjectType.VideoProviderVdc,new DataSetViObject(VIObjectType.VideoProviderVdc,"vCloud Provider VDC",false,false,"",false,4));
mObjs.Add(VIObjectType.VideoLocationVdc,new DataSetViObject(VIObjectType.VideoLocationVdc,"vCloud Organization VDC",false,false,"",false,4));
mObjs.Add(VIObjectType.VideoLocation,new DataSetViObject(VIObjectType.VideoLocation,"vCloud Organization",false,false,"",false,4));
// The backup_host_* entries carry code 3 and have every flag off.
mObjs.Add(VIObjectType.backup_host_scvmm, new DataSetViObject(VIObjectType.backup_host_scvmm, "Backup Host Scvmm", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_host_hvcluster, new DataSetViObject(VIObjectType.backup_host_hvcluster, "Backup Host Hv Cluster", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_host_hvserver, new DataSetViObject(VIObjectType.backup_host_hvserver, "Backup Host Hv Server", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_host_esxi, new DataSetViObject(VIObjectType.backup_host_esxi, "Backup Host Esxi", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_host_vc, new DataSetViObject(VIObjectType.backup_host_vc, "Backup Host VC", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_host_esx, new DataSetViObject(VIObjectType.backup_host_esx, "Backup Host Esx", false, false, "", false, 3));
// Hyper-V entries use code 1; HyperVSMBShare is reported while HyperVShareHost is not.
mObjs.Add(VIObjectType.HyperVSMBShare, new DataSetViObject(VIObjectType.HyperVSMBShare,"Hyper-V SMB Share",true,false,"",false,1));
mObjs.Add(VIObjectType.HyperVShareHost, new DataSetViObject(VIObjectType.HyperVShareHost,"Hyper-V Share Host",false,false,"",false,1));
// backup_licenses through backup_servers likewise use code 3 with every flag off.
mObjs.Add(VIObjectType.backup_licenses, new DataSetViObject(VIObjectType.backup_licenses, "Backup License", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_hosts, new DataSetViObject(VIObjectType.backup_hosts, "Backup Host", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_vms_in_backup, new DataSetViObject(VIObjectType.backup_vms_in_backup, "Backup Vm In Backup", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_objects_in_job, new DataSetViObject(VIObjectType.backup_objects_in_job, "Backup Object In Job", false, false, "", false, 3));
mObjs.Add(VIObjectType.backups, new DataSetViObject(VIObjectType.backups, "Backup", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_backups, new DataSetViObject(VIObjectType.backup_backups, "Backup Backup", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_vms, new DataSetViObject(VIObjectType.backup_vms, "Backup VM", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_jobs, new DataSetViObject(VIObjectType.backup_jobs, "Backup Job", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_powers, new DataSetViObject(VIObjectType.backup_powers, "Backup Power Server", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_repositories, new DataSetViObject(VIObjectType.backup_repositories, "Backup Repository", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_proxies, new DataSetViObject(VIObjectType.backup_proxies, "Backup Proxy", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_enterprise_managers, new DataSetViObject(VIObjectType.backup_enterprise_managers, "Backup Enterprise Manager", false, false, "", false, 3));
mObjs.Add(VIObjectType.backup_servers, new DataSetViObject(VIObjectType.backup_servers, "Backup Server", false, false, "", false, 3));
// The Hyper-V entries resume here with code 1, most of them reported, and none flagged for change
// management.
mObjs.Add(VIObjectType.HyperVClusterDisk, new DataSetViObject(VIObjectType.HyperVClusterDisk,"Hyper-V Cluster Disk",false,false,"",false,1));
mObjs.Add(VIObjectType.HyperVHostNetworkAdapter, new DataSetViObject(VIObjectType.HyperVHostNetworkAdapter,"Hyper-V Host Network Adapter",true,false,"",false,1));
mObjs.Add(VIObjectType.HyperVHostNetwork, new DataSetViObject(VIObjectType.HyperVHostNetwork,"Hyper-V Host Network",true,false,"",false,1));
mObjs.Add(VIObjectType.HyperVClusterNetwork, new DataSetViObject(VIObjectType.HyperVClusterNetwork,"Hyper-V Cluster Network",true,false,"",false,1));
mObjs.Add(VIObjectType.HyperVVMNetwork, new DataSetViObject(VIObjectType.HyperVVMNetwork,"Hyper-V VMNetwork",true,false,"",false,1));
// Only three entries pass a non-empty comment: this one, HyperVDiskPartition and DiskStatistic.
mObjs.Add(VIObjectType.HyperVLogicalDisk, new DataSetViObject(VIObjectType.HyperVLogicalDisk,"Hyper-V Logical Disk",true,false,"Logical disk in hyper-v host",false,1));
mObjs.Add(VIObjectType.HyperVDiskPartition, new DataSetViObject(VIObjectType.HyperVDiskPartition,"Hyper-V Disk Partition",true,false,"Partition of diksk on hyper-v hosts's storage",false,1));
mObjs.Add(VIObjectType.HyperVStorage, new DataSetViObject(VIObjectType.HyperVStorage,"Hyper-V Storage",true,false,"",false,1));
// Entries flagged both for reporting and for change management are the EvteTo inventory objects.
mObjs.Add(VIObjectType.StoragePod, new DataSetViObject(VIObjectType.StoragePod,"Datastore Cluster",true,true,"",false,0));
mObjs.Add(VIObjectType.HyperVVirtualDrive, new DataSetViObject(VIObjectType.HyperVVirtualDrive,"Hyper-V Virtual Drive",true,false,"",false,1));
mObjs.Add(VIObjectType.HyperVVirtualMachine, new DataSetViObject(VIObjectType.HyperVVirtualMachine,"Hyper-V Virtual Machine",true,false,"",false,1));
mObjs.Add(VIObjectType.HyperVCluster, new DataSetViObject(VIObjectType.HyperVCluster,"Hyper-V Failover Cluster",true,false,"",false,1));
mObjs.Add(VIObjectType.HyperVHost, new DataSetViObject(VIObjectType.HyperVHost,"Hyper-V Host",true,false,"",false,1));
mObjs.Add(VIObjectType.HyperVHostGroup, new DataSetViObject(VIObjectType.HyperVHostGroup,"Hyper-V Host Group",false,false,"",false,1));
// SCVMMServer keeps its member name as its label, so either form of the string finds it by name.
mObjs.Add(VIObjectType.SCVMMServer, new DataSetViObject(VIObjectType.SCVMMServer,"SCVMMServer",false,false,"",false,1));
// The folder types are registered for lookup but hidden from reporting and change management.
mObjs.Add(VIObjectType.HostFolder, new DataSetViObject(VIObjectType.HostFolder,"Host Folder",false,false,"",false,0));
mObjs.Add(VIObjectType.NetworkFolder, new DataSetViObject(VIObjectType.NetworkFolder,"Network Folder",false,false,"",false,0));
mObjs.Add(VIObjectType.VmFolder, new DataSetViObject(VIObjectType.VmFolder,"Virtual Machine Folder",false,false,"",false,0));
mObjs.Add(VIObjectType.StorageFolder, new DataSetViObject(VIObjectType.StorageFolder,"Datastore Folder",false,false,"",false,0));
mObjs.Add(VIObjectType.UplinkPortgroup, new DataSetViObject(VIObjectType.UplinkPortgroup,"Uplink Portgroup",true,true,"",false,0));
// The BV-prefixed entries here and further down all use code 0 with every flag off.
mObjs.Add(VIObjectType.BvDashboardInfo, new DataSetViObject(VIObjectType.BvDashboardInfo,"BV Dashboard Info",false,false,"",false,0));
mObjs.Add(VIObjectType.SnapshotTree, new DataSetViObject(VIObjectType.SnapshotTree,"Snapshot",true,true,"",false,0));
mObjs.Add(VIObjectType.BVServerInfo, new DataSetViObject(VIObjectType.BVServerInfo,"BV Server Info",false,false,"",false,0));
mObjs.Add(VIObjectType.BVRule, new DataSetViObject(VIObjectType.BVRule,"BV Rule",false,false,"",false,0));
mObjs.Add(VIObjectType.Baseline, new DataSetViObject(VIObjectType.Baseline,"Baseline",false,false,"",false,0));
// The storage-topology detail types from here are registered with code 0 and every flag off.
mObjs.Add(VIObjectType.HostPlugStoreTopologyTarget, new DataSetViObject(VIObjectType.HostPlugStoreTopologyTarget,"Host Plug Store Topology Target",false,false,"",false,0));
mObjs.Add(VIObjectType.HostPlugStoreTopologyPlugin, new DataSetViObject(VIObjectType.HostPlugStoreTopologyPlugin,"Host Plug Store Topology Plugin",false,false,"",false,0));
mObjs.Add(VIObjectType.HostPlugStoreTopologyPath, new DataSetViObject(VIObjectType.HostPlugStoreTopologyPath,"Host Plug Store Topology Path",false,false,"",false,0));
mObjs.Add(VIObjectType.HostPlugStoreTopologyDevice, new DataSetViObject(VIObjectType.HostPlugStoreTopologyDevice,"Host Plug Store Topology Device",false,false,"",false,0));
mObjs.Add(VIObjectType.HostPlugStoreTopologyAdapter, new DataSetViObject(VIObjectType.HostPlugStoreTopologyAdapter,"Host Plug Store Topology Adapter",false,false,"",false,0));
mObjs.Add(VIObjectType.HostPlugStoreTopology, new DataSetViObject(VIObjectType.HostPlugStoreTopology,"Host Plug Store Topology",false,false,"",false,0));
// Reported but not flagged for change management; among code-0 entries only PhysicalNic and the
// three distributed virtual types below share that mix.
mObjs.Add(VIObjectType.LicensableResource, new DataSetViObject(VIObjectType.LicensableResource,"License",true,false,"",false,0));
// The label "Datastore Usage" differs from the member name, so GetObjectByValue finds this entry
// by either string.
mObjs.Add(VIObjectType.DiskStatistic, new DataSetViObject(VIObjectType.DiskStatistic,"Datastore Usage",false,false,"Space usage of virtual machine on datastore",false,0));
mObjs.Add(VIObjectType.BV, new DataSetViObject(VIObjectType.BV,"Business View",false,false,"",false,0));
mObjs.Add(VIObjectType.BVGROUP, new DataSetViObject(VIObjectType.BVGROUP,"BV Group",false,false,"",false,0));
mObjs.Add(VIObjectType.BVCATEGORY, new DataSetViObject(VIObjectType.BVCATEGORY,"BV Category",false,false,"",false,0));
mObjs.Add(VIObjectType.ApplyProfile, new DataSetViObject(VIObjectType.ApplyProfile,"Host Profile",true,true,"",false,0));
mObjs.Add(VIObjectType.DistributedVirtualPort, new DataSetViObject(VIObjectType.DistributedVirtualPort, "Distributed Virtual Port", true, false, "", false, 0));
mObjs.Add(VIObjectType.DistributedVirtualPortgroup, new DataSetViObject(VIObjectType.DistributedVirtualPortgroup, "Distributed Virtual Portgroup", true, false, "", false, 0));
mObjs.Add(VIObjectType.DistributedVirtualSwitch, new DataSetViObject(VIObjectType.DistributedVirtualSwitch, "Distributed Virtual Switch", true, false, "", false, 0));
mObjs.Add(VIObjectType.VAppEntityConfigInfo, new DataSetViObject(VIObjectType.VAppEntityConfigInfo,"VApp Entity Config Info",false,false,"",false,0));
mObjs.Add(VIObjectType.VAppPropertyInfo, new DataSetViObject(VIObjectType.VAppPropertyInfo,"VApp Property Info",false,false,"",false,0));
mObjs.Add(VIObjectType.VAppOvfSectionInfo, new DataSetViObject(VIObjectType.VAppOvfSectionInfo,"VApp Ovf Section Info",false,false,"",false,0));
mObjs.Add(VIObjectType.VAppProductInfo, new DataSetViObject(VIObjectType.VAppProductInfo,"VApp Product Info",false,false,"",false,0));
mObjs.Add(VIObjectType.VirtualApp, new DataSetViObject(VIObjectType.VirtualApp,"Virtual App",true,true,"",false,0));
mObjs.Add(VIObjectType.User, new DataSetViObject(VIObjectType.User,"User",true,true,"",false,0));
mObjs.Add(VIObjectType.Privilege, new DataSetViObject(VIObjectType.Privilege,"Privilege",true,true,"",false,0));
mObjs.Add(VIObjectType.Role, new DataSetViObject(VIObjectType.Role,"Role",true,true,"",false,0));
mObjs.Add(VIObjectType.DatastoreSummary, new DataSetViObject(VIObjectType.DatastoreSummary,"Datastore Summary",false,false,"",false,0));
mObjs.Add(VIObjectType.DatastoreInfo, new DataSetViObject(VIObjectType.DatastoreInfo,"Datastore Info",false,false,"",false,0));
// The member names in this block end in "Capabilitie" while the labels end in "Capabilities", so a
// name search has to use one of the two forms exactly as written.
mObjs.Add(VIObjectType.HostInternetScsiHbaIPProperties, new DataSetViObject(VIObjectType.HostInternetScsiHbaIPProperties,"Host Internet Scsi Hba IPProperties",false,false,"",false,0));
mObjs.Add(VIObjectType.HostInternetScsiHbaIPCapabilitie, new DataSetViObject(VIObjectType.HostInternetScsiHbaIPCapabilitie,"Host Internet Scsi Hba IPCapabilities",false,false,"",false,0));
mObjs.Add(VIObjectType.HostInternetScsiHbaDiscoveryProperties, new DataSetViObject(VIObjectType.HostInternetScsiHbaDiscoveryProperties,"Host Internet Scsi Hba Discovery Properties",false,false,"",false,0));
mObjs.Add(VIObjectType.HostInternetScsiHbaDiscoveryCapabilitie, new DataSetViObject(VIObjectType.HostInternetScsiHbaDiscoveryCapabilitie,"Host Internet Scsi Hba Discovery Capabilities",false,false,"",false,0));
mObjs.Add(VIObjectType.HostInternetScsiHbaSendTarget, new DataSetViObject(VIObjectType.HostInternetScsiHbaSendTarget,"Host Internet Scsi Hba Send Target",false,false,"",false,0));
mObjs.Add(VIObjectType.HostInternetScsiHbaAuthenticationProperties, new DataSetViObject(VIObjectType.HostInternetScsiHbaAuthenticationProperties,"Host Internet Scsi Hba Authentication Properties",false,false,"",false,0));
mObjs.Add(VIObjectType.HostInternetScsiHbaAuthenticationCapabilitie, new DataSetViObject(VIObjectType.HostInternetScsiHbaAuthenticationCapabilitie,"Host Internet Scsi Hba Authentication Capabilities",false,false,"",false,0));
mObjs.Add(VIObjectType.HostTargetTransport, new DataSetViObject(VIObjectType.HostTargetTransport,"Host Target Transport",false,false,"",false,0));
// Neither the label nor the member name reads "Host Multipath State Info Policy", so a search with
// that text returns null.
mObjs.Add(VIObjectType.HostMultipathStateInfoPolicy, new DataSetViObject(VIObjectType.HostMultipathStateInfoPolicy,"Host Multipath Info Logical Unit Policy",false,false,"",false,0));
mObjs.Add(VIObjectType.HostMultipathStateInfoLogicalUnit, new DataSetViObject(VIObjectType.HostMultipathStateInfoLogicalUnit,"Host Multipath Info Logical Unit",false,false,"",false,0));
mObjs.Add(VIObjectType.HostNasVolume, new DataSetViObject(VIObjectType.HostNasVolume,"Host Nas Volume",false,false,"",false,0));
mObjs.Add(VIObjectType.HostVmfsVolume, new DataSetViObject(VIObjectType.HostVmfsVolume,"Host Vmfs Volume",false,false,"",false,0));
mObjs.Add(VIObjectType.HostMount, new DataSetViObject(VIObjectType.HostMount,"Host Mount Info",false,false,"",false,0));
mObjs.Add(VIObjectType.HostScsiDiskPartition, new DataSetViObject(VIObjectType.HostScsiDiskPartition,"Host Scsi Disk Partition",false,false,"",false,0));
mObjs.Add(VIObjectType.HostFileSystemMountInfo, new DataSetViObject(VIObjectType.HostFileSystemMountInfo,"Host File System Mount Info",false,false,"",false,0));
mObjs.Add(VIObjectType.HostScsiTopologyLun, new DataSetViObject(VIObjectType.HostScsiTopologyLun,"Host Scsi Topology Lun",false,false,"",false,0));
mObjs.Add(VIObjectType.HostScsiTopologyTarget, new DataSetViObject(VIObjectType.HostScsiTopologyTarget,"Host Scsi Topology Target",false,false,"",false,0));
mObjs.Add(VIObjectType.HostScsiTopologyInterface, new DataSetViObject(VIObjectType.HostScsiTopologyInterface,"Host Scsi Topology Interface",false,false,"",false,0));
mObjs.Add(VIObjectType.HostMultipathInfo, new DataSetViObject(VIObjectType.HostMultipathInfo,"Multi Path Info",false,false,"",false,0));
mObjs.Add(VIObjectType.ScsiTopology, new DataSetViObject(VIObjectType.ScsiTopology,"SCSITopology",false,false,"",false,0));
mObjs.Add(VIObjectType.HostFileSystemVolume, new DataSetViObject(VIObjectType.HostFileSystemVolume,"File System Volume Info",false,false,"",false,0));
mObjs.Add(VIObjectType.Permission, new DataSetViObject(VIObjectType.Permission,"Permission",true,true,"",false,0));
mObjs.Add(VIObjectType.HostFibreChannelHba, new DataSetViObject(VIObjectType.HostFibreChannelHba,"Host Fibre Channel Hba",false,false,"",false,0));
mObjs.Add(VIObjectType.HostBlockHba, new DataSetViObject(VIObjectType.HostBlockHba,"Host Block Hba",false,false,"",false,0));
mObjs.Add(VIObjectType.esx, new DataSetViObject(VIObjectType.esx,"ESX",false,false,"",false,0));
// vi is the only entry with code 2.
mObjs.Add(VIObjectType.vi, new DataSetViObject(VIObjectType.vi,"VI",false,false,"",false,2));
mObjs.Add(VIObjectType.VMFile, new DataSetViObject(VIObjectType.VMFile,"VMFile",true,true,"",false,0));
mObjs.Add(VIObjectType.fields, new DataSetViObject(VIObjectType.fields,"Custom Attribute",true,true,"",false,0));
mObjs.Add(VIObjectType.HostMultipathStateInfoPath, new DataSetViObject(VIObjectType.HostMultipathStateInfoPath,"Host Multipath Info Path",false,false,"",false,0));
mObjs.Add(VIObjectType.VirtualDisk, new DataSetViObject(VIObjectType.VirtualDisk,"Virtual Disk",true,true,"",false,0));
mObjs.Add(VIObjectType.orphanedvms, new DataSetViObject(VIObjectType.orphanedvms,"Orphaned Virtual Machine",false,false,"",false,0));
// Labelled "VC", so a search for "VC" returns this entry, while "vCloud VC" finds VideoServer.
mObjs.Add(VIObjectType.instances, new DataSetViObject(VIObjectType.instances,"VC",false,false,"",false,0));
mObjs.Add(VIObjectType.DisconnectedNetwork, new DataSetViObject(VIObjectType.DisconnectedNetwork,"Network Disconnected",false,false,"",false,0));
mObjs.Add(VIObjectType.rootResourcePool, new DataSetViObject(VIObjectType.rootResourcePool,"Root Resource Pool",false,false,"",false,0));
mObjs.Add(VIObjectType.ServiceNic, new DataSetViObject(VIObjectType.ServiceNic,"Service Nic",false,false,"",false,0));
mObjs.Add(VIObjectType.ClusterComputeResource, new DataSetViObject(VIObjectType.ClusterComputeResource,"Cluster",true,true,"",false,0));
mObjs.Add(VIObjectType.Folder, new DataSetViObject(VIObjectType.Folder,"Folder",true,true,"",false,0));
mObjs.Add(VIObjectType.Datacenter, new DataSetViObject(VIObjectType.Datacenter,"Datacenter",true,true,"",false,0));
mObjs.Add(VIObjectType.HostInternetScsiHba, new DataSetViObject(VIObjectType.HostInternetScsiHba,"Host Internet Scsi Hba",false,false,"",false,0));
mObjs.Add(VIObjectType.HostParallelScsiHba, new DataSetViObject(VIObjectType.HostParallelScsiHba,"Host Parallel Scsi Hba",false,false,"",false,0));
mObjs.Add(VIObjectType.HostScsiDisk, new DataSetViObject(VIObjectType.HostScsiDisk,"Host Scsi Disk",false,false,"",false,0));
mObjs.Add(VIObjectType.Network, new DataSetViObject(VIObjectType.Network,"Network",true,true,"",false,0));
// Several labels differ from their member names: VirtualNic shows as "VMKernel", privateIPs as
// "Service Console" and Datastore below as "Storage".
mObjs.Add(VIObjectType.VirtualNic, new DataSetViObject(VIObjectType.VirtualNic,"VMKernel",true,true,"",false,0));
mObjs.Add(VIObjectType.privateIPs, new DataSetViObject(VIObjectType.privateIPs,"Service Console",true,true,"",false,0));
mObjs.Add(VIObjectType.PhysicalNic, new DataSetViObject(VIObjectType.PhysicalNic,"Physical Nic",true,false,"",false,0));
mObjs.Add(VIObjectType.HostVirtualSwitch, new DataSetViObject(VIObjectType.HostVirtualSwitch,"Host Virtual Switch",true,true,"",false,0));
mObjs.Add(VIObjectType.ResourcePool, new DataSetViObject(VIObjectType.ResourcePool,"Resource Pool",true,true,"",false,0));
mObjs.Add(VIObjectType.VirtualMachine, new DataSetViObject(VIObjectType.VirtualMachine,"Virtual Machine",true,true,"",false,0));
mObjs.Add(VIObjectType.HostSystem, new DataSetViObject(VIObjectType.HostSystem,"Host System",true,true,"",false,0));
mObjs.Add(VIObjectType.Datastore, new DataSetViObject(VIObjectType.Datastore,"Storage",true,true,"",false,0));
mObjs.Add(VIObjectType.SharedStorage, new DataSetViObject(VIObjectType.SharedStorage,"Shared Storage",true,true,"",false,0));
// The list ends with cloud at code 3; any type not added by this point makes GetObjectByType throw
// KeyNotFoundException.
mObjs.Add(VIObjectType.cloud, new DataSetViObject(VIObjectType.cloud,"Cloud Repository",false,false,"",false,3));

            }
        }
    }
}

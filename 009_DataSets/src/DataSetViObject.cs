/*
 * Holds a fixed catalog of metadata records, one for each VIObjectType value that has an entry.
 * Each record pairs the enum member with a display name, optional comment text, three visibility
 * flags and an integer infrastructure id. The catalog lives in one static dictionary that InitObjs
 * fills under a lock on first use. Every lookup that reads the dictionary calls InitObjs first, so
 * callers need no setup step. Lookups go by enum value, by a string that is a number, a member
 * name or a display name, or by the ShowInRS flag, and two converters map between external
 * type-name strings and the enum.
 */
using System;
using System.Collections.Generic;

namespace DataSets
{
    /// <summary>
    /// Instances do not change after construction: every field is set once in the constructor and
    /// exposed only through getters. This matters because the static lookups hand the same shared
    /// record instances to every caller.
    /// </summary>
    public class DataSetViObject
    {
        /// <summary>
        /// The enum value this record describes. InitObjs also uses it as the dictionary key, so
        /// for table entries GetObjectByType(x).Typ equals x.
        /// </summary>
        public VIObjectType Typ
        {
            get
            {
                return mTyp;
            }
        }

        private VIObjectType mTyp;

        /// <summary>
        /// Underlying integer of the enum value. GetObjectByValue casts a numeric string back to
        /// the enum, so GetObjectByValue(obj.ID.ToString()) reaches the same record through
        /// GetObjectByType.
        /// </summary>
        public int ID
        {
            get
            {
                return (int)mTyp;
            }
        }

        /// <summary>
        /// Enum member name from ToString, e.g. "BackupJob" for VIObjectType.BackupJob.
        /// GetObjectByValue matches against this as well as DisplayName, and Vi2MobType returns the
        /// same string.
        /// </summary>
        public string NameBase
        {
            get
            {
                return mTyp.ToString();
            }
        }

        /// <summary>
        /// Human-readable label set for each entry in InitObjs. It need not be unique:
        /// BackupTapeProxy and BackupTapeServer both carry "Tape Server".
        /// </summary>
        public string DisplayName
        {
            get
            {
                return mDisplayName;
            }
        }
        private string mDisplayName;

        /// <summary>
        /// Free text for each entry. In the table only HV_LogicalDisk, HV_DiskPartition and
        /// DatastoreUsage pass non-empty text; all the others pass an empty string, not null.
        /// </summary>
        public string Comments
        {
            get
            {
                return mComments;
            }
        }
        private string mComments;

        /// <summary>
        /// Filter read by GetRSObjects, which returns only the records whose flag is true.
        /// </summary>
        public bool ShowInRS
        {
            get
            {
                return mShowInRS;
            }
        }
        private bool mShowInRS;

        /// <summary>
        /// In the table, every entry that sets this flag to true also sets ShowInRS to true.
        /// </summary>
        public bool ShowInChangeManagement
        {
            get
            {
                return mShowInChangeManagement;
            }
        }
        private bool mShowInChangeManagement;

        /// <summary>
        /// Every entry built in InitObjs passes false here, so for table records this property is
        /// always false.
        /// </summary>
        public bool ShowInBusinessView
        {
            get
            {
                return mShowInBusinessView;
            }
        }
        private bool mShowInBusinessView;

        /// <summary>
        /// Integer id passed as the last constructor argument; the table uses the values 0, 1, 2,
        /// 3, 4, 7 and 9. The six-argument constructor leaves it at 0.
        /// </summary>
        public int InfrastructureId
        {
            get
            {
                return mInfrastructureId;
            }
        }
        private int mInfrastructureId;

        /// <summary>
        /// Convenience overload that forwards to the full constructor with infrastructureId 0. The
        /// parameter order puts comments after the two show flags, not next to displayName, so
        /// positional calls must follow that order.
        /// </summary>
        public DataSetViObject(VIObjectType theTyp, string displayName,bool showInRS, bool showInChangeManagement, string comments, bool showInBusinessView)
            : this(theTyp, displayName, showInRS, showInChangeManagement, comments, showInBusinessView, 0)
        { }

        /// <summary>
        /// Stores each argument as given without checks. Null strings or duplicate display names
        /// are accepted here and only show up later, in lookups.
        /// </summary>
        public DataSetViObject(VIObjectType theTyp, string displayName, bool showInRS, bool showInChangeManagement, string comments, bool showInBusinessView, int infrastructureId)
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
        /// Shared catalog keyed by enum value. It starts empty; InitObjs treats a non-zero Count as
        /// already filled and otherwise replaces it with a fresh dictionary before adding entries.
        /// </summary>
        static Dictionary<VIObjectType, DataSetViObject> mObjs = new Dictionary<VIObjectType, DataSetViObject>();

        /// <summary>
        /// Lock object used only by InitObjs. Two threads making their first call at the same time
        /// cannot both build the table: the second waits, then sees Count above zero and returns.
        /// </summary>
        private static object mSyncLock = new object();

        /// <summary>
        /// Ensures the table is filled, then reads it through the dictionary indexer. A value with
        /// no entry therefore throws KeyNotFoundException rather than returning null.
        /// </summary>
        public static DataSetViObject GetObjectByType(VIObjectType objType)
        {
            // After the first call InitObjs only takes the lock and checks Count, so calling it on
            // every lookup costs little.
            InitObjs();
            return mObjs[objType];
        }

        public static System.Collections.ArrayList GetRSObjects()
        {
            // A new non-generic list is built on each call. It holds the shared record instances,
            // so callers get their own list but not copies of the records.
            System.Collections.ArrayList ret = new System.Collections.ArrayList();
            InitObjs();
            // The result's order follows the dictionary's enumeration order, not enum value order.
            foreach (KeyValuePair<VIObjectType, DataSetViObject> aPair in mObjs)
            {
                DataSetViObject theObj = aPair.Value;
                // Reads the backing field directly, which gives the same value as the ShowInRS
                // property.
                if (theObj.mShowInRS)
                    ret.Add(theObj);
            }
            return ret;
        }

        /// <summary>
        /// Resolves a string in two ways. If int.TryParse succeeds, the number is cast to the enum
        /// and looked up by type, which throws KeyNotFoundException when no entry has that value.
        /// Otherwise the records are scanned for an exact, case-sensitive match on either the
        /// member name or the display name. For example, "BackupJob" and "Backup Job" both find the
        /// BackupJob record, while "backupjob" matches neither and the method returns null.
        /// </summary>
        public static DataSetViObject GetObjectByValue(string value)
        {
            InitObjs();
            // Receives the parsed number; TryParse sets it even when it fails, but the value is
            // used only on success.
            int intValue = 0;
            // int.TryParse with default styles allows surrounding whitespace and a leading sign,
            // so " 12" and "-1" take the numeric path. "-1" then throws unless some entry has that
            // value.
            if (int.TryParse(value, out intValue))
                return GetObjectByType((VIObjectType)intValue);
            else
            {
                foreach (KeyValuePair<VIObjectType, DataSetViObject> aPair in mObjs)
                {
                    DataSetViObject theObj = aPair.Value;
                    // The first record in enumeration order wins. For the shared display name
                    // "Tape Server", either of the two tape entries can be returned, depending on
                    // that order.
                    if (theObj.NameBase == value || theObj.DisplayName == value)
                        return theObj;
                }
            }
            // Reached for any non-numeric string with no match, including null: TryParse fails on
            // null, and no record has a null member name or display name.
            return null;
        }

        /// <summary>
        /// Converts an external type-name string to the enum. Null or empty input throws
        /// ArgumentNullException before any parsing, and "datastore" in any letter case returns
        /// Storage. Anything else goes to Enum.Parse with case ignored, so "virtualmachine" yields
        /// VirtualMachine, and an unknown name throws ArgumentException from Enum.Parse.
        /// </summary>
        public static VIObjectType Mob2ViType(string mobTyp)
        {
            if (string.IsNullOrEmpty(mobTyp))
            {
				#pragma warning disable
                throw new ArgumentNullException("Failed in convert VI type to DataSet type, because it reference is null or empty.");
				#pragma warning restore
            }

            // vSphere's managed object type of a datastore is "Datastore"; this enum names that kind Storage.
            if (string.Equals(mobTyp, "Datastore", StringComparison.OrdinalIgnoreCase))
            {
                return VIObjectType.Storage;
            }

            // Enum.Parse also accepts a numeric string and returns that value cast to the enum
            // even when no named member has it. A result from this method is therefore not certain
            // to have a catalog entry, and GetObjectByType can still throw for it.
            object theType = Enum.Parse(typeof(VIObjectType), mobTyp, true);

            if (theType is VIObjectType)
            {
                return (VIObjectType)theType;
            }
            else
            {
				#pragma warning disable
                throw new InvalidOperationException(string.Format("Failed in convert VI type '{0}' to DataSet type.", mobTyp));
				#pragma warning restore
            }
        }

        /// <summary>
        /// Returns the enum member name, so it does not reverse the "Datastore" case above.
        /// Mob2ViType("Datastore") gives Storage, Vi2MobType(Storage) gives "Storage", and
        /// Mob2ViType("Storage") maps back to Storage through Enum.Parse.
        /// </summary>
        public static string Vi2MobType(VIObjectType viTyp)
        {
            return viTyp.ToString();
        }

        /// <summary>
        /// Fills the catalog once: the first caller builds the table, and later callers return at
        /// the Count check. Each Add throws ArgumentException on a repeated key, so every enum
        /// value may appear only once. The new dictionary is assigned to mObjs before the adds, so
        /// a throw partway leaves a partly filled table with Count above zero. Later calls then
        /// return early and keep that partial table.
        /// </summary>
        static void InitObjs()
        {
            lock (mSyncLock)
            {
                // Count above zero is the only marker that the table is already built; there is no
                // separate flag.
                if (mObjs.Count > 0)
                    return;

                // The field initializer already created an empty dictionary; this replacement
                // happens only during the first fill.
                mObjs = new Dictionary<VIObjectType, DataSetViObject>();

                // Each line passes the same enum value as the key and as the record's Typ, keeping
                // the two in step. The trailing comment on each line repeats the infrastructure
                // id, with 0 written as 00.
                mObjs.Add(VIObjectType.BackupArchiveStorage, new DataSetViObject(VIObjectType.BackupArchiveStorage, "Backup Archive Storage", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BackupArchiveIndex, new DataSetViObject(VIObjectType.BackupArchiveIndex, "Backup Archive Index", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupEpPlugin, new DataSetViObject(VIObjectType.BackupEpPlugin, "Enterprise Application", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VbmOrganization, new DataSetViObject(VIObjectType.VbmOrganization, "Cyleno Backup for Microsoft 365 Organization", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.Vbm, new DataSetViObject(VIObjectType.Vbm, "Cyleno Backup for Microsoft 365", false, false, "", false, 3)); //3
                // VbmServer is the only entry with infrastructure id 9; the related Vbm and
                // VbmOrganization entries above use 3.
                mObjs.Add(VIObjectType.VbmServer, new DataSetViObject(VIObjectType.VbmServer, "Cyleno Backup for Microsoft 365 Server", false, false, "", false, 9)); //9
                mObjs.Add(VIObjectType.BackupRestorePointChunk, new DataSetViObject(VIObjectType.BackupRestorePointChunk, "Backup Restore Point Chunk", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BObject, new DataSetViObject(VIObjectType.BObject, "BObject", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupSessionTask, new DataSetViObject(VIObjectType.BackupSessionTask, "Backup Session Task", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupJobSession, new DataSetViObject(VIObjectType.BackupJobSession, "Backup Job Session", false, false, "", false, 0)); //00
                // BackupExpInfrastructure is the only entry with infrastructure id 7.
                mObjs.Add(VIObjectType.BackupExpInfrastructure, new DataSetViObject(VIObjectType.BackupExpInfrastructure, "Backup External Platform Infrastructure", false, false, "", false, 7)); //7
                mObjs.Add(VIObjectType.BackupAgentRestorePoint, new DataSetViObject(VIObjectType.BackupAgentRestorePoint, "Backup Agent Restore Point", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BackupNxPolicy, new DataSetViObject(VIObjectType.BackupNxPolicy, "Backup Nutanixx Policy", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupNxVmRestorePoint, new DataSetViObject(VIObjectType.BackupNxVmRestorePoint, "Backup Nutanix Vm Restore Point", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupNxBackup, new DataSetViObject(VIObjectType.BackupNxBackup, "Backup Nutanix Backup", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupNxRepository, new DataSetViObject(VIObjectType.BackupNxRepository, "Backup Nutanix Repository", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupNxVmPolicySession, new DataSetViObject(VIObjectType.BackupNxVmPolicySession, "Backup Nutanix Vm Policy Session", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupNxPolicySession, new DataSetViObject(VIObjectType.BackupNxPolicySession, "Backup Nutanix Policy Session", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupNxVM, new DataSetViObject(VIObjectType.BackupNxVM, "Backup Nutanix VM", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupVmRestorePoint, new DataSetViObject(VIObjectType.BackupVmRestorePoint, "Backup Vm Restore Point", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupRestorePoint, new DataSetViObject(VIObjectType.BackupRestorePoint, "Backup Restore Point", false, false, "", false, 3)); //3
                // VmwTagCategory has both list flags false, so unlike VmwTag further down it is
                // not part of the GetRSObjects result.
                mObjs.Add(VIObjectType.VmwTagCategory, new DataSetViObject(VIObjectType.VmwTagCategory, "EvteTo Tag Category", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostSerialAttachedHba, new DataSetViObject(VIObjectType.HostSerialAttachedHba, "Host Serial Attached Hba", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BpProtectedComputersGroup, new DataSetViObject(VIObjectType.BpProtectedComputersGroup, "Backup Protected Computers Group", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BpAgent, new DataSetViObject(VIObjectType.BpAgent, "Backup Agent", false, false, "", false, 3)); //3
                // The display name here differs from the member name, so GetObjectByValue finds
                // this record by either "Cloud Repository" or "BackupTenantRepository".
                mObjs.Add(VIObjectType.BackupTenantRepository, new DataSetViObject(VIObjectType.BackupTenantRepository, "Cloud Repository", false, false, "", false, 3)); //3
                // This display name is the same as BackupTapeServer's below. Lookups by "Tape
                // Server" return whichever of the two the dictionary enumerates first, while
                // lookups by member name stay distinct.
                mObjs.Add(VIObjectType.BackupTapeProxy, new DataSetViObject(VIObjectType.BackupTapeProxy, "Tape Server", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.WANAccelerator, new DataSetViObject(VIObjectType.WANAccelerator, "WAN Accelerator", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.LocationType, new DataSetViObject(VIObjectType.LocationType, "Location Type", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BackupTapeServer, new DataSetViObject(VIObjectType.BackupTapeServer, "Tape Server", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.ExternalIp, new DataSetViObject(VIObjectType.ExternalIp, "External Ip", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BackupCloudGateway, new DataSetViObject(VIObjectType.BackupCloudGateway, "Cloud Gateway", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupCloudTenant, new DataSetViObject(VIObjectType.BackupCloudTenant, "Backup Cloud Tenant", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupTapeLibrary, new DataSetViObject(VIObjectType.BackupTapeLibrary, "Backup Tape Library", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.VmwTag, new DataSetViObject(VIObjectType.VmwTag, "EvteTo Tag", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.BackupHostVCD, new DataSetViObject(VIObjectType.BackupHostVCD, "Backup Host VCD", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.vCloud_VC, new DataSetViObject(VIObjectType.vCloud_VC, "vCloud VC", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_vAppTemplate, new DataSetViObject(VIObjectType.vCloud_vAppTemplate, "vCloud vApp Template", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_NetworkPool, new DataSetViObject(VIObjectType.vCloud_NetworkPool, "vCloud Network Pool", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_User, new DataSetViObject(VIObjectType.vCloud_User, "vCloud User", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_Catalog, new DataSetViObject(VIObjectType.vCloud_Catalog, "vCloud Catalog", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_VirtualMachine, new DataSetViObject(VIObjectType.vCloud_VirtualMachine, "vCloud Virtual Machine", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_vApp, new DataSetViObject(VIObjectType.vCloud_vApp, "vCloud vApp", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_VCD, new DataSetViObject(VIObjectType.vCloud_VCD, "vCloud Director", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_ProviderVdcRoot, new DataSetViObject(VIObjectType.vCloud_ProviderVdcRoot, "vCloud Provider VDC Root", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_ProviderVdc, new DataSetViObject(VIObjectType.vCloud_ProviderVdc, "vCloud Provider VDC", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_OrganizationVdc, new DataSetViObject(VIObjectType.vCloud_OrganizationVdc, "vCloud Organization VDC", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.vCloud_Organization, new DataSetViObject(VIObjectType.vCloud_Organization, "vCloud Organization", false, false, "", false, 4)); //4
                mObjs.Add(VIObjectType.BackupHostScvmm, new DataSetViObject(VIObjectType.BackupHostScvmm, "Backup Host Scvmm", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupHostHvCluster, new DataSetViObject(VIObjectType.BackupHostHvCluster, "Backup Host Hv Cluster", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupHostHvServer, new DataSetViObject(VIObjectType.BackupHostHvServer, "Backup Host Hv Server", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupHostEsxi, new DataSetViObject(VIObjectType.BackupHostEsxi, "Backup Host Esxi", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupHostVC, new DataSetViObject(VIObjectType.BackupHostVC, "Backup Host VC", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupHostEsx, new DataSetViObject(VIObjectType.BackupHostEsx, "Backup Host Esx", false, false, "", false, 3)); //3
                // The Hyper-V entries use infrastructure id 1, the vCloud entries 4, most backup
                // entries 3, and the caldeRex entries 0.
                mObjs.Add(VIObjectType.HV_Share, new DataSetViObject(VIObjectType.HV_Share, "Hyper-V SMB Share", true, false, "", false, 1)); //1				
                // Unlike HV_Share just above, this entry has ShowInRS false, so only the share
                // appears in the GetRSObjects result.
                mObjs.Add(VIObjectType.HV_ShareHost, new DataSetViObject(VIObjectType.HV_ShareHost, "Hyper-V Share Host", false, false, "", false, 1)); //1				
                mObjs.Add(VIObjectType.BackupLicense, new DataSetViObject(VIObjectType.BackupLicense, "Backup License", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupHost, new DataSetViObject(VIObjectType.BackupHost, "Backup Host", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupVmInBackup, new DataSetViObject(VIObjectType.BackupVmInBackup, "Backup Vm In Backup", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupObjectInJob, new DataSetViObject(VIObjectType.BackupObjectInJob, "Backup Object In Job", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.Backup, new DataSetViObject(VIObjectType.Backup, "Backup", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupBackup, new DataSetViObject(VIObjectType.BackupBackup, "Backup Backup", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BackupVM, new DataSetViObject(VIObjectType.BackupVM, "Backup VM", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupJob, new DataSetViObject(VIObjectType.BackupJob, "Backup Job", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupPowerServer, new DataSetViObject(VIObjectType.BackupPowerServer, "Backup Power Server", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupRepository, new DataSetViObject(VIObjectType.BackupRepository, "Backup Repository", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupProxy, new DataSetViObject(VIObjectType.BackupProxy, "Backup Proxy", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupEnterpriseManager, new DataSetViObject(VIObjectType.BackupEnterpriseManager, "Backup Enterprise Manager", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.BackupServer, new DataSetViObject(VIObjectType.BackupServer, "Backup Server", false, false, "", false, 3)); //3
                mObjs.Add(VIObjectType.HV_ClusterDisk, new DataSetViObject(VIObjectType.HV_ClusterDisk, "Hyper-V Cluster Disk", false, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HV_HostNetworkAdapter, new DataSetViObject(VIObjectType.HV_HostNetworkAdapter, "Hyper-V Host Network Adapter", true, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HV_HostNetwork, new DataSetViObject(VIObjectType.HV_HostNetwork, "Hyper-V Host Network", true, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HV_ClusterNetwork, new DataSetViObject(VIObjectType.HV_ClusterNetwork, "Hyper-V Cluster Network", true, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HV_VMNetwork, new DataSetViObject(VIObjectType.HV_VMNetwork, "Hyper-V VM Network", true, false, "", false, 1)); //1
                // One of the three entries with non-empty Comments text; the text is stored
                // exactly as written.
                mObjs.Add(VIObjectType.HV_LogicalDisk, new DataSetViObject(VIObjectType.HV_LogicalDisk, "Hyper-V Logical Disk", true, false, "Logical disk in hyper-v host", false, 1)); //1
                mObjs.Add(VIObjectType.HV_DiskPartition, new DataSetViObject(VIObjectType.HV_DiskPartition, "Hyper-V Disk Partition", true, false, "Partition of diksk on hyper-v hosts's storage", false, 1)); //1
                mObjs.Add(VIObjectType.HV_Storage, new DataSetViObject(VIObjectType.HV_Storage, "Hyper-V Storage", true, false, "", false, 1)); //1
                // StoragePod sits among HV_ entries but uses id 0 and both list flags. Its
                // position in this sequence does not affect lookups by key.
                mObjs.Add(VIObjectType.StoragePod, new DataSetViObject(VIObjectType.StoragePod, "caldeRex Datastore Cluster", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.HV_VirtualDrive, new DataSetViObject(VIObjectType.HV_VirtualDrive, "Hyper-V Virtual Drive", true, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HV_VirtualMachine, new DataSetViObject(VIObjectType.HV_VirtualMachine, "Hyper-V Virtual Machine", true, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HV_FailoverCluster, new DataSetViObject(VIObjectType.HV_FailoverCluster, "Hyper-V Failover Cluster", true, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HV_Host, new DataSetViObject(VIObjectType.HV_Host, "Hyper-V Host", true, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HV_HostGroup, new DataSetViObject(VIObjectType.HV_HostGroup, "Hyper-V Host Group", false, false, "", false, 1)); //1
                // SCVMMServer uses id 1, the same as the HV_ entries around it.
                mObjs.Add(VIObjectType.SCVMMServer, new DataSetViObject(VIObjectType.SCVMMServer, "SCVMMServer", false, false, "", false, 1)); //1
                mObjs.Add(VIObjectType.HostFolder, new DataSetViObject(VIObjectType.HostFolder, "caldeRex Host Folder", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.NetworkFolder, new DataSetViObject(VIObjectType.NetworkFolder, "caldeRex Network Folder", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VirtualMachineFolder, new DataSetViObject(VIObjectType.VirtualMachineFolder, "caldeRex Virtual Machine Folder", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.DatastoreFolder, new DataSetViObject(VIObjectType.DatastoreFolder, "caldeRex Datastore Folder", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.UplinkPortgroup, new DataSetViObject(VIObjectType.UplinkPortgroup, "caldeRex Uplink Portgroup", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.BV_DashboardInfo, new DataSetViObject(VIObjectType.BV_DashboardInfo, "BV Dashboard Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.Snapshot, new DataSetViObject(VIObjectType.Snapshot, "caldeRex Snapshot", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.BV_ServerInfo, new DataSetViObject(VIObjectType.BV_ServerInfo, "BV Server Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BV_Rule, new DataSetViObject(VIObjectType.BV_Rule, "BV Rule", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.Baseline, new DataSetViObject(VIObjectType.Baseline, "caldeRex Baseline", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostPlugStoreTopologyTarget, new DataSetViObject(VIObjectType.HostPlugStoreTopologyTarget, "caldeRex Host Plug Store Topology Target", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostPlugStoreTopologyPlugin, new DataSetViObject(VIObjectType.HostPlugStoreTopologyPlugin, "caldeRex Host Plug Store Topology Plugin", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostPlugStoreTopologyPath, new DataSetViObject(VIObjectType.HostPlugStoreTopologyPath, "caldeRex Host Plug Store Topology Path", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostPlugStoreTopologyDevice, new DataSetViObject(VIObjectType.HostPlugStoreTopologyDevice, "caldeRex Host Plug Store Topology Device", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostPlugStoreTopologyAdapter, new DataSetViObject(VIObjectType.HostPlugStoreTopologyAdapter, "caldeRex Host Plug Store Topology Adapter", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostPlugStoreTopology, new DataSetViObject(VIObjectType.HostPlugStoreTopology, "caldeRex Host Plug Store Topology", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.License, new DataSetViObject(VIObjectType.License, "caldeRex License", true, false, "", false, 0)); //00
                // DatastoreUsage carries comment text but has neither list flag set, so it never
                // appears in the GetRSObjects result.
                mObjs.Add(VIObjectType.DatastoreUsage, new DataSetViObject(VIObjectType.DatastoreUsage, "caldeRex Datastore Usage", false, false, "Space usage of virtual machine on datastore", false, 0)); //00
                mObjs.Add(VIObjectType.BusinessView, new DataSetViObject(VIObjectType.BusinessView, "Business View", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BV_Group, new DataSetViObject(VIObjectType.BV_Group, "BV Group", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.BV_Category, new DataSetViObject(VIObjectType.BV_Category, "BV Category", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostProfile, new DataSetViObject(VIObjectType.HostProfile, "caldeRex Host Profile", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.DistributedVirtualPort, new DataSetViObject(VIObjectType.DistributedVirtualPort, "caldeRex Distributed Virtual Port", true, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.DistributedVirtualPortgroup, new DataSetViObject(VIObjectType.DistributedVirtualPortgroup, "caldeRex Distributed Virtual Portgroup", true, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.DistributedVirtualSwitch, new DataSetViObject(VIObjectType.DistributedVirtualSwitch, "caldeRex Distributed Virtual Switch", true, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VAppEntityConfigInfo, new DataSetViObject(VIObjectType.VAppEntityConfigInfo, "caldeRex VApp Entity Config Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VAppPropertyInfo, new DataSetViObject(VIObjectType.VAppPropertyInfo, "caldeRex VApp Property Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VAppOvfSectionInfo, new DataSetViObject(VIObjectType.VAppOvfSectionInfo, "caldeRex VApp Ovf Section Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VAppProductInfo, new DataSetViObject(VIObjectType.VAppProductInfo, "caldeRex VApp Product Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VirtualApp, new DataSetViObject(VIObjectType.VirtualApp, "caldeRex Virtual App", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.User, new DataSetViObject(VIObjectType.User, "caldeRex User", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.Privilege, new DataSetViObject(VIObjectType.Privilege, "caldeRex Privilege", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.Role, new DataSetViObject(VIObjectType.Role, "caldeRex Role", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.DatastoreSummary, new DataSetViObject(VIObjectType.DatastoreSummary, "caldeRex Datastore Summary", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.DatastoreInfo, new DataSetViObject(VIObjectType.DatastoreInfo, "caldeRex Datastore Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostInternetScsiHbaIPProperties, new DataSetViObject(VIObjectType.HostInternetScsiHbaIPProperties, "caldeRex Host Internet Scsi Hba IPProperties", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostInternetScsiHbaIPCapabilities, new DataSetViObject(VIObjectType.HostInternetScsiHbaIPCapabilities, "caldeRex Host Internet Scsi Hba IPCapabilities", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostInternetScsiHbaDiscoveryProperties, new DataSetViObject(VIObjectType.HostInternetScsiHbaDiscoveryProperties, "caldeRex Host Internet Scsi Hba Discovery Properties", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostInternetScsiHbaDiscoveryCapabilities, new DataSetViObject(VIObjectType.HostInternetScsiHbaDiscoveryCapabilities, "caldeRex Host Internet Scsi Hba Discovery Capabilities", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostInternetScsiHbaSendTarget, new DataSetViObject(VIObjectType.HostInternetScsiHbaSendTarget, "caldeRex Host Internet Scsi Hba Send Target", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostInternetScsiHbaAuthenticationProperties, new DataSetViObject(VIObjectType.HostInternetScsiHbaAuthenticationProperties, "caldeRex Host Internet Scsi Hba Authentication Properties", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostInternetScsiHbaAuthenticationCapabilities, new DataSetViObject(VIObjectType.HostInternetScsiHbaAuthenticationCapabilities, "caldeRex Host Internet Scsi Hba Authentication Capabilities", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostTargetTransport, new DataSetViObject(VIObjectType.HostTargetTransport, "caldeRex Host Target Transport", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostMultipathInfoLogicalUnitPolicy, new DataSetViObject(VIObjectType.HostMultipathInfoLogicalUnitPolicy, "caldeRex Host Multipath Info Logical Unit Policy", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostMultipathInfoLogicalUnit, new DataSetViObject(VIObjectType.HostMultipathInfoLogicalUnit, "caldeRex Host Multipath Info Logical Unit", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostNasVolume, new DataSetViObject(VIObjectType.HostNasVolume, "caldeRex Host Nas Volume", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostVmfsVolume, new DataSetViObject(VIObjectType.HostVmfsVolume, "caldeRex Host Vmfs Volume", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostMountInfo, new DataSetViObject(VIObjectType.HostMountInfo, "caldeRex Host Mount Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostScsiDiskPartition, new DataSetViObject(VIObjectType.HostScsiDiskPartition, "caldeRex Host Scsi Disk Partition", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostFileSystemMountInfo, new DataSetViObject(VIObjectType.HostFileSystemMountInfo, "caldeRex Host File System Mount Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostScsiTopologyLun, new DataSetViObject(VIObjectType.HostScsiTopologyLun, "caldeRex Host Scsi Topology Lun", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostScsiTopologyTarget, new DataSetViObject(VIObjectType.HostScsiTopologyTarget, "caldeRex Host Scsi Topology Target", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostScsiTopologyInterface, new DataSetViObject(VIObjectType.HostScsiTopologyInterface, "caldeRex Host Scsi Topology Interface", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.MultiPathInfo, new DataSetViObject(VIObjectType.MultiPathInfo, "caldeRex Multi Path Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.SCSITopology, new DataSetViObject(VIObjectType.SCSITopology, "caldeRex SCSITopology", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.FileSystemVolumeInfo, new DataSetViObject(VIObjectType.FileSystemVolumeInfo, "caldeRex File System Volume Info", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.Permission, new DataSetViObject(VIObjectType.Permission, "caldeRex Permission", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostFibreChannelHba, new DataSetViObject(VIObjectType.HostFibreChannelHba, "caldeRex Host Fibre Channel Hba", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostBlockHba, new DataSetViObject(VIObjectType.HostBlockHba, "caldeRex Host Block Hba", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.ESX, new DataSetViObject(VIObjectType.ESX, "caldeRex ESX", false, false, "", false, 0)); //00
                // VI is the only entry with infrastructure id 2.
                mObjs.Add(VIObjectType.VI, new DataSetViObject(VIObjectType.VI, "VI", false, false, "", false, 2)); //2
                mObjs.Add(VIObjectType.VMFile, new DataSetViObject(VIObjectType.VMFile, "caldeRex VMFile", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.CustomAttribute, new DataSetViObject(VIObjectType.CustomAttribute, "caldeRex Custom Attribute", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostMultipathInfoPath, new DataSetViObject(VIObjectType.HostMultipathInfoPath, "caldeRex Host Multipath Info Path", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VirtualDisk, new DataSetViObject(VIObjectType.VirtualDisk, "caldeRex Virtual Disk", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.OrphanedVirtualMachine, new DataSetViObject(VIObjectType.OrphanedVirtualMachine, "Orphaned Virtual Machine", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.VC, new DataSetViObject(VIObjectType.VC, "EvteTo vCenter", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.NetworkDisconnected, new DataSetViObject(VIObjectType.NetworkDisconnected, "Network Disconnected", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.RootResourcePool, new DataSetViObject(VIObjectType.RootResourcePool, "Root Resource Pool", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.ServiceNic, new DataSetViObject(VIObjectType.ServiceNic, "caldeRex Service Nic", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.ClusterComputeResource, new DataSetViObject(VIObjectType.ClusterComputeResource, "caldeRex Cluster", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.Folder, new DataSetViObject(VIObjectType.Folder, "caldeRex Folder", true, true, "", false, 0)); //00                
                mObjs.Add(VIObjectType.Datacenter, new DataSetViObject(VIObjectType.Datacenter, "caldeRex Datacenter", true, true, "", false, 0)); //00                
                mObjs.Add(VIObjectType.HostInternetScsiHba, new DataSetViObject(VIObjectType.HostInternetScsiHba, "caldeRex Host Internet Scsi Hba", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostParallelScsiHba, new DataSetViObject(VIObjectType.HostParallelScsiHba, "caldeRex Host Parallel Scsi Hba", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostScsiDisk, new DataSetViObject(VIObjectType.HostScsiDisk, "caldeRex Host Scsi Disk", false, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.Network, new DataSetViObject(VIObjectType.Network, "caldeRex Network", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.VMKernel, new DataSetViObject(VIObjectType.VMKernel, "caldeRex VMKernel", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.ServiceConsole, new DataSetViObject(VIObjectType.ServiceConsole, "caldeRex Service Console", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.PhysicalNic, new DataSetViObject(VIObjectType.PhysicalNic, "caldeRex Physical NIC", true, false, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostVirtualSwitch, new DataSetViObject(VIObjectType.HostVirtualSwitch, "caldeRex Host Virtual Switch", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.ResourcePool, new DataSetViObject(VIObjectType.ResourcePool, "caldeRex Resource Pool", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.VirtualMachine, new DataSetViObject(VIObjectType.VirtualMachine, "caldeRex Virtual Machine", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.HostSystem, new DataSetViObject(VIObjectType.HostSystem, "caldeRex Host System", true, true, "", false, 0)); //00
                // Storage is the value Mob2ViType returns for "Datastore", so that external name
                // reaches this record through GetObjectByType.
                mObjs.Add(VIObjectType.Storage, new DataSetViObject(VIObjectType.Storage, "caldeRex Datastore", true, true, "", false, 0)); //00
                mObjs.Add(VIObjectType.SharedStorage, new DataSetViObject(VIObjectType.SharedStorage, "caldeRex Shared Storage", true, true, "", false, 0)); //00
                // Last entry; once this Add completes the table is whole, and later InitObjs calls
                // return at the Count check. An enum member with no line in this method has no
                // record, so GetObjectByType throws for it.
                mObjs.Add(VIObjectType.BackupCapacityStorage, new DataSetViObject(VIObjectType.BackupCapacityStorage, "Backup Capacity Storage", false, false, "", false, 0)); //00

            }
        }
    }
}

/*
 * Tracks the state and results of datastore file searches, and holds the objects that carry data
 * collected over a VIM SOAP connection. DatastoreSearchInfo keeps up to three search tasks for one
 * datastore: main, disk and snapshot. It turns each TaskInfo result, on first read, into a
 * dictionary from folder path to files. Assigning a new main or disk TaskInfo marks the main
 * results for a file-size correction, which copies sizes from the disk search.
 * ObjectContentAccessor looks up PropertyCollector properties by name, first by a linear scan and
 * then through an index once EnableFastSearch has run. VIInfo builds identity keys and the object
 * type from a validated connection.
 */
using System;
using System.Collections.Generic;

using Evteto.Calderex.Vim;


using MelneRio.NetSec;

using Utilities;
using DataSets;

using _TagsRetrieverAPI = VISoap.TagsRetriever;

namespace Cyleno.Visoap;

public class DatastoreSearchInfo
{
    private string _name = null;
    private string _key = null; 
    private string _searchDirectory = null;
    private CSoapTask _viTask = null; 
    private CSoapTask _viDiskTask = null;    
    private TaskInfo _taskInfo = null;
    private TaskInfo _diskTaskInfo = null;
    private TaskInfo _snapshotTaskInfo = null;
    private ManagedObjectReference _datastore = null;
    private ManagedObjectReference _datastoreBrowser = null;

    private VIObjectType _type = VIObjectType.Storage;    
    /// <summary>
    /// Set to true whenever TaskInfo or DiskTaskInfo is assigned, and cleared only at the end of
    /// correctDiskFileSizes, so the next read of TaskSearchResultsDic rewrites sizes once.
    /// </summary>
    private bool _needToCorrectDiskFileSizes = false;

    /// <summary>
    /// Cached folder-to-files views built from the matching TaskInfo. A null or empty cache is
    /// rebuilt on every read, so an empty search result is recomputed each time.
    /// </summary>
    private Dictionary<string, List<FileInfo>> _taskSearchResultsDic;
    private Dictionary<string, List<FileInfo>> _diskTaskSearchResultsDic;
    private Dictionary<string, List<FileInfo>> _snapshotTaskSearchResultsDic;

    /// <summary>
    /// Filled through the Task and DiskTask setters and deduplicated by the underlying Task
    /// reference. Nothing in this class removes entries.
    /// </summary>
    private List<CSoapTask> _taskInProgress = new List<CSoapTask>();
    
    public bool ignoreFilesWasNotCollected;

    /// <summary>
    /// When true, the extent size correction applies to every disk file, not only to thin ones.
    /// </summary>
    public bool Is25 = false;

    public _PerfHelperAPI.DsType DatastoreType { get; set; }

    /// <summary>
    /// Datastore types whose main-search file sizes are overwritten by the sizes of disk-search
    /// files with the same name.
    /// </summary>
    private static readonly _PerfHelperAPI.DsType[] TYPES_TO_CORRECT = new _PerfHelperAPI.DsType[]
        {
            _PerfHelperAPI.DsType.Vsan,
            _PerfHelperAPI.DsType.Vvol
        };

    public DatastoreSearchInfo(string key, string name, ManagedObjectReference datastore, ManagedObjectReference datastoreBrowser)
    {
        _key = key;
        _name = name;
        _datastore = datastore;
        _datastoreBrowser = datastoreBrowser;
        // The search root uses the bracketed datastore form, so the name "ds1" gives "[ds1]".
        _searchDirectory = "[" + name + "]";
        this._type = VIObjectType.Storage;
    }

    public string Key
    {
        get { return _key; }
        set { _key = value; }
    }

    public override string ToString()
    {
        // Reads _datastore.Value, so a datastore reference must be set before this is called.
        return string.Format("{0}({1})", _name, _datastore.Value);
    }

    public string SearchDirectory
    {
        get { return _searchDirectory; }
        set { _searchDirectory = value; }
    }

    private void addTaskToProgress(CSoapTask t) 
    {
        if (t == null)
        {
            return;
        }
        // Two wrappers of the same underlying task count as one entry.
        if (!_taskInProgress.Exists(delegate(CSoapTask a) {return a.Task.Equals(t.Task);}))
        {
            _taskInProgress.Add(t);
        }
    }

    public CSoapTask Task
    {
        get { return _viTask; }
        set 
        { 
            _viTask = value; 
            // Assigning null replaces the field but adds nothing to the in-progress list.
            addTaskToProgress(_viTask);
        }
    }

    public CSoapTask DiskTask
    {
        get { return _viDiskTask; }
        set 
        { 
            _viDiskTask = value; 
            addTaskToProgress(_viDiskTask);
        }
    }

    public List<CSoapTask> TaskInProgress
    {
        get { return _taskInProgress; }
    }

    public TaskInfo TaskInfo
    {
        get { return _taskInfo; }
        set 
        { 
            _taskInfo = value; 
            // Drops the cached view so the next read rebuilds it from the new info, and requests
            // the size correction.
            _taskSearchResultsDic = null;
            _needToCorrectDiskFileSizes = true;
        }
    }

    public TaskInfo DiskTaskInfo
    {
        get { return _diskTaskInfo; }
        set 
        { 
            _diskTaskInfo = value; 
            _diskTaskSearchResultsDic = null; 
            _needToCorrectDiskFileSizes = true;
        }
    }

    public TaskInfo SnapshotTaskInfo
    {
        get { return _snapshotTaskInfo; }
        set
        {
            _snapshotTaskInfo = value;
            // Snapshot results are never size-corrected, so the correction flag is left unchanged.
            _snapshotTaskSearchResultsDic = null;
        }
    }

    public TaskInfoState TasksState
    {
        get 
        { 
            // A missing task info is reported as the error state instead of null.
            return _taskInfo == null ? TaskInfoState.error : _taskInfo.state; 
        }
    }


    /// <summary>
    /// Groups every non-folder file by normalized folder path. Result entries that lack a file list
    /// or a folder path are skipped. Results that share a folder merge into one list. A null
    /// taskInfo or result gives an empty dictionary.
    /// </summary>
    private Dictionary<string, List<FileInfo>> getDicFromTaskInfo(TaskInfo taskInfo)
    {
        Dictionary<string, List<FileInfo>> resDic = new Dictionary<string, List<FileInfo>>();
        if (taskInfo != null && taskInfo.result != null)
        {
            HostDatastoreBrowserSearchResults[] dicList = taskInfo.result as HostDatastoreBrowserSearchResults[];
            foreach (HostDatastoreBrowserSearchResults hostDatastoreBrowsSearRes in dicList)
            {
                if (hostDatastoreBrowsSearRes.file != null && hostDatastoreBrowsSearRes.folderPath != null)
                {
                    // Normalizing the path lets paths that differ only in form share one key. The
                    // same normalized form is used again when each file is added.
                    var folderPath = Utils.FixDirectoryPath (hostDatastoreBrowsSearRes.folderPath);
                    if (!resDic.ContainsKey (folderPath))
                    {
                        resDic.Add(folderPath, new List<FileInfo>());
                    }
                    foreach (FileInfo fileInfo in hostDatastoreBrowsSearRes.file)
                    {
                        if (!(fileInfo is FolderFileInfo))
                        {
                            resDic[Utils.FixDirectoryPath(hostDatastoreBrowsSearRes.folderPath)].Add(fileInfo);                            
                        }
                    }
                }
            }
        }
        return resDic;
    }

    public Dictionary<string, List<FileInfo>> TaskSearchResultsDic
    {
        get
        {
            if (_taskSearchResultsDic == null || _taskSearchResultsDic.Count == 0)
            {
                _taskSearchResultsDic = getDicFromTaskInfo(_taskInfo);
            }
            // correctDiskFileSizes changes the cached FileInfo objects in place and clears the
            // flag, so later reads return the corrected sizes without repeating the work.
            if (_needToCorrectDiskFileSizes)
            {
                correctDiskFileSizes(_taskSearchResultsDic);
            }
            return _taskSearchResultsDic;
        }
    }

    /// <summary>
    /// Private because only correctDiskFileSizes reads it, as the source of disk sizes.
    /// </summary>
    private Dictionary<string, List<FileInfo>> DiskTaskSearchResultsDic
    {
        get
        {
            if (_diskTaskSearchResultsDic == null || _diskTaskSearchResultsDic.Count == 0)
            {
                _diskTaskSearchResultsDic = getDicFromTaskInfo(_diskTaskInfo);
            }
            return _diskTaskSearchResultsDic;
        }
    }

    public Dictionary<string, List<FileInfo>> SnapshotTaskSearchResultsDic
    {
        get
        {
            if (_snapshotTaskSearchResultsDic == null || _snapshotTaskSearchResultsDic.Count == 0)
            {
                _snapshotTaskSearchResultsDic = getDicFromTaskInfo(_snapshotTaskInfo);
            }
            return _snapshotTaskSearchResultsDic;
        }
    }

    private bool DatastoreTypeEquals(_PerfHelperAPI.DsType dsTp) => DatastoreType == dsTp;

    /// <summary>
    /// Works only on folders found by both searches, using each VmDiskFileInfo from the disk
    /// search. Example: a thin disk "a.vmdk" of size 10 with extent "a-x.vmdk", found in the same
    /// folder. The main result's "a-x.vmdk" gets fileSize 10. On Vsan or Vvol, the main result's
    /// "a.vmdk" also gets 10.
    /// </summary>
    private void correctDiskFileSizes(Dictionary<string, List<FileInfo>> sr)
    {
        // Returning here leaves the flag set, so the correction is tried again on the next read.
        if (sr == null || DiskTaskSearchResultsDic == null) return;

        foreach (var dir in DiskTaskSearchResultsDic.Keys)
        {
            // Folders found only by the disk search are ignored, because the correction never adds
            // entries.
            if (!sr.ContainsKey(dir)) continue;

            foreach (var f in DiskTaskSearchResultsDic[dir])
            {
                var diskFileInfo = f as VmDiskFileInfo;
                if (diskFileInfo == null) continue;

                // Depends only on DatastoreType, so the outcome is the same for every disk file.
                if (Array.Exists(TYPES_TO_CORRECT, this.DatastoreTypeEquals))
                {
                    foreach (var file in sr[dir])
                    {
                        if (Utils.IsFileNamesEquals(f.path, file.path))
                            file.fileSize = f.fileSize;
                    }
                }

                // Non-thin disks skip the extent step unless Is25 is set.
                if ((!Is25) && (!diskFileInfo.thin)) continue;

                if (diskFileInfo.diskExtents == null) continue;

                foreach (var ext in diskFileInfo.diskExtents)
                {
                    if (String.IsNullOrEmpty(ext)) continue;

                    foreach (var file in sr[dir])
                    {
                        if (!String.IsNullOrEmpty(file.path) && Utils.IsFileNamesEquals(ext, file.path))
                            file.fileSize = f.fileSize;
                    }
                }
            }
        }
        // Cleared even when no file matched.
        _needToCorrectDiskFileSizes = false;
    }

    public ManagedObjectReference Datastore
    {
        get { return _datastore; }
        set { _datastore = value; }
    }

    public ManagedObjectReference DatastoreBrowser
    {
        get { return _datastoreBrowser; }
        set { _datastoreBrowser = value; }
    }

    public VIObjectType Type
    {
        get { return _type; }
        set { _type = value; }
    }
}

/// <summary>
/// Info structure about requested datastore search
/// </summary>
public class VMFileSearchInfo
{
    /// <summary>
    /// vm ref in case of search files per vm
    /// </summary>
    public ManagedObjectReference VmMoRef;

    /// <summary>
    /// key to vm in case of search files per vm
    /// </summary>
    public string VMKey;

    /// <summary>
    /// Filled by the constructor from the arguments of the same meaning.
    /// </summary>
    public ManagedObjectReference DatastoreMoRef;
    public ManagedObjectReference DatastoreBrowserMoRef;
    public string DatastoreKey;
    public VIObjectType DatastoreType;
    public string SearchDir;
    /// <summary>
    /// TaskMoRef, Task2MoRef and FileCount are not set by the constructor and start as null, null
    /// and 0.
    /// </summary>
    public ManagedObjectReference TaskMoRef;
    public ManagedObjectReference Task2MoRef;
    public int FileCount;

    public VMFileSearchInfo(
        ManagedObjectReference datastore, ManagedObjectReference dsBrowser, ManagedObjectReference vm,
        string dsKey, VIObjectType dsType, 
        string vmKey, string searchDir)
    {
        this.DatastoreMoRef = datastore;
        this.DatastoreBrowserMoRef = dsBrowser;
        this.DatastoreKey = dsKey;
        this.DatastoreType = dsType;
        this.VmMoRef = vm;
        this.VMKey = vmKey;
        this.SearchDir = searchDir;
    }
}

// Helper class for reading object updates from a VIM API PropertyCollector
internal class ObjectUpdateAccessor
{
    // ******************************************************
    // Members
        
    // Reference to information object returned  by the VIM API PropertyCollector
    protected Evteto.Calderex.Vim.ObjectUpdate m_VimObjectUpdate = null;
        
    // ******************************************************
    // Methods
        
    public ObjectUpdateAccessor(Evteto.Calderex.Vim.ObjectUpdate i_VimObjectUpdate)
    {
        // Only stores the update, for use by derived classes through the protected field.
        m_VimObjectUpdate = i_VimObjectUpdate;
    }
}

// Helper class for reading object retrieval results from a VIM API PropertyCollector
public class ObjectContentAccessor
{
    protected Evteto.Calderex.Vim.ObjectContent m_VimObjectContent = null;
    /// <summary>
    /// getter is either getDummy (no properties), getSimple (linear scan) or getFast (index), so
    /// Find never checks which mode is active.
    /// </summary>
    protected delegate object GetDelegate(string i_PropName);  // Delegate for get operations - overridden once fast search is enabled
    protected GetDelegate getter;                              // Instance of previous delegate
    // Indexes
    protected Dictionary<string, object> m_Indexes = null;

    public ObjectContentAccessor(Evteto.Calderex.Vim.ObjectContent i_VimObjectContent)
    {
        m_VimObjectContent = i_VimObjectContent;
        // If propSet is null, every Find returns null for the life of the object, and
        // EnableFastSearch does not change that.
        getter = m_VimObjectContent.propSet != null ? new GetDelegate(getSimple) : new GetDelegate(getDummy);
    }

    // Accessor for the object carried by an object content    
    public Evteto.Calderex.Vim.ManagedObjectReference VimObject
    {
        get { return m_VimObjectContent.obj; }
    }
    // Build the internal index with the properties carried by this object
    public void EnableFastSearch()
    {
        if (m_VimObjectContent.propSet == null)
        {
            return; // if PropertySet == null then nothing to do
        }
        if (m_Indexes != null)
        {
            return; // if it is already built then nothing to do        				
        }
        // Initialize the index
        m_Indexes = new Dictionary<string, object>(m_VimObjectContent.propSet.Length);
        // Scan the properties and index them
        foreach (DynamicProperty prop in m_VimObjectContent.propSet)
            m_Indexes[prop.name] = prop.val;
        // Replace the root find method to use the index search        
        getter = new GetDelegate(getFast);
    }

    /// <summary>
    /// Unknown names and properties whose value is null both give null, so the two cases cannot be
    /// told apart.
    /// </summary>
    public object Find(string i_PropName)
    {
        return getter.Invoke(i_PropName);
    }
        
    /// <summary>
    /// A null value maps to default(T), for example 0 for int. A non-null value of another type
    /// makes the cast throw InvalidCastException.
    /// </summary>
    public T Find<T>(string i_PropName)
    {
        object val = Find(i_PropName);
        return val == null ? default(T) : (T)val;
    }

    // Implementation of get accessing the index
    // Warning, fast search has to be enabled to have this configured
    protected object getFast(string i_PropName)
    {
        object val = null;
        // TryGetValue leaves val null for a missing name, so a missing property looks the same as
        // a null value.
        m_Indexes.TryGetValue(i_PropName, out val);
        return val;
    }
        
    protected object getDummy(string i_PropName)
    {
        return null;
    }
        
    protected object getSimple(string i_PropName)
    {
        // Returns the first property with the name in array order. After EnableFastSearch the last
        // one wins instead, because later entries overwrite the index.
        foreach (DynamicProperty prop in m_VimObjectContent.propSet)
        {
            if (prop.name == i_PropName)
            {
                return prop.val;
            }
        }
        return null;
    }
}

/// <summary>
/// Collections start empty rather than null, so callers can iterate them without checks. A timeout
/// is reported through the flag and the message pair.
/// </summary>
public class VICollectedData
{
    public AuthorizationDescription AuthDescription = null;
    public bool ErrorTimeoutOccured = false;
    public string ErrorTimeoutMsg = String.Empty;

    public LicenseManagerLicenseInfo[] LicenseInfo = new LicenseManagerLicenseInfo[0];
    public LicenseAssignmentManagerLicenseAssignment[] LicAssignment = new LicenseAssignmentManagerLicenseAssignment[0];
    public LicenseFeatureInfo[] LicenseFeatureInfos = new LicenseFeatureInfo[0];
    public Dictionary<string, LicenseUsageInfo> MorValueToLicenseUsageDic = new Dictionary<string, LicenseUsageInfo>();
    public LicenseAvailabilityInfo[] LicAvailability = new LicenseAvailabilityInfo[0];

    private ServiceContentAboutInfo m_aboutInfo;
    public ServiceContentAboutInfo AboutInfo
    {
        get
        { 
            // Created empty on first read, so AboutInfo is never null.
            if (m_aboutInfo == null)
            {
                m_aboutInfo = new ServiceContentAboutInfo();
            }
            return m_aboutInfo;
        }
    }

    public VISelectionData TheData = new VISelectionData();

    public List<UserSearchResult> UsersList = new List<UserSearchResult>();
    public List<AuthorizationRole> RoleList = new List<AuthorizationRole>();
    public List<AuthorizationPrivilege> PrivilegeList = new List<AuthorizationPrivilege>();

    public Dictionary<string, List<PhysicalNicHintInfo>> HostToPnicNetworkHintDic = new Dictionary<string, List<PhysicalNicHintInfo>>();
    public Dictionary<ManagedObjectReference, List<DistributedVirtualPort>> DvSwitchToActivePortListDict = new Dictionary<ManagedObjectReference, List<DistributedVirtualPort>>();
    public Dictionary<string, Dictionary<string, List<string>>> HostToDvSwitchToPnic = new Dictionary<string, Dictionary<string, List<string>>>();

    public List<HostProfile> HostProfiles = new List<HostProfile>();

    /// <summary>
    /// Per-datastore search records, one DatastoreSearchInfo each.
    /// </summary>
    public List<DatastoreSearchInfo> FileSearchInfoList = new List<DatastoreSearchInfo>();
}

public class ServiceContentAboutInfo
{
    public string ApiVersion;
    public string Build;
    public string FullName;
    public string Name;
    public string Version;
    public string InstanceUuid;
}

/// <summary>
/// VIInfo is a simple data holder class
/// </summary>
public class VIInfo
{
    /// <summary>
    /// Set only from the connection in the constructor. IsVirtualCenter, IsESX, ObjectKey and
    /// ObjectType all derive from it.
    /// </summary>
    private CSoapConnection.EHostType _hostType;
    public const string HostSystemMORID = "ha-host";


    public bool IsVirtualCenter
    {
        get { return _hostType == CSoapConnection.EHostType.VC; }
    }

    public bool IsESX
    {
        // ESX and ESXi both count as ESX. Any other host type except VC makes both IsESX and
        // IsVirtualCenter false.
        get { return _hostType == CSoapConnection.EHostType.ESX || _hostType == CSoapConnection.EHostType.ESXi; }
    }

    public string ObjectKey
    {
        get
        {
            if (IsESX)
            {
                // Example: host "Host1" on ESX gives "host1_ha-host".
                return HostName.ToLowerInvariant() + "_" + HostSystemMORID;
            }
            //VirtualCenterServer
            return (HostName.ToLowerInvariant() + "_" + HostName);
        }
    }

    public VIObjectType ObjectType
    {
        get
        {
            if (IsESX)
            {
                return VIObjectType.HostSystem;
            }
            // Every non-ESX host type maps to VC, including types for which IsVirtualCenter is
            // false.
            return VIObjectType.VC;
        }
    }

    public string UID(string additionalKey, string keyName)
    {
        // Example: HostName "Esx1", additionalKey "ds" and keyName "n" give "esx1_ds_n". Unlike
        // ObjectKey, this uses culture-sensitive lowercasing.
        return HostName.ToLower() + "_" + additionalKey + "_" + keyName;
    }

    public VIObjectType TYPE(string mobTyp)
    {
        // Conversion from the managed-object type name to the object type is left entirely to
        // DataSetViObject.Mob2ViType.
        return DataSets.DataSetViObject.Mob2ViType(mobTyp);
    }

    public string HostName;
    public ManagedObjectReference RootFolder;
    public ManagedObjectReference CustomFieldManager;

    public _TagsRetrieverAPI.Cache.NetworksCache NetworksCache { get; private set; }

    private VIInfo(CSoapConnection soapConn)
    {
        // Create checks soapConn.Host, but HostName here is read from soapConn.Service.Host.
        this.HostName = soapConn.Service.Host;
        this.RootFolder = soapConn.Service.Content.rootFolder;
        this.CustomFieldManager = soapConn.Service.Content.customFieldsManager;
        this._hostType = soapConn.HostType;
        this.NetworksCache = soapConn.NetworksCache;
    }

    /// <summary>
    /// This is the only way to construct VIInfo, because the constructor is private. It throws
    /// ArgumentNullException for a null connection or an empty host.
    /// </summary>
    public static VIInfo Create(CSoapConnection soapConn)
    {
        if (soapConn == null)
        {
            throw new ArgumentNullException("Failed in create VIInfo because given connection reference is null.");
        }
        if (string.IsNullOrEmpty(soapConn.Host))
        {
            throw new ArgumentNullException("Failed in create VIInfo because given host name is null or empty.");
        }
        return new VIInfo(soapConn);
    }
}

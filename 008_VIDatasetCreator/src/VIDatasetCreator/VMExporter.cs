/*
 * Copies an inventory's virtual machines into a dataset. ExportVmPropertiesToDataTable reads one
 * VM's properties through _context and writes VM, disk, snapshot and datastore-usage objects,
 * properties and links via _context.mDSProxy. Along the way it records each VM's config path,
 * layout file list and attached ISO or floppy images in instance dictionaries. ExportVMFiles later
 * walks the collected datastore search results, types every file, adds it as a file object and
 * links it to a VM and to its storage by consulting those dictionaries. Cluster HA, DRS and rule
 * settings and VM-to-network links are written by separate public methods. Because the
 * dictionaries live on the instance, one exporter must serve both the VM phase and the file phase
 * for file links to use them.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Evteto.Calderex.Vim;
using Cyleno.Visoap;
using Cyleno.Helpers;
using Utilities;
using DataSets;
using DBReporter;
using DBClasses = DBReporter.DBClasses;
using Cyleno.ErrorHandling.Exceptions;
using System.Linq;

namespace VIDatasetCreator
{
    /// <summary>
    /// State builds up across calls. The VM phase fills vmxFilePath, vmFileLayoutEx and the two
    /// linked-image maps, and AddStorageToExportLINKVMXVirtualMachine fills storageByNames. The
    /// file phase reads those maps and appends to exportedVmFromStorage. No collection is cleared
    /// anywhere in this class, and none is guarded by a lock.
    /// </summary>
    public class VMExporter
    {
        /// <summary>
        /// generateFileKey treats a search entry whose path equals META_FILE_DIRECTORY and whose
        /// owner equals META_FILE_OWNER as a meta file of its directory, keyed through
        /// GenerateVMMetaFileKey. Every other entry gets a regular key built from its FileInfo,
        /// datastore and directory.
        /// </summary>
        private const string META_FILE_OWNER = "root";
        private const string META_FILE_DIRECTORY = "fakeDirectory";

        #region private members

        private VIContext _context;
        /// <summary>
        /// Set from each VM's snapshot info just before that VM's tree is walked.
        /// ExportSnapshotTree compares every tree node's reference value against it to find the
        /// node that should be linked to the VM's active-snapshot object.
        /// </summary>
        private ManagedObjectReference m_currentSnapshot;
        /// <summary>
        /// GenerateDefaultKey combines this with the VM key to key the synthetic snapshot object
        /// that the storage-device export creates when a flat disk has a parent backing.
        /// ExportSnapshotTree rebuilds the same key to look that object up, so both places must
        /// pass the same parts in the same order.
        /// </summary>
        private const string ActiveSnapshotSubKey = "active_snapshot";
        private const string ActiveSnapshotName = "Active snapshot";
        private const string ActiveSnapshotDescription = "The current state of the virtual machine where delta files are accumulating";
        /// <summary>
        /// Each *_FILE_DESCR text does two jobs: it is written as the VIPROP_TYPE value of a file
        /// object, and ExportVMFiles and connectFileToVm compare types against it. Editing one text
        /// therefore changes both the stored value and the branch a file takes.
        /// </summary>
        private string CORE_FILE_DESCR = "Core file";
        private string CTK_FILE_DESCR = "Change tracking file";
        /// <summary>
        /// VM keys whose config file turned up in a datastore search and was linked to its storage
        /// there. ExportLINKVMXByProperty skips these keys when it falls back to linking VMs by
        /// their recorded config path.
        /// </summary>
        private List<string> exportedVmFromStorage = new List<string>();
        private Dictionary<string, string> fileRegexDescriptionDict = new Dictionary<string, string>();
        private string FLOPPYIMAGE_FILE_DESCR = "Floppy image";
        private string FOLDER_FILE_DESCR = "Folder";
        private string ISO_FILE_DESCR = "ISO file";
        private string LOG_FILE_DESCR = "Log file";
        private string NVRAM_FILE_DESCR = "Non-volatile RAM file";
        private string SCREENSHOT_FILE_DESCR = "Screenshot file";
        private string STAT_FILE_DESCR = "Virtual machine statistics file";
        /// <summary>
        /// Datastore name to dataset object, keyed by ObjRow.Name. ExportLINKVMXByProperty uses it
        /// to turn the bracketed datastore name at the start of a config path back into a storage
        /// object.
        /// </summary>
        private Dictionary<string, DBObject> storageByNames = new Dictionary<string, DBObject>();
        private string SWAP_FILE_DESCR = "Swap file";
        private string UNKNOWN_FILE_DESCR = "Unknown file type";
        private string VMDK_DELTA_FILE_DESCR = "Disk extent snapshot delta file";
        private string VMDK_SESPARSE_FILE_DESCR = "Disk extent snapshot sesparse file";
        private string VMDK_EXT_FILE_DESCR = "Disk extent file";
        private string VMDK_EXT_FLAT_FILE_DESCR = "Disk extent (flat) file";
        private string VMDK_FILE_DESCR = "Disk descriptor file";
        /// <summary>
        /// VM key to the file names listed in that VM's layoutEx property, added once per VM during
        /// property export. connectFileToVm compares search results against these names. Once this
        /// map holds any VM, a VM that is missing from it gets no file links from that step.
        /// </summary>
        private Dictionary<string, List<string>> vmFileLayoutEx = new Dictionary<string, List<string>>();
        /// <summary>
        /// VM key to the file keys of floppy images attached to its devices. The keys are built the
        /// same way search-result files are keyed, and they are resolved only after the file
        /// export, when the file objects can exist.
        /// </summary>
        private Dictionary<string, List<string>> vmLinkedFloppyImages = new Dictionary<string, List<string>>();
        /// <summary>
        /// VM key to the file keys of ISO images mounted in its CD-ROM drives, kept per VM without
        /// duplicates. connectLinkedIsoToVms turns them into links once the search results have
        /// been exported.
        /// </summary>
        private Dictionary<string, List<string>> vmLinkedIsoImages = new Dictionary<string, List<string>>();
        private string VMSD_FILE_DESCR = "Snapshot metadata file";
        private string VMSN_FILE_DESCR = "Snapshot data file";
        private string VMSS_FILE_DESCR = "Suspend file";
        private string VMX_FILE_DESCR = "Config file";
        private string VMXF_FILE_DESCR = "Extended config file";
        /// <summary>
        /// VM key to the config file path (files.vmPathName) seen during property export; the first
        /// path recorded for a key is kept. connectFileToVm matches search results against it, and
        /// ExportLINKVMXByProperty parses the datastore name from it.
        /// </summary>
        private Dictionary<string, string> vmxFilePath = new Dictionary<string, string>();
        private string VRB_FILE_DESCR = "Cyleno Backup file";

        /// <summary>
        /// Lazily built table of path patterns and file-type texts. GetFileTypeStringByFileInfo
        /// takes the first pattern that matches while enumerating the keys, so the suffix patterns
        /// (-ctk, -flat, -delta, -sesparse, -s/-rdm/-rdmp) are added ahead of the catch-all .vmdk
        /// pattern. For example, "disk1-flat.vmdk" matches both the -flat pattern and the plain
        /// .vmdk pattern.
        /// </summary>
        private Dictionary<string, string> FileRegexDescriptionDict
        {
            get
            {
                // The table is filled only while it is empty, and nothing here removes entries, so
                // it is built once per instance on first use. Every key is a distinct pattern
                // string, so the Add calls never collide even where two patterns share a
                // description, as vrb and vbk do.
                if (fileRegexDescriptionDict.Keys.Count == 0)
                {

                    fileRegexDescriptionDict.Add("^.*\\.vmx$", VMX_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*\\.vmxf$", VMXF_FILE_DESCR);
                    fileRegexDescriptionDict.Add(@"^.*\.core$", CORE_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*-ctk\\.vmdk$", CTK_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*-flat\\.vmdk$", VMDK_EXT_FLAT_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*-delta\\.vmdk$", VMDK_DELTA_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*-sesparse\\.vmdk$", VMDK_SESPARSE_FILE_DESCR);
                    // Requires exactly "-s", "-rdm" or "-rdmp" right before ".vmdk".
                    // "data-rdmp.vmdk" and "data-s.vmdk" match this pattern, while
                    // "data-s001.vmdk" does not and falls through to the general descriptor
                    // pattern below.
                    fileRegexDescriptionDict.Add("^(.*-)(s|rdm|rdmp)\\.vmdk$", VMDK_EXT_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*\\.vmdk$", VMDK_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*\\.log$", LOG_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*\\.nvram$", NVRAM_FILE_DESCR);
                    // Matches any path containing "screenshot" followed by anything at all, or any
                    // path ending in ".png". For example, "vm1-screenshot-2.jpg" counts as a
                    // screenshot even though it is not a PNG.
                    fileRegexDescriptionDict.Add("^.*(screenshot.*|\\.png)$", SCREENSHOT_FILE_DESCR);
                    // These tail patterns have no dot before the extension, so any path ending in
                    // those letters matches. "vm1-Snapshot1.vmsn" matches, and so would a name
                    // that merely ends in "vmsn".
                    fileRegexDescriptionDict.Add("^.*vmsn$", VMSN_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*vmsd$", VMSD_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*stat$", STAT_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*vmss$", VMSS_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*(vswp|vmem)$", SWAP_FILE_DESCR);
                    fileRegexDescriptionDict.Add("^.*vrb$", VRB_FILE_DESCR);
                    // Two extensions map to the same backup description. No pattern further down
                    // would match either name.
                    fileRegexDescriptionDict.Add("^.*vbk$", VRB_FILE_DESCR);
                }
                return fileRegexDescriptionDict;
            }
        }

        /// <summary>
        /// Shortcut to the context's info object, passed to ExporterHelper.ExportVMConfigInfo when
        /// vApp configuration is written.
        /// </summary>
        private VIInfo Info => _context.Info;

        #endregion

        #region constructors
        /// <summary>
        /// Keeps the shared context. Every dictionary and list starts empty and fills as the export
        /// methods run.
        /// </summary>
        public VMExporter(VIContext context)
        {
            _context = context;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Registers a datastore object under its name so that ExportLINKVMXByProperty can resolve
        /// config paths. Keys with no dataset object are ignored, and for a name that is already
        /// present the first object stays.
        /// </summary>
        public void AddStorageToExportLINKVMXVirtualMachine(String datastoreKey)
        {
            DBObject store = _context.mDSProxy.GetObjectByKey(datastoreKey);

            if (store != null && !storageByNames.ContainsKey(store.ObjRow.Name))
            {
                storageByNames.Add(store.ObjRow.Name, store);
            }
        }

        /// <summary>
        /// Result of GetStorageInfo. Callers convert StorType into the object type of the storage
        /// end of a file or disk link; a null result means no storage link is written.
        /// </summary>
        private class StorageInfo
        {
            public string StorKey;
            public string StorType;
        }

        /// <summary>
        /// Exports files from directories that are not mapped to any VM. Each file is passed to
        /// AddFile with an empty VM key, so connectFileToVm returns at once and the file gets its
        /// object, properties and storage link but no VM link.
        /// </summary>
        private void ExportNonVMFiles(
            DatastoreSearchInfo searchInfo,
            IEnumerable<FileInfo> fileInfoList,
            String directory
        )
        {
            // Looked up once per directory rather than once per file. A null result only
            // suppresses the storage links of these files; here it is not logged.
            StorageInfo storInfo = GetStorageInfo(searchInfo.Datastore);
            foreach (FileInfo fileInfo in fileInfoList)
            {
                // Null entries and negative sizes are skipped before the try block, so such
                // entries produce neither an object nor an error log.
                if (fileInfo == null || fileInfo.fileSize < 0)
                    continue;
                try
                {
                    String fileType = GetFileTypeStringByFileInfo(fileInfo);
                    AddFile(String.Empty, fileInfo, searchInfo.Datastore, directory, fileType, storInfo);
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError($@"VMExporter.ExportNonVMFiles: cannot export meta file for fakeVM");
                    BaseLog.WriteError(ex);
                    // Dataset SQL errors, thread aborts and cancellations propagate to the caller.
                    // Any other failure is logged and the loop moves on to the next file, so one
                    // bad entry does not stop the rest of the directory.
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is System.Threading.ThreadAbortException ||
                        ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Exports one VM's directory. Every file gets an object and links through AddFile. A
        /// config file also links the datastore to the VM as its config location and marks the VM
        /// as exported from storage. Delta, sesparse and snapshot-data files also get four indexed
        /// properties on the VM.
        /// </summary>
        private void ExportVMFiles(
            String vmKey,
            DatastoreSearchInfo searchInfo,
            IEnumerable<FileInfo> fileInfoList,
            String directory)
        {
            StorageInfo storInfo = GetStorageInfo(searchInfo.Datastore);
            // A missing storage info is only logged; the files are still exported, and AddFile
            // then skips their storage links.
            if (storInfo == null)
            {
                BaseLog.WriteLog($@"Can't get storage info on {_context.ObjectKeyGenerator.GenerateDatastoreKey(searchInfo.Datastore)}");
            }
            foreach (FileInfo fileInfo in fileInfoList)
            {
                try
                {
                    if (fileInfo == null || fileInfo.fileSize < 0)
                        continue;
                    String fileType = GetFileTypeStringByFileInfo(fileInfo);
                    AddFile(vmKey, fileInfo, searchInfo.Datastore, directory, fileType, storInfo);
                    // A file counts as a config file when it arrives as a VmConfigFileInfo or when
                    // its path ends in ".vmx". Only then is the VM recorded in
                    // exportedVmFromStorage, which keeps ExportLINKVMXByProperty from linking it a
                    // second time.
                    if (fileType.Equals(VMX_FILE_DESCR))
                    {
                        String storageKey = _context.ObjectKeyGenerator.GenerateDatastoreKey(searchInfo.Datastore);
                        _context.mDSProxy.AddLinkProperty(storageKey, vmKey, VIPropType.VIPROP_VMX);
                        exportedVmFromStorage.Add(vmKey);
                    }
                    // GetFileTypeStringByFileInfo checks the result subtype first, so a
                    // VmDiskFileInfo is always typed as a plain descriptor. Only base FileInfo
                    // entries whose names end in -delta.vmdk or -sesparse.vmdk, or which are
                    // snapshot data files, reach this branch.
                    if (fileType.Equals(VMDK_DELTA_FILE_DESCR, StringComparison.InvariantCulture)
                        || fileType.Equals(VMDK_SESPARSE_FILE_DESCR, StringComparison.InvariantCulture)
                        || fileType.Equals(VMSN_FILE_DESCR, StringComparison.InvariantCulture))
                    {
                        // The allocated and used properties below both take this single value,
                        // which is 0 when the search did not report a size.
                        long fileSize = getRealFileSize(fileInfo);
                        // The property sub-key is the path as reported in the search result, not
                        // the dataset file key built by generateFileKey.
                        String fileKey = fileInfo.path;
                        _context.mDSProxy.AddPropertyEx(vmKey, fileKey, VIPropType.VIPROP_SNAPSHOT_SESPARSE_FILE_NAME, StringHelper.GetNotSetString(fileInfo.path), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, fileKey, VIPropType.VIPROP_SNAPSHOT_SESPARSE_FILE_SIZE_ALLOCATED, fileSize.ToString(), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, fileKey, VIPropType.VIPROP_SNAPSHOT_SESPARSE_FILE_SIZE_USED, fileSize.ToString(), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, fileKey, VIPropType.VIPROP_SNAPSHOT_SESPARSE_FILE_LASTUPDATE, StringHelper.GetNotSetString(fileInfo.modification), false);
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError($@"VMExporter.ExportVMFiles: cannot export file for vm {vmKey}");
                    BaseLog.WriteError(ex);
                    // SQL, abort and cancellation errors reach the caller. Anything else is logged
                    // with the VM key, and the loop continues with the next file in the directory.
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is System.Threading.ThreadAbortException ||
                        ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the reported size only when the search flagged it as present. For example, a
        /// fileSize of 1048576 with fileSizeSpecified false yields 0. A null argument is logged and
        /// then raised as ArgumentNullException.
        /// </summary>
        private long getRealFileSize(FileInfo fileInfo)
        {
            if (fileInfo == null)
            {
                BaseLog.WriteWarn("[getRealFileSize] Parameter fileInfo in method getRealFileSize is null");
                throw new ArgumentNullException("fileInfo", @"Parameter fileInfo in method getRealFileSize is null");
            }
            return fileInfo.fileSizeSpecified ? fileInfo.fileSize : 0;
        }

        /// <summary>
        /// Chooses between the two key schemes of ObjectKeyGenerator. AddImageAsLinkedFile,
        /// getVmFileKey and getSnapshotSizeAndLinkFiles call it too, so links from those paths
        /// reach the same objects that AddFile creates.
        /// </summary>
        private String generateFileKey(FileInfo fileInfo, ManagedObjectReference datastoreMoRef, String directory)
        {
            if (fileInfo.path.Equals(META_FILE_DIRECTORY) && fileInfo.owner.Equals(META_FILE_OWNER)) 
                return _context.ObjectKeyGenerator.GenerateVMMetaFileKey(datastoreMoRef, directory);
            return _context.ObjectKeyGenerator.GenerateVMFileKey(fileInfo, datastoreMoRef, directory);
        }

        /// <summary>
        /// Adds one search-result file as a VMFile object and attaches it. The object is added
        /// first, then its type, owner, name, size, modification time and full path, then the VM
        /// link, then the storage link, so the links refer to an existing object.
        /// </summary>
        private void AddFile(String vmKey, FileInfo fileInfo, ManagedObjectReference datastoreMoRef, String directory,
            String fileTypeName, StorageInfo storInfo)
        {
            // Files whose names end in ".vmx~" are dropped entirely, with no object and no links.
            if (fileInfo != null && !string.IsNullOrEmpty(fileInfo.path) && fileInfo.path.EndsWith(".vmx~"))
            {
                return;
            }
            // getRealFileSize substitutes 0 when the search left the size unset, so VIPROP_SIZE is
            // written as "0" rather than from the unflagged field.
            String fileKey = generateFileKey(fileInfo, datastoreMoRef, directory);
            long realFileSize = getRealFileSize(fileInfo);
            _context.mDSProxy.AddObject(fileKey, VIObjectType.VMFile, StringHelper.GetNotSetString(fileInfo.path));
            _context.mDSProxy.AddProperty(fileKey, VIPropType.VIPROP_TYPE, fileTypeName);
            _context.mDSProxy.AddProperty(fileKey, VIPropType.VIPROP_FILEOWNER, StringHelper.GetNotSetString(fileInfo.owner));
            _context.mDSProxy.AddProperty(fileKey, VIPropType.VIPROP_NAME, StringHelper.GetNotSetString(fileInfo.path), true);
            _context.mDSProxy.AddProperty(fileKey, VIPropType.VIPROP_SIZE, StringHelper.GetNotSetString(realFileSize),
                true);
            _context.mDSProxy.AddProperty(fileKey, VIPropType.VIPROP_MODIFICATION,
                StringHelper.GetNotSetString(fileInfo.modification), true);
            // The full path is the directory joined directly with the file name. For example,
            // directory "[ds1] vm1/" and path "vm1.vmx" give "[ds1] vm1/vm1.vmx". An entry whose
            // path already equals the directory keeps the directory text alone.
            String fileAbsPath = directory.Equals(fileInfo.path) ? directory : $"{directory}{fileInfo.path}";
            _context.mDSProxy.AddProperty(fileKey, VIPropType.VIPROP_FILEPATH,
                StringHelper.GetNotSetString(fileAbsPath), true);
            // connectFileToVm does nothing for an empty VM key, which is how ExportNonVMFiles
            // leaves its files unlinked to any VM.
            connectFileToVm(vmKey, fileKey, fileInfo, directory);
            // GetStorageInfo sets StorType to the same text in every case it returns, so the
            // storage end of this link has one object type.
            if (storInfo != null)
            {
                String storageKey = _context.ObjectKeyGenerator.GenerateDatastoreKey(datastoreMoRef);
                _context.mDSProxy.AddLinkProperty(storageKey, fileKey,
                    _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(storInfo.StorType),
                    VIObjectType.VMFile);
            }
        }

        /// <summary>
        /// Links each VM to its recorded image files. An image becomes a link only if the search
        /// export already created a file object under the same key, so images that no search
        /// reached are left out.
        /// </summary>
        private void connectLinkedImageFilesToVms(Dictionary<string, List<string>> linkedImageFiles)
        {
            if (linkedImageFiles == null || linkedImageFiles.Count <= 0)
            {
                return;
            }

            foreach (string vmKey in linkedImageFiles.Keys)
            {
                foreach (string imageFileKey in linkedImageFiles[vmKey])
                {
                    // The existence check matters because the image keys were built from device
                    // backings during VM export, not from search results. Without it, links would
                    // point at keys that have no object.
                    if (_context.mDSProxy.GetObjectByKey(imageFileKey) != null)
                    {
                        _context.mDSProxy.AddLinkProperty(vmKey, imageFileKey, VIObjectType.VirtualMachine,
                            VIObjectType.VMFile);
                    }
                }
            }
        }

        private void connectLinkedIsoToVms()
        {
            connectLinkedImageFilesToVms(vmLinkedIsoImages);
        }

        private void connectLinkedFloppyImagesToVms()
        {
            connectLinkedImageFilesToVms(vmLinkedFloppyImages);
        }
        /// <summary>
        /// Decides whether a file belongs to a VM in three tiers. First, a file that matches the
        /// VM's recorded config path by directory and file name is linked. Second, if any layout
        /// lists were recorded, the VM must have one and the file must match one of its entries.
        /// Third, an unmatched file is still linked when its type is anything but unknown.
        /// </summary>
        private void connectFileToVm(String vmKey, String fileKey, FileInfo fileInfo, String directory)
        {
            String vmxPath;
            bool isFileExportedToTable = false;
            if (string.IsNullOrEmpty(vmKey) || string.IsNullOrEmpty(fileKey) || fileInfo == null)
            {
                return;
            }
            // Both the directory and the file name must agree with the recorded config path. A
            // copy of the config file in another folder of the same VM therefore falls through to
            // the later tiers.
            if (vmxFilePath.TryGetValue(vmKey, out vmxPath) && Utils.IsDirsEquals(vmxPath, directory) &&
                Utils.IsFileNamesEquals(vmxPath, fileInfo.path))
            {
                _context.mDSProxy.AddLinkProperty(vmKey, fileKey, VIObjectType.VirtualMachine, VIObjectType.VMFile);
                isFileExportedToTable = true;
            }
            else if (vmFileLayoutEx.Count > 0)
            {
                // A VM without a layout list returns here, skipping even the type rule below. That
                // rule then applies to such a VM only while vmFileLayoutEx is completely empty.
                if (!vmFileLayoutEx.ContainsKey(vmKey))
                    return;
                foreach (String vmFilePath in vmFileLayoutEx[vmKey])
                {
                    if (Utils.IsDirsEquals(vmFilePath, directory) &&
                        Utils.IsFileNamesEquals(vmFilePath, fileInfo.path))
                    {
                        _context.mDSProxy.AddLinkProperty(vmKey, fileKey, VIObjectType.VirtualMachine, VIObjectType.VMFile);
                        isFileExportedToTable = true;
                        break;
                    }
                }
            }
            // Worked case: a "vm1-old.vmdk" that is not in the layout list is typed as a disk
            // descriptor and still linked, while "notes.txt" is typed unknown and left unlinked.
            if (!isFileExportedToTable)
            {
                String fileDescr = GetFileTypeStringByFileInfo(fileInfo);
                if (string.Compare(fileDescr, UNKNOWN_FILE_DESCR) != 0)
                    _context.mDSProxy.AddLinkProperty(vmKey, fileKey, VIObjectType.VirtualMachine, VIObjectType.VMFile);
            }
        }

        /// <summary>
        /// The subtype of the search result decides first. Only a base FileInfo with a non-null
        /// path is matched by name against FileRegexDescriptionDict. For example, a base entry
        /// "vm1-000001-delta.vmdk" gets the delta description, and a base entry with a null path
        /// stays unknown.
        /// </summary>
        public String GetFileTypeStringByFileInfo(FileInfo fileInfo)
        {
            String fileTypeName = UNKNOWN_FILE_DESCR;
            if (fileInfo is FloppyImageFileInfo)
                fileTypeName = FLOPPYIMAGE_FILE_DESCR;
            else if (fileInfo is FolderFileInfo)
                fileTypeName = FOLDER_FILE_DESCR;
            else if (fileInfo is IsoImageFileInfo)
                fileTypeName = ISO_FILE_DESCR;
            else if (fileInfo is VmConfigFileInfo)
                fileTypeName = VMX_FILE_DESCR;
            else if (fileInfo is VmDiskFileInfo)
                fileTypeName = VMDK_FILE_DESCR;
            else if (fileInfo is VmLogFileInfo)
                fileTypeName = LOG_FILE_DESCR;
            else if (fileInfo is VmNvramFileInfo)
                fileTypeName = NVRAM_FILE_DESCR;
            else if (fileInfo is VmSnapshotFileInfo)
                fileTypeName = VMSN_FILE_DESCR;
            else if (fileInfo.path != null)
            {
                // The first matching pattern wins and the loop stops there. The result also stays
                // unknown when no pattern matches.
                foreach (String regex in FileRegexDescriptionDict.Keys)
                {
                    if (RegexHelper.MatchRegex(regex, fileInfo.path))
                    {
                        fileTypeName = FileRegexDescriptionDict[regex];
                        break;
                    }
                }
            }
            return fileTypeName;
        }

        /// <summary>
        /// Writes cluster-level per-VM settings in three passes for every cluster config held in
        /// _context: HA settings, DRS overrides, and membership in enabled affinity or
        /// anti-affinity rules. Each pass skips VMs that are not already objects in the dataset, so
        /// this must run after the VMs have been exported.
        /// </summary>
        public void ExportVMHAandDRSInfoToDataTable()
        {
            foreach (ClusterConfigInfo cluster in _context.mClustersConfigs)
            {
                if (cluster.dasVmConfig != null)
                {
                    foreach (ClusterDasVmConfigInfo vmDasConf in cluster.dasVmConfig)
                    {
                        try
                        {
                            // The HA pass builds keys with GenerateVirtualMachineKey, while the
                            // DRS pass below uses GenerateMoRefKey. Both results are checked
                            // against the dataset before anything is written.
                            String vmKey = _context.ObjectKeyGenerator.GenerateVirtualMachineKey(vmDasConf.key);
                            if (_context.mDSProxy.GetObjectByKey(vmKey) == null)
                                continue;
                            // Only values that the configuration marks as specified are written.
                            // An unset flag leaves the property absent rather than writing a
                            // default.
                            if (vmDasConf.powerOffOnIsolationSpecified)
                                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_DRS_POWEROFF, vmDasConf.powerOffOnIsolation.ToString(), false);
                            if (vmDasConf.restartPrioritySpecified)
                                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_DRS_RESTARTPRIORITY, vmDasConf.restartPriority.ToString(), false);
                        }
                        catch (Exception ex)
                        {
                            BaseLog.WriteError($@"VMExporter.ExportVMHAandDRSInfoToDataTable: export HA properties error for vm {vmDasConf.key.Value}");
                            BaseLog.WriteError(ex);
                            if (ex is Microsoft.Data.SqlClient.SqlException ||
                                ex is System.Threading.ThreadAbortException ||
                                ex is OperationCanceledException)
                            {
                                throw;
                            }
                        }
                    }
                }
                if (cluster.drsVmConfig != null)
                {
                    foreach (ClusterDrsVmConfigInfo vmDrsConf in cluster.drsVmConfig)
                    {
                        try
                        {
                            String vmKey = _context.ObjectKeyGenerator.GenerateMoRefKey(vmDrsConf.key);
                            if (_context.mDSProxy.GetObjectByKey(vmKey) == null)
                                continue;
                            if (vmDrsConf.enabledSpecified)
                                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_DRS_ENABLED, vmDrsConf.enabled.ToString(), false);
                            if (vmDrsConf.behaviorSpecified)
                                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_DRS_BEHAVIOR, vmDrsConf.behavior.ToString(), false);
                        }
                        catch (Exception ex)
                        {
                            BaseLog.WriteError($@"VMExporter.ExportVMHAandDRSInfoToDataTable: export DRS properties error for vm {vmDrsConf.key.Value}");
                            BaseLog.WriteError(ex);
                            if (ex is Microsoft.Data.SqlClient.SqlException ||
                                ex is System.Threading.ThreadAbortException ||
                                ex is OperationCanceledException)
                            {
                                throw;
                            }
                        }
                    }
                }

                // Serial numbers are counted per cluster, because this dictionary is created anew
                // inside the cluster loop.
                Dictionary<string, int> ruleVmSerialCount = new Dictionary<string, int>();
                if (cluster.rule != null)
                {
                    foreach (ClusterRuleInfo rule in cluster.rule)
                    {
                        // A rule whose enabled flag is unset is treated like a disabled rule.
                        if (rule == null || !rule.enabledSpecified || !rule.enabled)
                            continue;
                        ManagedObjectReference[] vms = null;
                        // Only affinity and anti-affinity rules carry a VM list here. Every other
                        // rule kind leaves vms null and is skipped.
                        if (rule is ClusterAffinityRuleSpec)
                            vms = ((ClusterAffinityRuleSpec)rule).vm;
                        else if (rule is ClusterAntiAffinityRuleSpec)
                            vms = ((ClusterAntiAffinityRuleSpec)rule).vm;
                        if (vms == null)
                            continue;
                        foreach (ManagedObjectReference vm in vms)
                        {
                            try
                            {
                                String vmKey = _context.ObjectKeyGenerator.GenerateVirtualMachineKey(vm);
                                if (_context.mDSProxy.GetObjectByKey(vmKey) == null)
                                    continue;
                                int vmSerial = 0;
                                // TryGetValue leaves 0 when the VM has no count yet, so a VM's
                                // first rule is written with index 1. For example, a VM named in
                                // rules 5 and 9 gets rows with index 1 and 2, sub-keyed "5" and
                                // "9".
                                ruleVmSerialCount.TryGetValue(vmKey, out vmSerial);
                                String vmKeyIndex = rule.key.ToString();
                                _context.mDSProxy.AddPropertyEx(vmKey, vmKeyIndex, VIPropType.VIPROP_DRS_ENABLED_RULES, vmSerial + 1, rule.name, false);
                                vmSerial++;
                                if (!ruleVmSerialCount.ContainsKey(vmKey))
                                    ruleVmSerialCount.Add(vmKey, vmSerial);
                                else
                                    ruleVmSerialCount[vmKey] = vmSerial;
                            }
                            catch (Exception ex)
                            {
                                BaseLog.WriteError($@"VMExporter.ExportVMHAandDRSInfoToDataTable: export rules properties error {vm.Value}");
                                BaseLog.WriteError(ex);
                                if (ex is Microsoft.Data.SqlClient.SqlException ||
                                    ex is System.Threading.ThreadAbortException ||
                                    ex is OperationCanceledException)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports every collected datastore search and reports datastores whose search did not
        /// finish. A successful search is exported directory by directory. A failed, timed-out or
        /// queued search is flagged and described. Afterwards, images are linked, and if there was
        /// any error, VMs are linked by config path before an ExportVMSnaphotsException carrying
        /// all the messages is thrown.
        /// </summary>
        public void ExportVMFiles()
        {
            BaseLog.WriteLog("Exporting Virtual Machine Files to datatable");
            bool isDsError = false;
            // The global timeout state is read up front. Together with the per-datastore errors,
            // it decides at the end whether this method throws.
            bool isMainErr = _context.collectedData.ErrorTimeoutOccured;
            String errorTimeoutMsg = _context.collectedData.ErrorTimeoutMsg;
            String dsErrorMessages = string.Empty;
            // Maps lower-cased directory paths to the property rows of the objects that own them.
            // ExportSearchResults lower-cases its lookups to match.
            Dictionary<String, ObjectPropertyRow> directoryPropRows =
                _context.mDSProxy.GetFileDirectories_EvteTo();
            foreach (DatastoreSearchInfo searchInfo in _context.collectedData.FileSearchInfoList)
            {
                // A datastore reported as failed is flagged on the shared search info below. A
                // later call therefore skips it and does not report the same error again.
                if (!searchInfo.ignoreFilesWasNotCollected)
                {
                    if (searchInfo.TasksState == TaskInfoState.success)
                    {
                        try
                        {
                            ExportSearchResults(searchInfo.TaskSearchResultsDic, searchInfo, directoryPropRows);
                            // A successful export skips the error classification. An exception
                            // during that export is logged and skipped, and it does not mark the
                            // datastore as failed.
                            continue;
                        }
                        catch (Exception ex)
                        {
                            BaseLog.WriteError(ex);
                            if (ex is Microsoft.Data.SqlClient.SqlException ||
                                ex is System.Threading.ThreadAbortException ||
                                ex is OperationCanceledException)
                            {
                                throw;
                            }
                            continue;
                        }
                    }
                    // "Unknown" remains the message for any state other than error, running or
                    // queued.
                    String errorMessage = "Unknown";
                    bool fileError = true;

                    if (searchInfo.TasksState == TaskInfoState.error)
                    {
                        errorMessage =
                            string.Format(
                                "Unable to collect files information from datastore [{0}] in a timely manner due to high vCenter Server load.",
                                searchInfo);
                        if (searchInfo.TaskInfo == null)
                        {
                            BaseLog.WriteError("taskinfo is null for datastore {0}", searchInfo);
                        }
                        else if (searchInfo.TaskInfo.error != null &&
                            !string.IsNullOrEmpty(searchInfo.TaskInfo.error.localizedMessage))
                        {
                            // A task that failed with this parameter error is neither flagged nor
                            // reported, so it does not by itself cause the exception at the end.
                            if (searchInfo.TaskInfo.error.localizedMessage.Contains("A specified parameter was not correct"))
                                fileError = false;
                            else
                                errorMessage = searchInfo.TaskInfo.error.localizedMessage;
                        }
                    }
                    else if (searchInfo.TasksState == TaskInfoState.running)
                    {
                        errorMessage = string.Format("Datastore [{0}] timeout is exceeded",
                            searchInfo);
                    }
                    else if (searchInfo.TasksState == TaskInfoState.queued)
                    {
                        errorMessage =
                            string.Format(
                                "Unable to collect files information from datastore [{0}] in a timely manner due to high vCenter Server load.",
                                searchInfo);
                    }
                    // Only a reportable failure sets the ignore flag, sets isDsError and appends
                    // one line per datastore to dsErrorMessages.
                    if (fileError)
                    {
                        searchInfo.ignoreFilesWasNotCollected = true;
                        isDsError = true;
                        dsErrorMessages += $"Datastore: {searchInfo}. Error: {errorMessage}{Environment.NewLine}";
                    }
                }
            }
            BaseLog.WriteInfo("_context.collectedData.FileSearchInfoList is processed.");

            // Runs after every search result is exported, because an image link needs its file
            // object to exist already.
            connectLinkedIsoToVms();
            connectLinkedFloppyImagesToVms();

            // The fallback links and the throw happen only on the error path. The caller receives
            // the exception after all other work in this method has been done.
            if (isMainErr || isDsError)
            {
                ExportLINKVMXByProperty();
                String errorMessages = "";
                if (isMainErr)
                    errorMessages += errorTimeoutMsg;
                if (isDsError)
                    errorMessages += dsErrorMessages;
                throw new ExportVMSnaphotsException("There were errors while collecting VM files: " +
                                                    errorMessages);
            }
        }

        /// <summary>
        /// Exports each searched directory. When the directory is registered to a dataset object,
        /// its files go to that object's VM; otherwise they are exported as unattached files. Each
        /// directory has its own try, so one failing directory does not stop the others.
        /// </summary>
        private void ExportSearchResults(
            Dictionary<string, List<FileInfo>> dirToFileInfoDic,
            DatastoreSearchInfo searchInfo,
            Dictionary<String, ObjectPropertyRow> directoryPropRows)
        {
            foreach (String dir in dirToFileInfoDic.Keys)
            {
                try
                {
                    // The lookup uses the lower-cased directory, so paths that differ only in case
                    // still find their owner.
                    String dirPath = Utils.GetDirFromPath(dir);
                    if (!string.IsNullOrEmpty(dirPath) &&
                        directoryPropRows.ContainsKey(dirPath.ToLowerInvariant()))
                    {
                        String vmKey = directoryPropRows[dirPath.ToLowerInvariant()].ObjectKey;
                        DBObject dbObject = this._context.mDSProxy.GetObjectByKey(vmKey);
                        // A directory registered to a virtual disk belongs to that disk's VM. The
                        // first VM parent row supplies the VM key, and if the disk has none, the
                        // disk key itself is used.
                        if (dbObject != null && dbObject.ObjRow.ObjectType == VIObjectType.VirtualDisk)
                        {
                            List<ObjectPropertyRow> parentKeys = this._context.mDSProxy.GetParentKeys(vmKey, VIObjectType.VirtualMachine);
                            if (parentKeys.Count != 0)
                                vmKey = parentKeys[0].Value;
                        }
                        ExportVMFiles(vmKey, searchInfo, dirToFileInfoDic[dir], dir);
                    }
                    else
                    {
                        // Directories without an owner still export their files, including the
                        // meta-directory entries that generateFileKey keys separately.
                        ExportNonVMFiles(searchInfo, dirToFileInfoDic[dir], dir);
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError(ex);
                    // SQL, abort and cancellation errors still stop the whole export. Other errors
                    // lose only this directory's files.
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is System.Threading.ThreadAbortException ||
                        ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of exportedVmFromStorage; the list holds one entry per config file
        /// exported.
        /// </summary>
        private bool IsLINKVMXExported(String vmKey)
        {
            return exportedVmFromStorage.Contains(vmKey);
        }

        /// <summary>
        /// Fallback for VMs whose config file was not found in any search. It parses the datastore
        /// name out of the recorded config path and links the VM to that storage. Names not
        /// registered through AddStorageToExportLINKVMXVirtualMachine are skipped without a log.
        /// </summary>
        public void ExportLINKVMXByProperty()
        {
            foreach (KeyValuePair<String, String> item in vmxFilePath)
            {
                if (!IsLINKVMXExported(item.Key))
                {
                    try
                    {
                        // The name is the text between the leading '[' and the first ']'. For
                        // example, "[ds1] vm1/vm1.vmx" gives IndexOf = 4 and Substring(1, 3) =
                        // "ds1". A path with no ']' gives a length of -2, and an empty path a
                        // start index past the end; both raise ArgumentOutOfRangeException, which
                        // is logged below.
                        String storageName = item.Value.Substring(1, item.Value.IndexOf(']', 1) - 1);
                        DBObject datastore = null;
                        if (storageByNames.TryGetValue(storageName, out datastore))
                        {
                            _context.mDSProxy.AddLinkProperty(item.Key, datastore.ObjRow.ObjectKey, VIPropType.VIPROP_VMX);
                        }
                    }
                    catch (ArgumentOutOfRangeException ex)
                    {
                        BaseLog.WriteError(string.Format("VMExporter.ExportLINKVMXByProperty: cannot add link to datastore for vm {0}", item.Key));
                        BaseLog.WriteError(ex);
                    }
                    catch (InvalidOperationException ex)
                    {
                        BaseLog.WriteError(string.Format("VMExporter.ExportLINKVMXByProperty: cannot add link to datastore for vm {0}", item.Key));
                        BaseLog.WriteError(ex);
                    }
                }
            }
        }

        private string GetDatastoreNameFormPath(String path)
        {
            Regex rx = new Regex(@"^\[.*\]", RegexOptions.None);
            return rx.Match(path).Value;
        }

        /// <summary>
        /// Exports VMs that are not in the dataset yet, then links each datastore in the VM's
        /// "datastore" property to it. It returns false for a null array or on the first non-fatal
        /// error, which also stops the loop, and true when every VM has been handled.
        /// </summary>
        public bool ExportInaccessibleVMStorageToDataTable(ManagedObjectReference[] vms, ManagedObjectReference hostMoRef)
        {
            if (vms == null)
            {
                return false;
            }
            for (int i = 0; i < vms.Length; i++)
            {
                try
                {
                    String vmKey = _context.ObjectKeyGenerator.GenerateVirtualMachineKey(vms[i]);
                    // VMs already present are skipped entirely, including their datastore links.
                    if (_context.mDSProxy.GetObjectByKey(vmKey) == null)
                    {
                        String vmName = ExportVmPropertiesToDataTable(vms[i], hostMoRef);
                        // An empty result means the VM was excluded or ignored as a cluster agent,
                        // so it gets no storage links.
                        if (vmName.Equals(""))
                            continue;
                        DynamicProperty[] datastoreProperty = _context.GetObjectProperties(vms[i], new String[] { "datastore" });
                        if (datastoreProperty != null && datastoreProperty.Length > 0)
                        {
                            for (int j = 0; j < datastoreProperty.Length; j++)
                            {
                                ManagedObjectReference[] datastores = (ManagedObjectReference[])datastoreProperty[j].val;
                                for (int k = 0; k < datastores.Length; k++)
                                {
                                    // The link runs from storage to VM. The VM end's object type
                                    // comes from the reference's type string.
                                    _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateDatastoreKey(datastores[k]), vmKey, VIObjectType.Storage, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(vms[i].type));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError($@"VMExporter.ExportInaccessibleVMStorageToDataTable: export vm error occurred for vm {vms[i].Value}");
                    BaseLog.WriteError(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is System.Threading.ThreadAbortException ||
                        ex is OperationCanceledException)
                    {
                        throw;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Exports one VM and returns its key, or "" when the reference is null or the VM is
        /// excluded or ignored. An existing VM returns its key without being exported again. A
        /// non-fatal error during export is logged and the key is still returned, even though only
        /// part of the VM may have been written.
        /// </summary>
        public String ExportVmPropertiesToDataTable(
            ManagedObjectReference vmMoRef,
            ManagedObjectReference hostMoRef)
        {
            if (vmMoRef == null)
                return "";
            String strVMName = "";
            String vmKey = _context.ObjectKeyGenerator.GenerateVirtualMachineKey(vmMoRef);
            // This early return makes repeated calls cheap and keeps one VM from being added twice
            // through different callers.
            if (_context.mDSProxy.GetObjectByKey(vmKey) != null)
                return vmKey;

            // The exclusion list is checked before any properties are fetched, so an excluded VM
            // costs no round trip.
            if (DBClasses.ExcludedVMs.Contains(vmKey))
            {
                BaseLog.WriteInfo($"VM Object excluded. Key: {vmKey}.");
                return String.Empty;
            }

            try
            {
                DynamicProperty[] vmProperties = _context.GetAllObjectProperties(vmMoRef);
                if (vmProperties != null)
                {
                    ManagedObjectReference parentVmFolder = null;
                    ManagedObjectReference parentVapp = null;
                    VirtualMachineRuntimeInfo vmRuntimeInfo = null;
                    VirtualMachineSnapshotInfo vmSnapshotInfo = null;
                    VirtualMachineSummary vmSummary = null;
                    VirtualMachineConfigInfo vmcfg = null;
                    GuestInfo vmGuestInfo = null;
                    VirtualMachineFileLayout layout = null;
                    VirtualMachineFileLayoutEx layoutEx = null;
                    VirtualMachineCapability capability = null;
                    VirtualMachineStorageInfo storage = null;
                    foreach (DynamicProperty dynamicProperty in vmProperties)
                    {
                        String propertyName = dynamicProperty.name;
                        switch (propertyName)
                        {
                            case "config":
                                vmcfg = (VirtualMachineConfigInfo)dynamicProperty.val;
                                break;
                            case "guest":
                                vmGuestInfo = (GuestInfo)dynamicProperty.val;
                                break;
                            case "name":
                                strVMName = (string)dynamicProperty.val;
                                break;
                            case "runtime":
                                vmRuntimeInfo = (VirtualMachineRuntimeInfo)dynamicProperty.val;
                                break;
                            case "snapshot":
                                vmSnapshotInfo = (VirtualMachineSnapshotInfo)dynamicProperty.val;
                                break;
                            case "summary":
                                vmSummary = (VirtualMachineSummary)dynamicProperty.val;
                                break;
                            case "parent":
                                parentVmFolder = (ManagedObjectReference)dynamicProperty.val;
                                break;
                            case "parentVApp":
                                parentVapp = (ManagedObjectReference)dynamicProperty.val;
                                break;
                            case "layout":
                                layout = (VirtualMachineFileLayout)dynamicProperty.val;
                                break;
                            case "layoutEx":
                                layoutEx = (VirtualMachineFileLayoutEx)dynamicProperty.val;
                                // The file list is recorded only the first time the VM is seen.
                                // When layoutEx or its file array is null, the VM is not added,
                                // and connectFileToVm then gives it no file links while other VMs
                                // have lists.
                                if (!vmFileLayoutEx.ContainsKey(vmKey) && getVmFileList(layoutEx) != null)
                                    vmFileLayoutEx.Add(vmKey, getVmFileList(layoutEx));
                                break;
                            case "capability":
                                capability = (VirtualMachineCapability)dynamicProperty.val;
                                break;
                            case "storage":
                                storage = (VirtualMachineStorageInfo)dynamicProperty.val;
                                break;
                        }
                    }

                    // A VM flagged by CheckForVCls is dropped unless the registry setting asks for
                    // such VMs. A VM without config info is never flagged.
                    if (CheckForVCls(vmcfg) && !ReporterRegistrySettings.CaldeRexCollectVCls)
                    {
                        BaseLog.WriteInfo($"VM name: \"{strVMName}\" is vCLS. Ignored.");
                        return string.Empty;
                    }

                    // The object is added before any property or link that refers to its key. The
                    // display name has escape characters decoded.
                    _context.mDSProxy.AddObject(vmKey, VIObjectType.VirtualMachine, StringHelper.DecodeEscapeCharacters(strVMName));
                    // Without config info, ExportVirtualMachineGenericSettings never runs, and
                    // that method is what sets the decoded name, so the raw name is stored here
                    // instead.
                    if (vmcfg == null)
                        _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_NAME, strVMName, false);

                    if (SelvoVio.CommonSettings.DetailedLogging)
                        BaseLog.WriteInfo($"VM Object added. Key: {vmKey}; Name: {strVMName}.");
                    _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_MOREF, vmMoRef.Value, false);

                    // A VM inside a vApp has no folder parent, so the vApp chain is climbed until
                    // a folder is found. If none is found, the VM gets no folder link.
                    if (parentVmFolder != null)
                        _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateFolderKey(parentVmFolder), vmKey, VIObjectType.Folder, VIObjectType.VirtualMachine);
                    else if (parentVapp != null)
                    {
                        ManagedObjectReference grandParentFolder = RetrieveParentFolder(parentVapp);
                        if (grandParentFolder != null)
                            _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateFolderKey(grandParentFolder), vmKey, VIObjectType.Folder, VIObjectType.VirtualMachine);
                    }

                    // The order matters. The guest info feeds the MAC-to-IP map used by the
                    // network export. The config info creates the active-snapshot object that
                    // ExportVMSnapshotInfo links afterwards, and it records the config path that
                    // file linking relies on.
                    ExportVirtualMachineGuestInfo(vmKey, vmGuestInfo, vmcfg);
                    ExportVirtualMachineConfigInfo(vmKey, vmcfg, CreateMacToIPDicByGuestInfo(vmGuestInfo), vmMoRef, hostMoRef);
                    ExportCdpReplicaFlag(vmKey, vmcfg);
                    ExportVMSnapshotInfo(vmKey, vmSnapshotInfo, vmcfg, layout);
                    // The runtime, summary and capability helpers add disjoint property types to
                    // this one dictionary, which Dictionary.Add requires. All of them are written
                    // in the single ExportObjectTypeDictionary call below.
                    Dictionary<VIPropType, Object> objectTypeDict = new Dictionary<VIPropType, object>();
                    ExportVMRuntimeInfo(vmRuntimeInfo, objectTypeDict);
                    ExportVMSummary(vmSummary, objectTypeDict);
                    ExportVMCapabilities(capability, objectTypeDict);
                    // Per-datastore usage is exported from the fetched storage info before
                    // CalculateProvisionedSpace, which works on copies of the same entries.
                    ExportPerDatastoreUsage(vmKey, vmMoRef, storage);
                    CalculateProvisionedSpace(vmKey, vmcfg, storage);
                    ExporterHelper.ExportObjectTypeDictionary(vmKey, objectTypeDict, _context.mDSProxy);
                    ExporterHelper.ExportCustomValues(_context, vmMoRef);
                    ExporterHelper.ExportConfigIssues(_context, vmMoRef);
                }
            }
            catch (Exception ex)
            {
                // SQL, abort and cancellation errors propagate. Other errors leave a partially
                // exported VM and still return its key.
                BaseLog.WriteLog("VMExporter.ExportVmPropertiesToDataTable: export vm {0} properties error occurred", vmKey);
                BaseLog.WriteLog(ex);
                if (ex is Microsoft.Data.SqlClient.SqlException ||
                    ex is System.Threading.ThreadAbortException ||
                    ex is OperationCanceledException)
                {
                    throw;
                }
            }
            return vmKey;
        }

        /// <summary>
        /// Returns true when the VM's managedBy entry matches one of two extension-key and type
        /// pairs, compared without regard to case. A null config or a null managedBy returns false.
        /// </summary>
        public static bool CheckForVCls(VirtualMachineConfigInfo configInfo)
        {
            if (configInfo?.managedBy != null)
            {
                // Both fields of a pair must match. An entry with a matching key but a different
                // type is not flagged.
                var vClsTypes = new List<(string Key, string Type)>{
                    new ("com.evteto.vim.eam","cluster-agent"),
                    new ("VirtualCenter", "vcls-entity"),
                };
                foreach (var vClsType in vClsTypes)
                {
                    if (vClsType.Key.Equals(configInfo.managedBy.extensionKey, StringComparison.InvariantCultureIgnoreCase) &&
                        vClsType.Type.Equals(configInfo.managedBy.type, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Climbs the vApp chain to the first folder. For example, with a VM in vApp B, B nested in
        /// vApp A, and A in folder F: B has no parentFolder, so A is checked and F is returned. It
        /// returns null when a vApp has neither a folder nor a parent vApp.
        /// </summary>
        private ManagedObjectReference RetrieveParentFolder(ManagedObjectReference vApp)
        {
            if (vApp == null)
            {
                return null;
            }

            ManagedObjectReference parentFolder = (ManagedObjectReference)_context.GetObjectPropertyValue(vApp, "parentFolder");
            if (parentFolder == null)
            {
                return RetrieveParentFolder((ManagedObjectReference)_context.GetObjectPropertyValue(vApp, "parentVApp"));
            }

            return parentFolder;
        }

        /// <summary>
        /// Writes provisioned and unshared space per datastore, but only for datastores that hold
        /// at least one thin disk of this VM. The committed space of every thick disk is subtracted
        /// first. Worked case: committed 50 GiB, uncommitted 30 GiB, one 20 GiB thick disk and one
        /// thin disk give unshared 30 GiB and provisioned 60 GiB.
        /// </summary>
        private void CalculateProvisionedSpace(
            String vmKey,
            VirtualMachineConfigInfo vmcfg,
            VirtualMachineStorageInfo storageInfo)
        {
            if (vmcfg == null || storageInfo == null || storageInfo.perDatastoreUsage == null)
                return;
            try
            {
                // Copies of the usage entries are taken so that the subtraction below leaves the
                // fetched storage info untouched. Only the first entry for each datastore
                // reference value is kept.
                Dictionary<String, VirtualMachineUsageOnDatastore> datastoreUsageForVM = new Dictionary<string, VirtualMachineUsageOnDatastore>();
                foreach (VirtualMachineUsageOnDatastore usage in storageInfo.perDatastoreUsage)
                {
                    if (usage.datastore == null)
                    {
                        BaseLog.WriteWarn($@"VMExporter.CalculateProvisionedSpace: perDatastoreUsage.datastore is null for vm {vmKey}");
                    }
                    else if (!datastoreUsageForVM.ContainsKey(usage.datastore.Value))
                    {
                        VirtualMachineUsageOnDatastore usageForStorage = new VirtualMachineUsageOnDatastore();
                        usageForStorage.committed = usage.committed;
                        usageForStorage.datastore = usage.datastore;
                        usageForStorage.uncommitted = usage.uncommitted;
                        usageForStorage.unshared = usage.unshared;
                        datastoreUsageForVM.Add(usageForStorage.datastore.Value, usageForStorage);
                    }
                }
                List<String> thinProvisionedDevices = new List<string>();
                foreach (VirtualDevice virtualDevice in vmcfg.hardware.device)
                {
                    if (virtualDevice is VirtualDisk && virtualDevice.backing is VirtualDiskFlatVer2BackingInfo)
                    {
                        VirtualDisk disk = virtualDevice as VirtualDisk;
                        VirtualDiskFlatVer2BackingInfo backingInfo = ((VirtualDevice)disk).backing as VirtualDiskFlatVer2BackingInfo;

                        if (backingInfo.datastore == null)
                        {
                            BaseLog.WriteWarn($@"VMExporter.CalculateProvisionedSpace: backingInfo.datastore is null for vm {vmKey}");
                        }
                        else
                        {
                            // Datastores are recorded by reference value; a datastore holding two
                            // thin disks simply appears twice in the list.
                            if (backingInfo.thinProvisionedSpecified && backingInfo.thinProvisioned)
                            {
                                thinProvisionedDevices.Add(backingInfo.datastore.Value);
                            }

                            // A disk whose thin flag is unset counts neither as thin nor as thick
                            // here.
                            if (backingInfo.thinProvisionedSpecified && !backingInfo.thinProvisioned
                                && datastoreUsageForVM.ContainsKey(backingInfo.datastore.Value))
                            {
                                // Capacity is converted from KB to bytes: 20971520 KB is
                                // 21474836480 bytes. A datastore whose committed value drops to
                                // zero or below is removed, so it gets no properties below.
                                datastoreUsageForVM[backingInfo.datastore.Value].committed -= disk.capacityInKB * 1024;
                                if (datastoreUsageForVM[backingInfo.datastore.Value].committed <= 0)
                                {
                                    // remove datastores without disks;
                                    datastoreUsageForVM.Remove(backingInfo.datastore.Value);
                                }
                            }
                        }
                    }
                }


                foreach (var item in datastoreUsageForVM)
                {
                    // A datastore with no thin disk gets no provisioned-space properties at all.
                    if (thinProvisionedDevices.Contains(item.Value.datastore.Value))
                    {
                        // Both values use committed after the thick-disk subtraction above.
                        long provisionedDiskSpace = item.Value.committed + item.Value.uncommitted;
                        long unsharedStorageSpace = item.Value.committed;

                        _context.mDSProxy.AddPropertyEx(vmKey, item.Value.datastore.Value, VIPropType.VIPROP_PROVISIONED_DISK_TO_DATASTORE, provisionedDiskSpace.ToString(), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, item.Value.datastore.Value, VIPropType.VIPROP_VIPROP_USAGE_VM_UNSHARED_STORAGE, unsharedStorageSpace.ToString(), false);

                        // The datastore name is read from the inventory each time; if nothing
                        // comes back, the name property is simply not written.
                        DynamicProperty[] dsProps = _context.mData_.RetrieveProperties(item.Value.datastore, "name");
                        if (dsProps != null && dsProps.Length > 0)
                            _context.mDSProxy.AddPropertyEx(vmKey, item.Value.datastore.Value, VIPropType.VIPROP_USAGE_DATASTORE_NAME, dsProps[0].val.ToString(), false);
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError($@"VMExporter.CalculateProvisionedSpace: calculate provisioned space error occurred for vm {vmKey}");
                BaseLog.WriteError(ex);
                if (ex is Microsoft.Data.SqlClient.SqlException ||
                    ex is System.Threading.ThreadAbortException ||
                    ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// For each usage entry, adds a usage object linked from both the VM and the datastore,
        /// stores the three space values on it, and repeats those values and the storage name as
        /// indexed VM properties. A failed entry is logged and skipped.
        /// </summary>
        private void ExportPerDatastoreUsage(
            String vmKey,
            ManagedObjectReference vmMoRef,
            VirtualMachineStorageInfo storageInfo)
        {
            if (storageInfo != null && storageInfo.perDatastoreUsage != null)
            {
                // The index is advanced only at the end of a successful entry, so a failed entry
                // does not leave a gap in the numbering.
                int i = 0;
                foreach (VirtualMachineUsageOnDatastore usage in storageInfo.perDatastoreUsage)
                {
                    try
                    {
                        String usageKey = _context.ObjectKeyGenerator.GenerateDatastoreUsageKey(usage, vmMoRef);

                        _context.mDSProxy.AddObject(usageKey, VIObjectType.DatastoreUsage, "usage");
                        _context.mDSProxy.AddLinkProperty(vmKey, usageKey, VIObjectType.VirtualMachine, VIObjectType.DatastoreUsage);
                        if (SelvoVio.CommonSettings.DetailedLogging)
                            BaseLog.WriteInfo($"DatastoreUsage (key: {usageKey}) Link to VM (key: {vmKey}) added.");
                        _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateDatastoreKey(usage.datastore), usageKey, VIObjectType.Storage, VIObjectType.DatastoreUsage);
                        _context.mDSProxy.AddProperty(usageKey, VIPropType.VIPROP_UNCOMMITTED, StringHelper.GetNotSetString(usage.uncommitted));
                        _context.mDSProxy.AddProperty(usageKey, VIPropType.VIPROP_COMMITED, StringHelper.GetNotSetString(usage.committed));
                        _context.mDSProxy.AddProperty(usageKey, VIPropType.VIPROP_UNSHARED, StringHelper.GetNotSetString(usage.unshared));

                        // add for vm properties to usage
                        _context.mDSProxy.AddPropertyEx(vmKey, usage.datastore.Value, VIPropType.VIPROP_UNCOMMITTED, i, StringHelper.GetNotSetString(usage.uncommitted), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, usage.datastore.Value, VIPropType.VIPROP_COMMITED, i, StringHelper.GetNotSetString(usage.committed), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, usage.datastore.Value, VIPropType.VIPROP_UNSHARED, i, StringHelper.GetNotSetString(usage.unshared), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, usage.datastore.Value, VIPropType.VIPROP_USAGE_STORAGE_NAME, i, _context.GetObjectName(usage.datastore), false);
                        i++;
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError($@"VMExporter.ExportPerDatastoreUsage: export datastore usage error for vm {vmKey}");
                        BaseLog.WriteError(ex);
                        if (ex is Microsoft.Data.SqlClient.SqlException ||
                            ex is System.Threading.ThreadAbortException ||
                            ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first config path recorded for a VM wins; later calls for the same key are ignored.
        /// </summary>
        private void AddVMToExportLINKVMXVirtualMachine(String vmKey, String vmPathName)
        {
            if (!vmxFilePath.ContainsKey(vmKey))
            {
                vmxFilePath.Add(vmKey, vmPathName);
            }
        }

        /// <summary>
        /// Each capability flag goes into the shared dictionary, which the caller writes in one
        /// ExportObjectTypeDictionary call.
        /// </summary>
        private void ExportVMCapabilities(VirtualMachineCapability capability, Dictionary<VIPropType, Object> objectTypeDict)
        {
            if (capability != null)
            {
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_BOOTOPTIONSSUPPORTED, capability.bootOptionsSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_CHANGETRACKINGSUPPORTED, capability.changeTrackingSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_CONSOLEPREFERENCESSUPPORTED, capability.consolePreferencesSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_CPUFEATUREMASKSUPPORTED, capability.cpuFeatureMaskSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_DISABLESNAPSHOTSSUPPORTED, capability.disableSnapshotsSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_DISKSHARESSUPPORTED, capability.diskSharesSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_LOCKSNAPSHOTSSUPPORTED, capability.lockSnapshotsSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_MEMORYSNAPSHOTSSUPPORTED, capability.memorySnapshotsSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_MULTIPLESNAPSHOTSSUPPORTED, capability.multipleSnapshotsSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_NPIVWWNONNONRDMVMSUPPORTED, capability.npivWwnOnNonRdmVmSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_POWEREDOFFSNAPSHOTSSUPPORTED, capability.poweredOffSnapshotsSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_QUIESCEDSNAPSHOTSSUPPORTED, capability.quiescedSnapshotsSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_RECORDREPLAYSUPPORTED, capability.recordReplaySupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_REVERTTOSNAPSHOTSUPPORTED, capability.revertToSnapshotSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_S1ACPIMANAGEMENTSUPPORTED, capability.s1AcpiManagementSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_SETTINGDISPLAYTOPOLOGYSUPPORTED, capability.settingDisplayTopologySupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_SETTINGSCREENRESOLUTIONSUPPORTED, capability.settingScreenResolutionSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_SETTINGVIDEORAMSIZESUPPORTED, capability.settingVideoRamSizeSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_SNAPSHOTCONFIGSUPPORTED, capability.snapshotConfigSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_SNAPSHOTOPERATIONSSUPPORTED, capability.snapshotOperationsSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_SWAPPLACEMENTSUPPORTED, capability.swapPlacementSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_TOOLSAUTOUPDATESUPPORTED, capability.toolsAutoUpdateSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_TOOLSSYNCTIMESUPPORTED, capability.toolsSyncTimeSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_VIRTUALMMUUSAGESUPPORTED, capability.virtualMmuUsageSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_VMNPIVWWNDISABLESUPPORTED, capability.vmNpivWwnDisableSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_VMNPIVWWNSUPPORTED, capability.vmNpivWwnSupported);
                objectTypeDict.Add(VIPropType.VIPROP_CAPABILITY_VMNPIVWWNUPDATESUPPORTED, capability.vmNpivWwnUpdateSupported);
            }
        }

        /// <summary>
        /// The annotation, counts and configured path are read only when the summary has a
        /// config.
        /// </summary>
        private void ExportVMSummary(VirtualMachineSummary summary, Dictionary<VIPropType, Object> objectTypeDict)
        {
            if (summary != null)
            {
                if (summary.config != null)
                {
                    objectTypeDict.Add(VIPropType.VIPROP_NOTE, summary.config.annotation);
                    objectTypeDict.Add(VIPropType.VIPROP_CONFIGURATION_NUMCPU, summary.config.numCpu);
                    objectTypeDict.Add(VIPropType.VIPROP_CONFIGURATION_NUMETHERNETCARDS, summary.config.numEthernetCards);
                    objectTypeDict.Add(VIPropType.VIPROP_CONFIGURATION_NUMVIRTUALDISKS, summary.config.numVirtualDisks);
                    objectTypeDict.Add(VIPropType.VIPROP_CONFIGURATION_VMPATHNAME, summary.config.vmPathName);
                }
                objectTypeDict.Add(VIPropType.VIPROP_OVERALLSTATUS, summary.overallStatus);
                if (summary.guest != null)
                {
                    objectTypeDict.Add(VIPropType.VIPROP_GUEST_ID, summary.guest.guestId);
                    objectTypeDict.Add(VIPropType.VIPROP_GUEST_HOSTNAME, summary.guest.hostName);
                    objectTypeDict.Add(VIPropType.VIPROP_GUEST_IPADDRESS, summary.guest.ipAddress);
                    objectTypeDict.Add(VIPropType.VIPROP_GUEST_TOOLSVERSIONSTATUS, summary.guest.toolsVersionStatus);
                    // When the running status is absent, the older tools status fills the same
                    // property, so exactly one value is added.
                    if (summary.guest.toolsRunningStatus != null)
                    {
                        objectTypeDict.Add(VIPropType.VIPROP_GUEST_TOOLSRUNNINGSTATUS, summary.guest.toolsRunningStatus);
                    }
                    else
                    {
                        objectTypeDict.Add(VIPropType.VIPROP_GUEST_TOOLSRUNNINGSTATUS, summary.guest.toolsStatus);
                    }
                }
            }
        }

        /// <summary>
        /// Runtime values go into the shared dictionary, which the caller writes in one
        /// ExportObjectTypeDictionary call.
        /// </summary>
        private void ExportVMRuntimeInfo(VirtualMachineRuntimeInfo runtimeInfo, Dictionary<VIPropType, Object> objectTypeDict)
        {
            if (runtimeInfo != null)
            {
                objectTypeDict.Add(VIPropType.VIPROP_CONNSTATE, runtimeInfo.connectionState);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_BOOTTIME, runtimeInfo.bootTime);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_CLEANPOWEROFF, runtimeInfo.cleanPowerOff);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_FAULTTOLERANCESTATE, runtimeInfo.faultToleranceState);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_MAXCPUUSAGE, runtimeInfo.maxCpuUsage);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_MAXMEMORYUSAGE, runtimeInfo.maxMemoryUsage);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_MEMORYOVERHEAD, runtimeInfo.memoryOverhead);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_NEEDSECONDARYREASON, runtimeInfo.needSecondaryReason);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_NUMMKSCONNECTIONS, runtimeInfo.numMksConnections);
                objectTypeDict.Add(VIPropType.VIPROP_POWERSTATE, runtimeInfo.powerState);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_QUESTION, runtimeInfo.question);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_RECORDREPLAYSTATE, runtimeInfo.recordReplayState);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_SUSPENDINTERVAL, runtimeInfo.suspendInterval);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_SUSPENDTIME, runtimeInfo.suspendTime);
                objectTypeDict.Add(VIPropType.VIPROP_RUNTIME_TOOLSINSTALLERMOUNTED, runtimeInfo.toolsInstallerMounted);
            }
        }

        /// <summary>
        /// Collects the .vmdk names listed in the layouts of root snapshots only; child snapshots
        /// are not visited. The result seeds the list of already-counted files, so these
        /// descriptors are never added to a snapshot size, although their -delta and -sesparse
        /// siblings still are.
        /// </summary>
        private List<String> createExcludedFileList(VirtualMachineFileLayout layout, VirtualMachineSnapshotInfo snapshotInfo)
        {
            List<String> excludedFileList = new List<string>();
            if (snapshotInfo != null && layout != null && snapshotInfo.rootSnapshotList != null && snapshotInfo.rootSnapshotList.Length > 0)
            {
                foreach (VirtualMachineSnapshotTree vmTree in snapshotInfo.rootSnapshotList)
                {
                    if (layout != null && layout.snapshot != null && layout.snapshot.Length > 0 && vmTree != null)
                    {
                        foreach (VirtualMachineFileLayoutSnapshotLayout layoutSnapshot in layout.snapshot)
                        {
                            if (layoutSnapshot != null && layoutSnapshot.key != null && !string.IsNullOrEmpty(layoutSnapshot.key.Value) && vmTree.snapshot != null && !string.IsNullOrEmpty(vmTree.snapshot.Value) && layoutSnapshot.snapshotFile != null)
                            {
                                if (string.Compare(layoutSnapshot.key.Value, vmTree.snapshot.Value) == 0)
                                {
                                    foreach (String fileInfo in layoutSnapshot.snapshotFile)
                                    {
                                        // EndsWith(".vmdk") also admits "-flat.vmdk" and
                                        // "-delta.vmdk" names that a root layout lists.
                                        if (!string.IsNullOrEmpty(fileInfo) && fileInfo.EndsWith(VmdkRelations.VmdkStr))
                                        {
                                            excludedFileList.Add(fileInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return excludedFileList;
        }

        /// <summary>
        /// A VM without snapshot info, or with no root list, is marked as having no snapshot. A VM
        /// with a root list but no layout gets no tree and no marker from this method.
        /// </summary>
        private void ExportVMSnapshotInfo(
            String vmKey,
            VirtualMachineSnapshotInfo vmSnapshotInfo,
            VirtualMachineConfigInfo configInfo,
            VirtualMachineFileLayout layout)
        {
            if (vmSnapshotInfo != null)
            {
                // Set before the tree walk, which reads it to identify the current snapshot.
                m_currentSnapshot = vmSnapshotInfo.currentSnapshot;
                if (layout != null)
                {
                    ExportSnapshotTree(vmKey, string.Empty, createExcludedFileList(layout, vmSnapshotInfo),
                        vmSnapshotInfo.rootSnapshotList, layout,
                        configInfo);
                }
                if (vmSnapshotInfo.rootSnapshotList == null)
                    _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_SNAPSHOT_PRESENT, "No");
            }
            else
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_SNAPSHOT_PRESENT, "No");
        }

        /// <summary>
        /// Returns the datastore of the first search whose results contain exactly this directory
        /// key, or null when none does.
        /// </summary>
        private ManagedObjectReference getDatastoreMoRefFromDir(String dir)
        {
            foreach (DatastoreSearchInfo searchInfo in _context.collectedData.FileSearchInfoList)
            {
                if (searchInfo.TaskSearchResultsDic.ContainsKey(dir))
                {
                    return searchInfo.Datastore;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the result list stored in the search info, or a new empty list when no search
        /// covered the directory, so callers can loop without a null check.
        /// </summary>
        private List<FileInfo> getCollectedVmFilesFromDir(String dir)
        {
            List<FileInfo> fileInfoList = new List<FileInfo>();
            foreach (DatastoreSearchInfo searchInfo in _context.collectedData.FileSearchInfoList)
            {
                if (searchInfo.TaskSearchResultsDic.ContainsKey(dir))
                {
                    fileInfoList = searchInfo.TaskSearchResultsDic[dir];
                    break;
                }
            }
            return fileInfoList;
        }

        /// <summary>
        /// Resolves a full file path to the dataset key of the matching collected file. It returns
        /// null for an empty name or when the search did not return the file, so links are made
        /// only to files that were found.
        /// </summary>
        private String getVmFileKey(String fileName)
        {
            String fileKey = null;
            if (!string.IsNullOrEmpty(fileName))
            {
                String dir = Utils.GetDirFromPath(fileName);
                List<FileInfo> fileInfoList = getCollectedVmFilesFromDir(dir);
                foreach (FileInfo fileInfo in fileInfoList)
                {
                    if (fileInfo != null && !string.IsNullOrEmpty(fileInfo.path) &&
                        Utils.IsFileNamesEquals(fileName, fileInfo.path))
                    {
                        fileKey = generateFileKey(fileInfo, getDatastoreMoRefFromDir(dir), dir);
                        break;
                    }
                }
            }
            return fileKey;
        }

        /// <summary>
        /// Adds up the sizes of a snapshot's files and links the snapshot to each one found. A
        /// listed .vmdk also brings in its -delta and -sesparse siblings. alreadyCalculatedFiles is
        /// shared across calls, so a file counted for one snapshot is neither counted nor linked
        /// again for another.
        /// </summary>
        private long getSnapshotSizeAndLinkFiles(
            String snapshotKey,
            IEnumerable<String> snapshotFileList,
            ref List<String> alreadyCalculatedFiles)
        {
            long totalSize = 0;
            List<String> filesToCalculate = new List<string>();
            foreach (String vmdk in snapshotFileList)
            {
                // The sibling names are built by replacing ".vmdk", so a base FileInfo
                // "vm1-000001.vmdk" adds "vm1-000001-delta.vmdk" and "vm1-000001-sesparse.vmdk" as
                // candidates.
                if (vmdk.EndsWith(".vmdk"))
                {
                    String deltaFileName = vmdk.Replace(".vmdk", VmdkRelations.DeltaStr);
                    if (!alreadyCalculatedFiles.Contains(deltaFileName))
                    {
                        filesToCalculate.Add(deltaFileName);
                    }
                    String sesparseFileName = vmdk.Replace(".vmdk", VmdkRelations.SESparseStr);
                    if (!alreadyCalculatedFiles.Contains(sesparseFileName))
                    {
                        filesToCalculate.Add(sesparseFileName);
                    }
                }
                if (!alreadyCalculatedFiles.Contains(vmdk))
                {
                    filesToCalculate.Add(vmdk);
                }
            }
            // Worked case: if the search found the 512-byte descriptor and a 4194304-byte delta
            // but no sesparse file, the total is 4194816 and two links are added.
            foreach (String fileName in filesToCalculate)
            {
                if (!string.IsNullOrEmpty(fileName))
                {
                    String dir = Utils.GetDirFromPath(fileName);
                    List<FileInfo> dirFileInfoList = getCollectedVmFilesFromDir(dir);
                    foreach (FileInfo fileInfo in dirFileInfoList)
                    {
                        if (fileInfo != null && !string.IsNullOrEmpty(fileInfo.path) &&
                            Utils.IsFileNamesEquals(fileName, fileInfo.path))
                        {
                            // Sizes are taken from fileSize directly, not through getRealFileSize.
                            // Only files that were actually found are marked as counted.
                            totalSize += fileInfo.fileSize;
                            alreadyCalculatedFiles.Add(fileName);
                            String fileKey = generateFileKey(fileInfo, getDatastoreMoRefFromDir(dir), dir);
                            _context.mDSProxy.AddLinkProperty(snapshotKey, fileKey, VIObjectType.Snapshot, VIObjectType.VMFile);
                            break;
                        }
                    }
                }
            }
            return totalSize;
        }

        /// <summary>
        /// Returns null when layoutEx or its file array is missing, and an empty list for an empty
        /// array. The caller treats null as "do not record".
        /// </summary>
        private List<String> getVmFileList(VirtualMachineFileLayoutEx layoutEx)
        {
            List<String> filesLayoutEx = null;
            if (layoutEx != null && layoutEx.file != null)
            {
                filesLayoutEx = new List<string>();
                foreach (VirtualMachineFileLayoutExFileInfo fileInfo in layoutEx.file)
                {
                    filesLayoutEx.Add(fileInfo.name);
                }
            }
            return filesLayoutEx;
        }

        /// <summary>
        /// Walks the snapshot tree depth-first. Each node becomes a snapshot object with its
        /// properties, is linked to its parent node and to the VM, links the VM to its disk files,
        /// receives a size computed from its files, and gets indexed summary properties on the VM
        /// before its children are processed. Root nodes receive an empty parent key.
        /// </summary>
        private void ExportSnapshotTree(
            String vmKey,
            String parentSnapshotKey,
            List<String> alreadyCalculatedFiles,
            VirtualMachineSnapshotTree[] snapshotTreeList,
            VirtualMachineFileLayout layout,
            VirtualMachineConfigInfo configInfo)
        {
            if (snapshotTreeList == null)
                return;

            // Every non-empty level, child levels included, writes "Yes" again.
            if (snapshotTreeList.Length != 0)
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_SNAPSHOT_PRESENT, "Yes");

            foreach (VirtualMachineSnapshotTree vmTreeItem in snapshotTreeList)
            {
                if (vmTreeItem != null && vmTreeItem.snapshot != null)
                {
                    // Nodes with a null snapshot reference are skipped together with their whole
                    // subtree.
                    String insKey = _context.ObjectKeyGenerator.KeyGenerator.GenerateSnapshotKey(vmTreeItem.snapshot);
                    _context.mDSProxy.AddObject(insKey, VIObjectType.Snapshot, vmTreeItem.name);
                    _context.mDSProxy.AddProperty(insKey, VIPropType.VIPROP_NAME, StringHelper.GetNotSetString(vmTreeItem.name));
                    _context.mDSProxy.AddProperty(insKey, VIPropType.VIPROP_DESCRIPTION, StringHelper.GetNotSetString(vmTreeItem.description));
                    _context.mDSProxy.AddProperty(insKey, VIPropType.VIPROP_DATE, StringHelper.GetNotSetString(vmTreeItem.createTime));
                    _context.mDSProxy.AddProperty(insKey, VIPropType.VIPROP_SNAPSHOT_STATE, StringHelper.GetNotSetString(vmTreeItem.state));
                    _context.mDSProxy.AddProperty(insKey, VIPropType.VIPROP_SNAPSHOT_VIVMIID, StringHelper.GetNotSetString(vmTreeItem.id), false);
                    _context.mDSProxy.AddProperty(insKey, VIPropType.VIPROP_REPLAY_SUPPORTED, StringHelper.GetYesNoNotSetStringByBool(vmTreeItem.replaySupportedSpecified, vmTreeItem.replaySupported));
                    // The quiesced flag is treated as always specified, so it is written as yes or
                    // no.
                    _context.mDSProxy.AddProperty(insKey, VIPropType.VIPROP_QUIESCED, StringHelper.GetYesNoNotSetStringByBool(true, vmTreeItem.quiesced));
                    // The active-snapshot object exists only if a disk of this VM had a parent
                    // backing, and it was created earlier during the config export. The current
                    // node is then linked to it, and that object takes the node's creation time.
                    if (m_currentSnapshot != null && m_currentSnapshot.Value.Equals(vmTreeItem.snapshot.Value))
                    {
                        String activeSnapshotKey = _context.ObjectKeyGenerator.GenerateDefaultKey(new[] { vmKey, ActiveSnapshotSubKey });
                        if (_context.mDSProxy.GetObjectByKey(activeSnapshotKey) != null)
                        {
                            _context.mDSProxy.AddLinkProperty(insKey, activeSnapshotKey, VIObjectType.Snapshot, VIObjectType.Snapshot);
                            _context.mDSProxy.AddProperty(activeSnapshotKey, VIPropType.VIPROP_DATE, StringHelper.GetNotSetString(vmTreeItem.createTime));
                        }
                    }
                    // Roots carry an empty parent key, so only child nodes get a parent link.
                    if (!string.IsNullOrEmpty(parentSnapshotKey))
                        _context.mDSProxy.AddLinkProperty(parentSnapshotKey, insKey, VIObjectType.Snapshot, VIObjectType.Snapshot);
                    if (!string.IsNullOrEmpty(vmKey))
                    {
                        _context.mDSProxy.AddLinkProperty(vmKey, insKey, VIObjectType.VirtualMachine, VIObjectType.Snapshot);
                        if (SelvoVio.CommonSettings.DetailedLogging)
                            BaseLog.WriteInfo($"Snapshot (key: {insKey}) Link to VM (key: {vmKey}) added.");
                    }
                    else if (SelvoVio.CommonSettings.DetailedLogging)
                        BaseLog.WriteWarn($"Parent VM key is null for Snapshot key: {insKey}");
                    // File linking and sizing need both the layout's snapshot list and the config
                    // info. Without them the node still gets its objects and properties but no
                    // size.
                    if (vmTreeItem.snapshot != null && layout.snapshot != null && configInfo != null)
                    {
                        foreach (VirtualMachineFileLayoutSnapshotLayout curSnapshot in layout.snapshot)
                        {
                            if (curSnapshot.key != null && curSnapshot.snapshotFile != null && curSnapshot.key.Value.Equals(vmTreeItem.snapshot.Value))
                            {
                                List<String> dependentFiles = new List<String>(curSnapshot.snapshotFile);

                                foreach (String vmdk in dependentFiles)
                                {
                                    if (!string.IsNullOrEmpty(vmdk) && vmdk.EndsWith(VmdkRelations.VmdkStr, StringComparison.InvariantCulture))
                                    {
                                        // Each descriptor expands to four candidate names, and
                                        // only those present in the collected search results are
                                        // linked to the VM.
                                        foreach (String relatedVmdk in GetRelatedVmdkFiles(vmdk))
                                        {
                                            String fileKey = getVmFileKey(relatedVmdk);
                                            if (!string.IsNullOrEmpty(fileKey))
                                                _context.mDSProxy.AddLinkProperty(vmKey, fileKey, VIObjectType.VirtualMachine, VIObjectType.VMFile);
                                        }
                                    }
                                }

                                // Because parents are handled before their children, a disk file
                                // shared along the chain counts toward the first snapshot that
                                // lists it.
                                long snapshotSize = getSnapshotSizeAndLinkFiles(insKey, dependentFiles, ref alreadyCalculatedFiles);
                                if (snapshotSize >= 0)
                                    _context.mDSProxy.AddProperty(insKey, VIPropType.VIPROP_SIZE, snapshotSize.ToString());
                            }
                        }
                    }
                    // The value is the node's file list from the layout joined with commas. These
                    // rows are sub-keyed by snapshot key and indexed by snapshot id.
                    _context.mDSProxy.AddPropertyEx(vmKey, insKey, VIPropType.VIPROP_SNAPSHOT_ID, vmTreeItem.id, StringHelper.StringEnumerableToCommaSepString(GetListOfSnapshotFiles(layout, vmTreeItem.snapshot)), false);
                    _context.mDSProxy.AddPropertyEx(vmKey, insKey, VIPropType.VIPROP_SNAPSHOT_DESCRIPTION, vmTreeItem.id, StringHelper.GetNotSetString(vmTreeItem.description), false);
                    _context.mDSProxy.AddPropertyEx(vmKey, insKey, VIPropType.VIPROP_SNAPSHOT_NAME, vmTreeItem.id, StringHelper.GetNotSetString(vmTreeItem.name), false);
                    _context.mDSProxy.AddPropertyEx(vmKey, insKey, VIPropType.VIPROP_SNAPSHOT_CREATIONTIME, vmTreeItem.id, StringHelper.GetNotSetString(vmTreeItem.createTime), false);
                    _context.mDSProxy.AddPropertyEx(vmKey, insKey, VIPropType.VIPROP_SNAPSHOT_STATE, vmTreeItem.id, StringHelper.GetNotSetString(vmTreeItem.state), false);
                    _context.mDSProxy.AddPropertyEx(vmKey, insKey, VIPropType.VIPROP_SNAPSHOT_VIVMIID, vmTreeItem.id, StringHelper.GetNotSetString(vmTreeItem.id), false);
                    // A null child list returns at the top of the recursive call.
                    ExportSnapshotTree(vmKey, insKey, alreadyCalculatedFiles, vmTreeItem.childSnapshotList, layout, configInfo);
                }
            }
        }

        /// <summary>
        /// Derives the sibling names of a descriptor by suffix replacement. "[ds1] vm1/vm1.vmdk"
        /// yields itself plus "vm1-flat.vmdk", "vm1-delta.vmdk" and "vm1-sesparse.vmdk" in the same
        /// folder.
        /// </summary>
        private static string[] GetRelatedVmdkFiles(String vmdkFile)
        {
            String vmdkFlat = vmdkFile.Replace(VmdkRelations.VmdkStr, VmdkRelations.FlatStr);
            String deltaStr = vmdkFile.Replace(VmdkRelations.VmdkStr, VmdkRelations.DeltaStr);
            String sesparseStr = vmdkFile.Replace(VmdkRelations.VmdkStr, VmdkRelations.SESparseStr);
            return new[] { vmdkFile, vmdkFlat, deltaStr, sesparseStr };
        }

        /// <summary>
        /// Returns the file list of the layout entry for this snapshot, or an empty array when
        /// there is no such entry or it lists no files.
        /// </summary>
        private IEnumerable<string> GetListOfSnapshotFiles(VirtualMachineFileLayout layout, ManagedObjectReference snapShotMoRef)
        {
            if (layout != null && layout.snapshot != null)
            {
                foreach (VirtualMachineFileLayoutSnapshotLayout curSnapshot in layout.snapshot)
                {
                    if (VITypeHelper.IsEqualMoRef(curSnapshot.key, snapShotMoRef))
                    {
                        if (curSnapshot.snapshotFile == null)
                        {
                            break;
                        }
                        return curSnapshot.snapshotFile;
                    }
                }
            }
            return new string[0];
        }

        private void FillVMFileSearchInfoListToCollect(ManagedObjectReference vmMoRef, VirtualMachineConfigInfo vmcfg, ManagedObjectReference datastoreBrowser)
        {
            if (vmcfg != null && datastoreBrowser != null)
            {
                int i = 0;
                foreach (VirtualDevice virtualDevice in vmcfg.hardware.device)
                {
                    if (virtualDevice != null && virtualDevice is VirtualDisk)
                    {
                        VirtualDisk disk = virtualDevice as VirtualDisk;
                        if (((VirtualDevice)disk).backing != null && ((VirtualDevice)disk).backing is VirtualDiskFlatVer2BackingInfo)
                        {
                            i++;
                            VirtualDiskFlatVer2BackingInfo backingInfo = (VirtualDiskFlatVer2BackingInfo)((VirtualDevice)disk).backing;
                            if (backingInfo != null && vmcfg.files != null && backingInfo.datastore != null)
                            {

                                List<string> dirsForCollecting = ListHelper.removeDuplicates(
                                    ListHelper.RemoveNulls(new[] {
                                        vmcfg.files.snapshotDirectory,
                                        vmcfg.files.logDirectory,
                                        vmcfg.files.suspendDirectory,
                                        System.IO.Path.GetDirectoryName(vmcfg.files.vmPathName) + "/",
                                        System.IO.Path.GetDirectoryName(backingInfo.fileName) + "/",
                                    }));



                                object summary = _context.GetObjectPropertyValue(backingInfo.datastore, "summary");
                                if (summary != null)
                                {
                                    string dsName = ((DatastoreSummary)summary).name;
                                    dirsForCollecting.RemoveAll(
                                        item => string.IsNullOrEmpty(item) || item.Length <= 1 || !item.Substring(1).StartsWith(dsName));
                                }
                                foreach (var dir in dirsForCollecting)
                                {
                                    String dsKey = _context.ObjectKeyGenerator.GenerateDatastoreKey(backingInfo.datastore);
                                    if (_context.mDSProxy.GetObjectByKey(dsKey) == null)
                                    {
                                        BaseLog.WriteDebug(string.Format("Failed getting datastore with moref {0} from Dataset for VMFileSearchInfoSet", backingInfo.datastore.Value));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a map from MAC address to the guest-reported IP addresses. NICs without an IP
        /// configuration or without a MAC are left out, and for a repeated MAC the first NIC wins.
        /// </summary>
        private Dictionary<string, NetIpConfigInfoIpAddress[]> CreateMacToIPDicByGuestInfo(GuestInfo vmGuestInfo)
        {
            // MACs compare without regard to case, so a device MAC in upper case still finds the
            // guest NIC reported in lower case.
            Dictionary<string, NetIpConfigInfoIpAddress[]> result = new Dictionary<string, NetIpConfigInfoIpAddress[]>(StringComparer.OrdinalIgnoreCase);
            if (vmGuestInfo != null && vmGuestInfo.net != null)
            {
                foreach (GuestNicInfo guestNicInfo in vmGuestInfo.net)
                {
                    try
                    {
                        NetIpConfigInfo netconf = guestNicInfo.ipConfig;
                        if (netconf != null && netconf.ipAddress != null && !string.IsNullOrEmpty(guestNicInfo.macAddress) && !result.ContainsKey(guestNicInfo.macAddress))
                        {
                            result.Add(guestNicInfo.macAddress, guestNicInfo.ipConfig.ipAddress);
                        }
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError(ex);
                        if (ex is Microsoft.Data.SqlClient.SqlException ||
                            ex is System.Threading.ThreadAbortException ||
                            ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the tools state, the guest OS and the guest disk totals. A null guest info is
        /// logged as an error and nothing is written.
        /// </summary>
        private void ExportVirtualMachineGuestInfo(String vmKey, GuestInfo vmGuestInfo, VirtualMachineConfigInfo vmcfg)
        {
            if (vmGuestInfo == null)
            {
                BaseLog.WriteError($@"VMExporter.ExportVirtualMachineGuestInfo: GuestInfo is null for {vmKey}");
                return;
            }
            try
            {
                String strToolsInstalled = "";
                // The status is mapped to fixed texts. Not-installed becomes "tools not installed"
                // only when the version status also says so, and "not running" otherwise. A status
                // outside these cases writes an empty string.
                switch (vmGuestInfo.toolsStatus)
                {
                    case VirtualMachineToolsStatus.toolsNotInstalled:

                        if (@"guestToolsNotInstalled".Equals(vmGuestInfo.toolsVersionStatus))
                            strToolsInstalled = "tools not installed";
                        else
                            strToolsInstalled = "not running";
                        break;
                    case VirtualMachineToolsStatus.toolsNotRunning:
                        strToolsInstalled = "not running";
                        break;
                    case VirtualMachineToolsStatus.toolsOk:
                        strToolsInstalled = "OK";
                        break;
                    case VirtualMachineToolsStatus.toolsOld:
                        strToolsInstalled = "out of date";
                        break;
                }
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_GUEST_TOOLSINSTALLED, strToolsInstalled, false);
                // The guest-reported OS name is preferred; the configured name is used only when
                // the guest reports none.
                if (!string.IsNullOrEmpty(vmGuestInfo.guestFullName))
                {
                    _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_GUESTOS, vmGuestInfo.guestFullName);
                }
                else if (vmcfg != null)
                {
                    _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_GUESTOS, vmcfg.guestFullName);
                }
                // Worked case: disks of 100 and 50 capacity with 40 and 10 free give a total of
                // 150 and free space of 50, with rows indexed 1 and 2 and sub-keyed by disk path.
                if (vmGuestInfo.disk != null)
                {
                    int index = 0;
                    long totalFreeSpace = 0;
                    long totalSpace = 0;
                    foreach (GuestDiskInfo diskItem in vmGuestInfo.disk)
                    {
                        index++;
                        String strIndex = diskItem.diskPath;
                        totalSpace += diskItem.capacity;
                        totalFreeSpace += diskItem.freeSpace;
                        _context.mDSProxy.AddPropertyEx(vmKey, strIndex, VIPropType.VIPROP_VIRTUALDISKS_PATH, index, diskItem.diskPath, false);
                        _context.mDSProxy.AddPropertyEx(vmKey, strIndex, VIPropType.VIPROP_VIRTUALDISKS_CAPACITY, index, diskItem.capacity.ToString(), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, strIndex, VIPropType.VIPROP_VIRTUALDISKS_CAPACITYORIGINAL, index, diskItem.capacity.ToString(), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, strIndex, VIPropType.VIPROP_VIRTUALDISKS_FREESPACE, index, diskItem.freeSpace.ToString(), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, strIndex, VIPropType.VIPROP_VIRTUALDISKS_FREESPACEORIGINAL, index, diskItem.freeSpace.ToString(), false);
                    }
                    _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_DISKUSAGE_TOTAL, totalSpace.ToString(), false);
                    _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_DISKUSAGE_FREE, totalFreeSpace.ToString(), false);
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError($@"VMExporter.ExportVirtualMachineGuestInfo: export guest info for vm {vmKey} error occurred");
                BaseLog.WriteError(ex);
                if (ex is Microsoft.Data.SqlClient.SqlException ||
                    ex is System.Threading.ThreadAbortException ||
                    ex is OperationCanceledException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs the config-based exports in order: generic settings, storage devices, recording the
        /// config path, and network devices. An exception in any step is logged and skips the later
        /// steps for this VM; nothing is rethrown here.
        /// </summary>
        private void ExportVirtualMachineConfigInfo(
            String vmKey,
            VirtualMachineConfigInfo vmcfg,
            Dictionary<string, NetIpConfigInfoIpAddress[]> mac_to_ip,
            ManagedObjectReference vmMoRef,
            ManagedObjectReference hostMoRef)
        {
            if (vmcfg != null)
            {
                try
                {
                    ExportVirtualMachineGenericSettings(vmKey, vmMoRef, vmcfg);
                    ExportVirtualMachineConfigInfoStorageDevices(vmMoRef, vmcfg.hardware.device);
                    // The recorded path later drives both connectFileToVm and
                    // ExportLINKVMXByProperty.
                    if (vmcfg.files != null)
                    {
                        AddVMToExportLINKVMXVirtualMachine(vmKey, vmcfg.files.vmPathName);
                    }
                    ExportVirtualMachineNetwork(vmKey, vmcfg.hardware.device, hostMoRef, mac_to_ip);
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError($@"VMExporter.ExportVirtualMachineConfigInfo: export config info for vm {vmKey} error occurred");
                    BaseLog.WriteError(ex);
                }
            }
        }

        /// <summary>
        /// Writes "True" or "False" depending on whether extraConfig has the replica summary key,
        /// matched without regard to case. A null extraConfig makes FirstOrDefault throw; that is
        /// logged, and the flag is not written.
        /// </summary>
        private void ExportCdpReplicaFlag(String vmKey, VirtualMachineConfigInfo vmCfg)
        {
            if (vmCfg != null)
            {
                try
                {
                    var replicaSummaryOption = vmCfg.extraConfig.FirstOrDefault(b => ("CylenoVaioReplicaSummary").Equals(b.key, StringComparison.InvariantCultureIgnoreCase));
                    _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_CONFIGURATION_ISREPLICA, (replicaSummaryOption != null).ToString(), false);
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError($@"VMExporter.ExportIsCdpReplicaFlag: export config info for vm {vmKey} error occurred");
                    BaseLog.WriteError(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is System.Threading.ThreadAbortException ||
                        ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        private void ExportVirtualMachineGenericSettings(
            String vmKey,
            ManagedObjectReference vmMoRef,
            VirtualMachineConfigInfo vmcfg)
        {
            Dictionary<VIPropType, Object> objectsToExport = new Dictionary<VIPropType, Object>();
            // Every value here goes into one dictionary that is written at the end. A later Add
            // with the same property type would throw and abort the remaining settings.
            objectsToExport.Add(VIPropType.VIPROP_NAME, StringHelper.DecodeEscapeCharacters(vmcfg.name));
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_ALTERNATEGUESTNAME, vmcfg.alternateGuestName);
            objectsToExport.Add(VIPropType.VIPROP_TYPE, _context.GetObjectType(vmMoRef));
            objectsToExport.Add(VIPropType.VIPROP_PARENT, _context.GetObjectParentName(vmMoRef));
            objectsToExport.Add(VIPropType.VIPROP_MOREF, vmMoRef.Value);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_ANNOTATION, vmcfg.annotation);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_CHANGETRACKINGENABLED, vmcfg.changeTrackingEnabled);
            objectsToExport.Add(VIPropType.VIPROP_CHANGEVERSION, vmcfg.changeVersion);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_CPUHOTADDENABLED, vmcfg.cpuHotAddEnabled);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_CPUHOTREMOVEENABLED, vmcfg.cpuHotRemoveEnabled);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_HOTPLUGMEMORYINCREMENTSIZE, vmcfg.hotPlugMemoryIncrementSize);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_HOTPLUGMEMORYLIMIT, vmcfg.hotPlugMemoryLimit);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_INSTANCEUUID, vmcfg.instanceUuid);
            objectsToExport.Add(VIPropType.VIPROP_LOCATION, vmcfg.locationId);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_MEMORYHOTADDENABLED, vmcfg.memoryHotAddEnabled);
            objectsToExport.Add(VIPropType.VIPROP_NPIVDESIREDNODEWWNS, vmcfg.npivDesiredNodeWwns);
            objectsToExport.Add(VIPropType.VIPROP_NPIVDESIREDPORTWWNS, vmcfg.npivDesiredPortWwns);
            objectsToExport.Add(VIPropType.VIPROP_NPIVNODEWORLDWIDENAME, vmcfg.npivNodeWorldWideName);
            objectsToExport.Add(VIPropType.VIPROP_NPIVONNONRDMDISKS, vmcfg.npivOnNonRdmDisks);
            objectsToExport.Add(VIPropType.VIPROP_NPIVPORTWORLDWIDENAME, vmcfg.npivPortWorldWideName);
            objectsToExport.Add(VIPropType.VIPROP_NPIVTEMPORARYDISABLED, vmcfg.npivTemporaryDisabled);
            objectsToExport.Add(VIPropType.VIPROP_NPIVWORLDWIDENAMETYPE, vmcfg.npivWorldWideNameType);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_SWAPPLACEMENT, vmcfg.swapPlacement);
            objectsToExport.Add(VIPropType.VIPROP_TEMPLATE, vmcfg.template);
            objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_UUID, vmcfg.uuid);
            objectsToExport.Add(VIPropType.VIPROP_VERSION, vmcfg.version);
            if (vmcfg.extraConfig != null && vmcfg.extraConfig.Length > 0)
            {
                foreach (OptionValue optValue in vmcfg.extraConfig)
                {
                    // Here the key is matched with ==, so unlike the flag above the case must
                    // agree exactly.
                    if (optValue.key == "CylenoReplicaSummary" && optValue.value != null)
                    {
                        objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_CYLENO_REPLICASUMMARY, optValue.value);
                    }
                }
            }
            // These helpers add to the same dictionary. ExportFTInfo and the CPU and memory export
            // also write links or properties directly as they run.
            ExportConsolePreferences(vmcfg.consolePreferences, objectsToExport);
            ExportDatastoreUrlPair(vmcfg.datastoreUrl, objectsToExport);
            ExportHardwareBase(vmcfg.hardware, objectsToExport);
            ExportBootOptions(vmcfg.bootOptions, objectsToExport);
            ExportPowerOps(vmcfg.defaultPowerOps, objectsToExport);
            ExportVMFilePaths(vmcfg.files, objectsToExport);
            ExportVMFlags(vmcfg.flags, objectsToExport);
            ExportFTInfo(vmKey, vmcfg.ftInfo, objectsToExport);
            ExportVirtualMachineCpuAndMemoryProperties(vmKey, vmcfg);
            ExportNetworkShaper(vmcfg.networkShaper, objectsToExport);
            ExportVMTools(vmcfg.tools, objectsToExport);
            // The vApp configuration is written before the dictionary, so the dictionary's values
            // are added after it.
            ExporterHelper.ExportVMConfigInfo(_context, vmKey, VIObjectType.VirtualMachine, vmMoRef,
                vmcfg.vAppConfig, _context.mDSProxy, Info);
            ExporterHelper.ExportObjectTypeDictionary(vmKey, objectsToExport, _context.mDSProxy);
        }

        private void ExportVMTools(ToolsConfigInfo toolsConfigInfo, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (toolsConfigInfo != null)
            {
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_AFTERPOWERON, toolsConfigInfo.afterPowerOn);
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_AFTERRESUME, toolsConfigInfo.afterResume);
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_BEFOREGUESTREBOOT, toolsConfigInfo.beforeGuestReboot);
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_BEFOREGUESTSHUTDOWN, toolsConfigInfo.beforeGuestShutdown);
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_BEFOREGUESTSTANDBY, toolsConfigInfo.beforeGuestStandby);
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_PENDINGCUSTOMIZATION, toolsConfigInfo.pendingCustomization);
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_SYNCTIMEWITHHOST, toolsConfigInfo.syncTimeWithHost);
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_TOOLSUPGRADEPOLICY, toolsConfigInfo.toolsUpgradePolicy);
                objectsToExport.Add(VIPropType.VIPROP_TOOLS_TOOLSVERSION, toolsConfigInfo.toolsVersion);
            }
        }

        private void ExportNetworkShaper(VirtualMachineNetworkShaperInfo virtualMachineNetworkShaperInfo, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (virtualMachineNetworkShaperInfo != null)
            {
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_NETWORKSHAPER_AVERAGEBPS, virtualMachineNetworkShaperInfo.averageBps);
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_NETWORKSHAPER_BURSTSIZE, virtualMachineNetworkShaperInfo.burstSize);
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_NETWORKSHAPER_ENABLED, virtualMachineNetworkShaperInfo.enabled);
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_NETWORKSHAPER_PEAKBPS, virtualMachineNetworkShaperInfo.peakBps);
            }
        }

        /// <summary>
        /// Adds the fault-tolerance paths, instance ids (joined with semicolons) and role. A
        /// primary is linked to each of its secondary VMs, and a secondary only gets its role text.
        /// </summary>
        private void ExportFTInfo(String vmKey, FaultToleranceConfigInfo faultToleranceConfigInfo, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (faultToleranceConfigInfo == null)
            {
                return;
            }

            objectsToExport.Add(VIPropType.VIPROP_FTCONFIGINFO_CONFIGPATH, StringHelper.ConvertStringArrayToSemicolonSepString(faultToleranceConfigInfo.configPaths));
            objectsToExport.Add(VIPropType.VIPROP_FTCONFIGINFO_INSTANCEUIID, StringHelper.ConvertStringArrayToSemicolonSepString(faultToleranceConfigInfo.instanceUuids));
            objectsToExport.Add(VIPropType.VIPROP_FTCONFIGINFO_ROLE, faultToleranceConfigInfo.role);

            if (faultToleranceConfigInfo is FaultTolerancePrimaryConfigInfo)
            {
                objectsToExport.Add(VIPropType.VIPROP_VM_FT_ROLE, "Primary");
                FaultTolerancePrimaryConfigInfo primaryFTConfInfo = (FaultTolerancePrimaryConfigInfo)faultToleranceConfigInfo;
                if (primaryFTConfInfo.secondaries != null)
                {
                    foreach (ManagedObjectReference item in primaryFTConfInfo.secondaries)
                    {
                        _context.mDSProxy.AddLinkProperty(vmKey, _context.ObjectKeyGenerator.GenerateMoRefKey(item), VIObjectType.VirtualMachine, VIObjectType.VirtualMachine);
                    }
                }
            }
            else if (faultToleranceConfigInfo is FaultToleranceSecondaryConfigInfo)
            {
                objectsToExport.Add(VIPropType.VIPROP_VM_FT_ROLE, "Secondary");
            }
        }

        private void ExportVMFlags(VirtualMachineFlagInfo virtualMachineFlagInfo, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (virtualMachineFlagInfo != null)
            {
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_DISABLEACCELERATION, virtualMachineFlagInfo.disableAcceleration);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_DISKUUIDENABLED, virtualMachineFlagInfo.diskUuidEnabled);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_ENABLELOGGING, virtualMachineFlagInfo.enableLogging);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_HTSHARING, virtualMachineFlagInfo.htSharing);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_MONITORTYPE, virtualMachineFlagInfo.monitorType);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_RECORDREPLAYENABLED, virtualMachineFlagInfo.recordReplayEnabled);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_RUNWITHDEBUGINFO, virtualMachineFlagInfo.runWithDebugInfo);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_SNAPSHOTDISABLED, virtualMachineFlagInfo.snapshotDisabled);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_SNAPSHOTLOCKED, virtualMachineFlagInfo.snapshotLocked);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_SNAPSHOTPOWEROFFBEHAVIOR, virtualMachineFlagInfo.snapshotPowerOffBehavior);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_USETOE, virtualMachineFlagInfo.useToe);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_VIRTUALEXECUSAGE, virtualMachineFlagInfo.virtualExecUsage);
                objectsToExport.Add(VIPropType.VIPROP_FLAGINFO_VIRTUALMMUUSAGE, virtualMachineFlagInfo.virtualMmuUsage);
            }
        }

        /// <summary>
        /// Adds the normalised log, snapshot and suspend directories, the config path and the
        /// config file name. An exception is logged, and whatever was already added remains in the
        /// dictionary.
        /// </summary>
        private void ExportVMFilePaths(VirtualMachineFileInfo virtualMachineFileInfo, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (virtualMachineFileInfo == null)
            {
                return;
            }
            try
            {
                objectsToExport.Add(VIPropType.VIPROP_LAYOUTEX_LOGDIRECTORY, Utils.FixDirectoryPath(virtualMachineFileInfo.logDirectory));
                objectsToExport.Add(VIPropType.VIPROP_LAYOUTEX_SNAPSHOTDIRECTORY, Utils.FixDirectoryPath(virtualMachineFileInfo.snapshotDirectory));
                objectsToExport.Add(VIPropType.VIPROP_LAYOUTEX_SUSPENDDIRECTORY, Utils.FixDirectoryPath(virtualMachineFileInfo.suspendDirectory));
                objectsToExport.Add(VIPropType.VIPROP_FILES_VMPATHNAME, virtualMachineFileInfo.vmPathName);
                // The file name is whatever follows the last "/". "[ds1] vm1/vm1.vmx" gives
                // "vm1.vmx", while a path without "/" or ending in "/" adds no file name.
                int indexOfSplitter = virtualMachineFileInfo.vmPathName.LastIndexOf("/");
                if (indexOfSplitter >= 0 && (indexOfSplitter + 1) < virtualMachineFileInfo.vmPathName.Length)
                {
                    String vmfileName = virtualMachineFileInfo.vmPathName.Substring(indexOfSplitter + 1);
                    objectsToExport.Add(VIPropType.VIPROP_FILEINFO_VMFILENAME, vmfileName);
                }
            }
            catch (Exception ex)
            {
                BaseLog.WriteError(ex);
                if (ex is Microsoft.Data.SqlClient.SqlException ||
                    ex is System.Threading.ThreadAbortException ||
                    ex is OperationCanceledException)
                {
                    throw;
                }
                return;
            }
        }

        private void ExportPowerOps(VirtualMachineDefaultPowerOpInfo defaultPowerOps, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (defaultPowerOps != null)
            {
                objectsToExport.Add(VIPropType.VIPROP_POWEROPINFO_DEFAULTPOWEROFFTYPE, defaultPowerOps.defaultPowerOffType);
                objectsToExport.Add(VIPropType.VIPROP_POWEROPINFO_DEFAULTRESETTYPE, defaultPowerOps.defaultResetType);
                objectsToExport.Add(VIPropType.VIPROP_POWEROPINFO_DEFAULTSUSPENDTYPE, defaultPowerOps.defaultSuspendType);
                objectsToExport.Add(VIPropType.VIPROP_POWEROPINFO_STANDBYACTION, defaultPowerOps.standbyAction);
                objectsToExport.Add(VIPropType.VIPROP_POWEROPINFO_SUSPENDTYPE, defaultPowerOps.suspendType);
                objectsToExport.Add(VIPropType.VIPROP_POWEROPINFO_POWEROFFTYPE, defaultPowerOps.powerOffType);
                objectsToExport.Add(VIPropType.VIPROP_POWEROPINFO_RESETTYPE, defaultPowerOps.resetType);
            }
        }

        private void ExportBootOptions(VirtualMachineBootOptions virtualMachineBootOptions, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (virtualMachineBootOptions != null)
            {
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_BOOTDELAY, virtualMachineBootOptions.bootDelay);
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_ENTERBIOSSETUP, virtualMachineBootOptions.enterBIOSSetup);
            }
        }

        private void ExportHardwareBase(VirtualHardware virtualHardware, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (virtualHardware != null)
            {
                objectsToExport.Add(VIPropType.VIPROP_NUMCPU, virtualHardware.numCPU);
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_MEMORYMB, virtualHardware.memoryMB);
            }
        }

        /// <summary>
        /// Every pair is appended without a separator between pairs, e.g. "name: ds1, url: u1name:
        /// ds2, url: u2".
        /// </summary>
        private void ExportDatastoreUrlPair(VirtualMachineConfigInfoDatastoreUrlPair[] urlPair, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (urlPair != null)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (VirtualMachineConfigInfoDatastoreUrlPair pairItem in urlPair)
                {
                    sb.Append("name: " + pairItem.name + ", url: " + pairItem.url);
                }
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_DATASTOREURL, sb.ToString());
            }
        }

        private void ExportConsolePreferences(VirtualMachineConsolePreferences consolePrefs, Dictionary<VIPropType, Object> objectsToExport)
        {
            if (consolePrefs != null)
            {
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_CLOSEONPOWEROFFORSUSPEND, consolePrefs.closeOnPowerOffOrSuspend);
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_ENTERFULLSCREENONPOWERON, consolePrefs.enterFullScreenOnPowerOn);
                objectsToExport.Add(VIPropType.VIPROP_CONFIGURATION_POWERONWHENOPENED, consolePrefs.powerOnWhenOpened);
            }
        }

        /// <summary>
        /// Exports virtual disks, floppies, CD-ROMs, USB devices and SCSI controllers as indexed VM
        /// properties, adding a disk object linked to the VM and its storage for each disk. Image
        /// backings are recorded for later linking. If any flat disk has a parent backing, an
        /// active-snapshot object sized from those files is created. It returns the file names of
        /// the flat and raw-mapping backings.
        /// </summary>
        private IEnumerable<String> ExportVirtualMachineConfigInfoStorageDevices(
            ManagedObjectReference vmMoRef,
            IEnumerable<VirtualDevice> virtualDevices)
        {
            List<VirtualDeviceFileBackingInfo> fileBackings = new List<VirtualDeviceFileBackingInfo>();
            // Disk, floppy, CD-ROM and USB counters start at 0 and are increased before use, so
            // their rows are indexed from 1. The controller counter is increased after use, so
            // controllers are indexed from 0.
            Int32 diskCount = 0;
            Int32 floppyCount = 0;
            Int32 cDromCount = 0;
            Int32 USBCount = 0;
            Int32 controllerCount = 0;
            String vmKey = _context.ObjectKeyGenerator.GenerateVirtualMachineKey(vmMoRef);
            List<VirtualDeviceFileBackingInfo> deltaFiles = new List<VirtualDeviceFileBackingInfo>();
            foreach (VirtualDevice virtualDevice in virtualDevices)
            {
                try
                {
                    if (virtualDevice == null)
                        continue;
                    if (virtualDevice is VirtualDisk)
                    {
                        VirtualDisk disk = virtualDevice as VirtualDisk;
                        // The counter includes disks of every backing kind and also feeds the disk
                        // key, so the same device order yields the same keys.
                        diskCount++;
                        String diskKey = _context.ObjectKeyGenerator.GenerateVirtualDiskKey(disk, vmMoRef, diskCount);
                        _context.mDSProxy.AddObject(diskKey, VIObjectType.VirtualDisk, disk.deviceInfo.label);
                        _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_NAME, disk.deviceInfo.label, true);
                        _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_TYPE, _context.GetObjectType(disk), true);
                        // Capacity is stored in bytes: 20971520 KB becomes 21474836480.
                        _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_CAPACITY, (disk.capacityInKB * 1024).ToString(), true);
                        String deviceKey = disk.key.ToString();
                        _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_VDISKNAME, diskCount, disk.deviceInfo.label, false);
                        _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_CAPACITYORIGINAL, diskCount, (disk.capacityInKB * 1024).ToString(), false);
                        _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_CAPACITYINBYTES, diskCount, (disk.capacityInKB * 1024).ToString(), false);
                        _context.mDSProxy.AddLinkProperty(vmKey, diskKey, VIObjectType.VirtualMachine, VIObjectType.VirtualDisk);
                        if (disk.backing is VirtualDiskFlatVer2BackingInfo)
                        {
                            VirtualDiskFlatVer2BackingInfo backingInfo = (disk.backing as VirtualDiskFlatVer2BackingInfo);
                            if (backingInfo != null)
                            {
                                // A parent backing means the disk currently writes into a child
                                // file of a snapshot chain. These backings size the
                                // active-snapshot object after the loop.
                                if (backingInfo.parent != null)
                                {
                                    deltaFiles.Add(backingInfo);
                                }
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DISKMODE, diskCount, backingInfo.diskMode, false);
                                _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_MODE, backingInfo.diskMode, true);
                                _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_COMPATIBILITY_MODE, "flat");
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_SPLIT, diskCount, StringHelper.GetYesNoNotSetStringByBool(backingInfo.splitSpecified, backingInfo.split), false);
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_THINPROVISIONED, diskCount, StringHelper.GetYesNoNotSetStringByBool(backingInfo.thinProvisionedSpecified, backingInfo.thinProvisioned), false);
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DISK_EAGERLYSCRUB, diskCount, StringHelper.GetYesNoNotSetStringByBool(backingInfo.eagerlyScrubSpecified, backingInfo.eagerlyScrub), false);
                                // Writes the provisioning text for this disk under the same device
                                // sub-key and index.
                                CalculateProvisioningFormat(diskCount, vmKey, backingInfo, deviceKey);
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_WRITETHROUGH, diskCount, StringHelper.GetYesNoNotSetStringByBool(backingInfo.writeThroughSpecified, backingInfo.writeThrough), false);

                                // The disk is linked to its storage only when GetStorageInfo
                                // returns a value.
                                StorageInfo storeInfo = GetStorageInfo(backingInfo.datastore);
                                if (storeInfo != null)
                                {
                                    String datastoreKey = _context.ObjectKeyGenerator.GenerateDatastoreKey(backingInfo.datastore);
                                    _context.mDSProxy.AddLinkProperty(datastoreKey, diskKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(storeInfo.StorType), VIObjectType.VirtualDisk);
                                }
                                _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_LOCATION, backingInfo.fileName, false);
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DISK_FILENAME, diskCount, backingInfo.fileName, false);
                                fileBackings.Add(backingInfo);
                            }
                        }
                        else if (disk.backing is VirtualDiskRawDiskMappingVer1BackingInfo)
                        {
                            VirtualDiskRawDiskMappingVer1BackingInfo backingInfo = (disk.backing as VirtualDiskRawDiskMappingVer1BackingInfo);
                            if (backingInfo != null)
                            {
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DISKDEVICENAME, diskCount, backingInfo.deviceName, false);
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DISKFILENAME, diskCount, backingInfo.fileName, false);
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DISKCOMPATIBILITYMODE, diskCount, backingInfo.compatibilityMode, false);
                                // A compatibility mode containing "virtual" in any case also
                                // records the disk mode; any other mode is stored as "physical".
                                if (backingInfo.compatibilityMode.ToLower().Contains("virtual"))
                                {
                                    _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DISKMODE, diskCount, backingInfo.diskMode, false);
                                    _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_MODE, backingInfo.diskMode, true);
                                    _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_COMPATIBILITY_MODE, "virtual");
                                }
                                else
                                {
                                    _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_COMPATIBILITY_MODE, "physical");
                                }
                                StorageInfo storeInfo = GetStorageInfo(backingInfo.datastore);
                                if (storeInfo != null)
                                {
                                    _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateDatastoreKey(backingInfo.datastore), diskKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(storeInfo.StorType), VIObjectType.VirtualDisk);
                                }
                                _context.mDSProxy.AddProperty(diskKey, VIPropType.VIPROP_LOCATION, backingInfo.fileName, false);
                                fileBackings.Add(backingInfo);
                            }
                        }
                        // The related file names of the latest backing in fileBackings are
                        // resolved against collected search results and linked to the VM.
                        if (fileBackings.Count > 0)
                        {
                            foreach (String relatedVmdk in GetRelatedVmdkFiles(fileBackings[fileBackings.Count - 1].fileName))
                            {
                                String fileKey = getVmFileKey(relatedVmdk);
                                if (!string.IsNullOrEmpty(fileKey))
                                {
                                    _context.mDSProxy.AddLinkProperty(vmKey, fileKey, VIObjectType.VirtualMachine, VIObjectType.VMFile);
                                }
                            }
                        }
                    }
                    else if (virtualDevice is VirtualFloppy)
                    {
                        floppyCount++;
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_FLOPPYDEVICELABEL, floppyCount, virtualDevice.deviceInfo.label, false);
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_FLOPPYDEVICESUMMARY, floppyCount, virtualDevice.deviceInfo.summary, false);
                        // Only image-file backings with a datastore and a file name are recorded;
                        // other floppy backings just get their label and summary.
                        VirtualFloppyImageBackingInfo floppyBackingInfo = virtualDevice.backing as VirtualFloppyImageBackingInfo;
                        if (floppyBackingInfo != null &&
                            floppyBackingInfo.datastore != null &&
                            !string.IsNullOrEmpty(floppyBackingInfo.datastore.Value) &&
                            !string.IsNullOrEmpty(floppyBackingInfo.fileName))
                        {
                            AddImageAsLinkedFile(vmKey, floppyBackingInfo, vmLinkedFloppyImages);
                        }
                    }
                    else if (virtualDevice is VirtualCdrom)
                    {
                        cDromCount++;
                        // Only ISO backings with a datastore and a file name are recorded; the
                        // drive's label, summary and connection state are written in every case.
                        if (virtualDevice.backing is VirtualCdromIsoBackingInfo)
                        {
                            VirtualCdromIsoBackingInfo cdromIsoBackingInfo = (VirtualCdromIsoBackingInfo)virtualDevice.backing;
                            if (cdromIsoBackingInfo.datastore != null &&
                                !string.IsNullOrEmpty(cdromIsoBackingInfo.datastore.Value) &&
                                !string.IsNullOrEmpty(cdromIsoBackingInfo.fileName))
                            {
                                AddImageAsLinkedFile(vmKey, cdromIsoBackingInfo, vmLinkedIsoImages);
                            }
                        }
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_CDROMDEVICELABEL, cDromCount, virtualDevice.deviceInfo.label, false);
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_CDROMDEVICESUMMARY, cDromCount, virtualDevice.deviceInfo.summary, false);
                        // The connection state is a single VM property rather than an indexed row,
                        // so each CD-ROM writes to the same property.
                        _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_DEVICE_CONNECTED, ((VirtualCdrom)virtualDevice).connectable.connected.ToString(), false);
                    }
                    else if (virtualDevice is VirtualUSB)
                    {
                        USBCount++;
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_USBDEVICELABEL, USBCount, virtualDevice.deviceInfo.label, false);
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_USBDEVICESUMMARY, USBCount, virtualDevice.deviceInfo.summary, false);
                    }
                    else if (virtualDevice is VirtualSCSIController)
                    {
                        // Controllers are sub-keyed by device key and indexed from 0, with the
                        // shared-bus setting as text.
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_CONTROLLERLABEL, controllerCount, virtualDevice.deviceInfo.label, false);
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_CONTROLLERSUMMARY, controllerCount, virtualDevice.deviceInfo.summary, false);
                        _context.mDSProxy.AddPropertyEx(vmKey, virtualDevice.key.ToString(), VIPropType.VIPROP_CONTROLLERSHAREDBUS, controllerCount, ((VirtualSCSIController)virtualDevice).sharedBus.ToString(), false);
                        controllerCount++;
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteError($@"VMExporter.ExportVirtualMachineConfigInfoStorageDevices: export virtual device error for vm {vmKey}");
                    BaseLog.WriteError(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is System.Threading.ThreadAbortException ||
                        ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
            // The synthetic snapshot stands for the running state of disks that have a parent. Its
            // key must match the one ExportSnapshotTree builds from the same parts.
            if (deltaFiles.Count > 0)
            {
                String deltaKey = _context.ObjectKeyGenerator.GenerateDefaultKey(new[] { vmKey, ActiveSnapshotSubKey });
                _context.mDSProxy.AddObject(deltaKey, VIObjectType.Snapshot, ActiveSnapshotName);
                _context.mDSProxy.AddProperty(deltaKey, VIPropType.VIPROP_NAME, ActiveSnapshotName);
                _context.mDSProxy.AddProperty(deltaKey, VIPropType.VIPROP_DESCRIPTION, ActiveSnapshotDescription);
                _context.mDSProxy.AddProperty(deltaKey, VIPropType.VIPROP_SNAPSHOT_ISCURRENT, "Yes");
                _context.mDSProxy.AddLinkProperty(vmKey, deltaKey, VIObjectType.VirtualMachine, VIObjectType.Snapshot);
                List<String> alreadyCalculatedFiles = new List<string>();
                // A fresh counted-files list is used here, separate from the one used by the
                // snapshot tree walk, so files counted here may be counted there too.
                long deltaFilesSize = getSnapshotSizeAndLinkFiles(deltaKey, deltaFiles.Select(x => x.fileName),
                    ref alreadyCalculatedFiles);
                if (deltaFilesSize >= 0)
                {
                    _context.mDSProxy.AddProperty(deltaKey, VIPropType.VIPROP_SIZE, deltaFilesSize.ToString());
                }

            }
            // The returned names come from flat and raw-mapping disks only, in device order.
            return fileBackings.Select(x => x.fileName);
        }

        /// <summary>
        /// Thin wins over eager zeroing, and unset flags count as false. For example, thin unset
        /// with eagerlyScrub true gives "Eager zeroed thick", and both unset give "Lazy zeroed
        /// thick".
        /// </summary>
        void CalculateProvisioningFormat(Int32 index, String vmKey, VirtualDiskFlatVer2BackingInfo backing_inf, String propKey)
        {
            if (backing_inf.thinProvisionedSpecified && backing_inf.thinProvisioned)
            {
                _context.mDSProxy.AddPropertyEx(vmKey, propKey, VIPropType.VIPROP_PROVISIONING, index, "Thin", false);
            }
            else if (backing_inf.eagerlyScrubSpecified && backing_inf.eagerlyScrub)
            {
                _context.mDSProxy.AddPropertyEx(vmKey, propKey, VIPropType.VIPROP_PROVISIONING, index, "Eager zeroed thick", false);
            }
            else
            {
                _context.mDSProxy.AddPropertyEx(vmKey, propKey, VIPropType.VIPROP_PROVISIONING, index, "Lazy zeroed thick", false);
            }
        }

        /// <summary>
        /// Records the file key an image backing would have as a search result, built from a
        /// FileInfo that carries only the file name, plus the backing's datastore and directory.
        /// Each VM's list holds every key once.
        /// </summary>
        void AddImageAsLinkedFile(String vmKey, VirtualDeviceFileBackingInfo fbi, Dictionary<string, List<string>> vmLinkedImages)
        {
            if (fbi != null && fbi.datastore != null)
            {
                FileInfo fInfo = new FileInfo();
                // Keying through generateFileKey with the same name and directory parts is what
                // lets connectLinkedImageFilesToVms find the object that AddFile created from the
                // search result.
                fInfo.path = Utils.GetFileName(fbi.fileName);
                String dir = Utils.GetDirFromPath(fbi.fileName);
                String floppyImageFileKey = generateFileKey(fInfo, fbi.datastore, dir);
                if (vmLinkedImages != null)
                {
                    if (!vmLinkedImages.ContainsKey(vmKey))
                    {
                        vmLinkedImages.Add(vmKey, new List<string>());
                    }
                    if (!vmLinkedImages[vmKey].Contains(floppyImageFileKey))
                    {
                        vmLinkedImages[vmKey].Add(floppyImageFileKey);
                    }
                }
            }
        }

        /// <summary>
        /// Exports devices whose label starts with "Network Adapter" in any case, writing type,
        /// label, summary, MAC and guest-reported IPs as rows indexed from 1. A device with that
        /// label that is not an Ethernet card throws in the cast, and the error is logged.
        /// </summary>
        private void ExportVirtualMachineNetwork(
            String vmKey,
            IEnumerable<VirtualDevice> virtualDevices,
            ManagedObjectReference hostMoRef,
            Dictionary<string, NetIpConfigInfoIpAddress[]> mac_to_ip)
        {
            int netDeviceCount = 0;
            foreach (VirtualDevice virtualDevice in virtualDevices)
            {
                if (!virtualDevice.deviceInfo.label.StartsWith("Network Adapter", StringComparison.OrdinalIgnoreCase))
                    continue;

                try
                {
                    // The counter is increased before the cast, so a device that fails still uses
                    // up an index.
                    netDeviceCount++;
                    String typeName = virtualDevice.GetType().Name;
                    VirtualEthernetCard netDevice = (VirtualEthernetCard)virtualDevice;
                    String deviceKey = virtualDevice.key.ToString();
                    _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DEVICE_TYPE_NAME, netDeviceCount, typeName, false);
                    _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DEVICELABEL, netDeviceCount, virtualDevice.deviceInfo.label, false);
                    _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DEVICESUMMARY, netDeviceCount, virtualDevice.deviceInfo.summary, false);
                    _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DEVICEMACADDRESS, netDeviceCount, netDevice.macAddress, false);
                    try
                    {
                        // The lookup uses the MAC map built from guest info, which ignores case.
                        if (!string.IsNullOrEmpty(netDevice.macAddress) && mac_to_ip.ContainsKey(netDevice.macAddress))
                        {
                            NetIpConfigInfoIpAddress[] ipAddr = mac_to_ip[netDevice.macAddress];
                            String ipStr = "";
                            if (ipAddr != null)
                            {
                                foreach (NetIpConfigInfoIpAddress adrs in ipAddr)
                                {
                                    if (string.IsNullOrEmpty(ipStr))
                                    {
                                        ipStr = adrs.ipAddress;
                                    }
                                    else
                                    {
                                        ipStr = ipStr + ", " + adrs.ipAddress;
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(ipStr))
                            {
                                _context.mDSProxy.AddPropertyEx(vmKey, deviceKey, VIPropType.VIPROP_DEVICEIPADDRESS, netDeviceCount, ipStr, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteLog(string.Format("VMExporter.ExportVirtualMachineNetwork: network export error occurred for vm {0}", vmKey));
                        BaseLog.WriteLog(ex);
                        if (ex is Microsoft.Data.SqlClient.SqlException ||
                            ex is System.Threading.ThreadAbortException ||
                            ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
                catch (Exception ex)
                {
                    BaseLog.WriteLog(string.Format("VMExporter.ExportVirtualMachineNetwork: network export error occurred for vm {0}", vmKey));
                    BaseLog.WriteLog(ex);
                    if (ex is Microsoft.Data.SqlClient.SqlException ||
                        ex is System.Threading.ThreadAbortException ||
                        ex is OperationCanceledException)
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the share level, expandable reservation, shares, reservation and limit for CPU
        /// and memory. A missing allocation writes NOT_SET only for the level and the
        /// expandable-reservation values.
        /// </summary>
        private void ExportVirtualMachineCpuAndMemoryProperties(String vmKey, VirtualMachineConfigInfo vmcfg)
        {
            if (vmcfg.cpuAllocation != null)
            {
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_CPU_LEVEL, vmcfg.cpuAllocation.shares.level.ToString(), false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_CPU_CHANGE_ERC, vmcfg.cpuAllocation.expandableReservation.ToString(), false);
                // Shares, reservation and limit go through GetGreaterSetString, while the level
                // and expandable values use plain ToString.
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_CPU_SHARES, StringHelper.GetGreaterSetString(vmcfg.cpuAllocation.shares.shares), false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_CPU_RESERVATION, StringHelper.GetGreaterSetString(vmcfg.cpuAllocation.reservation), false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_CPU_LIMIT, StringHelper.GetGreaterSetString(vmcfg.cpuAllocation.limit), false);
            }
            else
            {
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_CPU_LEVEL, StringHelper.NOT_SET, false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_CPU_CHANGE_ERC, StringHelper.NOT_SET, false);
            }
            if (vmcfg.memoryAllocation != null)
            {
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_MEM_SHARES, StringHelper.GetGreaterSetString(vmcfg.memoryAllocation.shares.shares), false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_MEM_RESERVATION, StringHelper.GetGreaterSetString(vmcfg.memoryAllocation.reservation), false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_MEM_LIMIT, StringHelper.GetGreaterSetString(vmcfg.memoryAllocation.limit), false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_MEM_CHANGE_ERC, vmcfg.memoryAllocation.expandableReservation.ToString(), false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_MEM_LEVEL, vmcfg.memoryAllocation.shares.level.ToString(), false);
            }
            else
            {
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_MEM_CHANGE_ERC, StringHelper.NOT_SET, false);
                _context.mDSProxy.AddProperty(vmKey, VIPropType.VIPROP_RES_MEM_LEVEL, StringHelper.NOT_SET, false);
            }
        }

        /// <summary>
        /// Links a VM to switch connectors by network name. For each network it reads the name and
        /// the hosts, then looks up "hostValue.netName" in mSwitchConnectors. connected becomes
        /// true as soon as any link is made.
        /// </summary>
        private void TryConnectVMToNetwork(
            ManagedObjectReference parentHost,
            ManagedObjectReference vmMoRef,
            ManagedObjectReference[] vmNetworks,
            out bool connected)
        {
            connected = false;
            if (parentHost != null && vmNetworks != null && vmNetworks.Length > 0 && vmMoRef != null)
            {
                foreach (ManagedObjectReference vmNetwork in vmNetworks)
                {
                    try
                    {
                        DynamicProperty[] diskProperties = _context.GetObjectProperties(vmNetwork, new string[] { "name" });
                        String netName = "";
                        if (diskProperties != null && diskProperties.Length != 0)
                        {
                            netName = diskProperties[0].val.ToString();
                        }
                        else
                        {
                            BaseLog.WriteDebug(String.Format("netName for net not found {0} ({1})", vmNetwork.Value,
                                vmMoRef.Value));
                        }
                        ManagedObjectReference[] hosts =
                            (ManagedObjectReference[])_context.GetObjectPropertyValue(vmNetwork, "host");
                        if (hosts != null && hosts.Length > 0)
                        {
                            // A network seen by several hosts is matched only on the VM's own
                            // host. A single-host network uses that host even if it is not the
                            // VM's host.
                            bool isMultihost = hosts.Length > 1;
                            String vmKey = _context.ObjectKeyGenerator.GenerateVirtualMachineKey(vmMoRef);
                            foreach (ManagedObjectReference host in hosts)
                            {
                                if (isMultihost && string.Compare(parentHost.Value, host.Value, true) != 0)
                                    continue;
                                // Builds the connector lookup key, e.g. host "host-12" and network
                                // "VM Network" give "host-12.VM Network". The name stays empty
                                // when the network reported none.
                                String hostNetName = host.Value + "." + netName;
                                String netKey = "";
                                if (_context.mSwitchConnectors.TryGetValue(hostNetName, out netKey))
                                {
                                    _context.mDSProxy.AddLinkProperty(netKey, vmKey, VIObjectType.Network, VIObjectType.VirtualMachine);
                                    connected = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        BaseLog.WriteError($@"VMExporter.TryConnectVMToNetwork: network connecting error occurred for vm {vmMoRef.Value} to network {vmNetwork.Value}");
                        BaseLog.WriteError(ex);
                        if (ex is Microsoft.Data.SqlClient.SqlException ||
                            ex is System.Threading.ThreadAbortException ||
                            ex is OperationCanceledException)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects a VM to its networks, or to the host's pseudo "Disconnected VMs" network when
        /// it has none or none of them could be matched to a connector. If the property fetch
        /// returns nothing, no link is made at all.
        /// </summary>
        public void ExportVmToNetworkConnectorsToDataTable(ManagedObjectReference vmMoRef, ManagedObjectReference hostMoRef)
        {
            DynamicProperty[] deviceProperties = _context.GetObjectProperties(vmMoRef, new string[] { "network" });
            ManagedObjectReference[] vmNetworks = null;
            if (deviceProperties != null)
            {
                foreach (DynamicProperty device in deviceProperties)
                {
                    if (device.name == "network")
                    {
                        vmNetworks = (ManagedObjectReference[])device.val;
                    }
                }

                bool connected = false;

                // A VM with no networks goes straight to the pseudo network and skips the
                // connector lookup.
                if (vmNetworks == null || vmNetworks.Length == 0)
                {
                    CreatePseudoPortGroupAndConnect(vmMoRef, hostMoRef);
                    connected = true;
                }

                if (!connected)
                {
                    TryConnectVMToNetwork(hostMoRef, vmMoRef, vmNetworks, out connected);
                    if (!connected)
                    {
                        CreatePseudoPortGroupAndConnect(vmMoRef, hostMoRef);
                    }
                }
            }
        }

        /// <summary>
        /// The pseudo network is created once per host, on the first VM of that host that needs
        /// it: VIHostExporter clears mIsNetworkDisconnectedCreated before each host's VMs. Later
        /// VMs on that host are linked to the same object.
        /// </summary>
        private void CreatePseudoPortGroupAndConnect(ManagedObjectReference vmMoRef, ManagedObjectReference hostMoRef)
        {
            if (vmMoRef != null && hostMoRef != null)
            {
                // The pseudo network's key is derived from the host, so all disconnected VMs of a
                // host share one object.
                String disconnectedKey = _context.ObjectKeyGenerator.GenerateNetworkDisconnectedKey(hostMoRef);
                if (!_context.mIsNetworkDisconnectedCreated)
                {
                    _context.mDSProxy.AddObject(disconnectedKey, VIObjectType.Network, "Disconnected VMs");
                    _context.mDSProxy.AddProperty(disconnectedKey, VIPropType.VIPROP_NAME, "Disconnected VMs", false);
                    _context.mDSProxy.AddProperty(disconnectedKey, VIPropType.VIPROP_NETWORK_NOTE, "Pseudo Switch - all disconnected VMs", false);
                    _context.mDSProxy.AddLinkProperty(_context.ObjectKeyGenerator.GenerateHostSystemKey(hostMoRef), disconnectedKey, VIObjectType.HostSystem, VIObjectType.Network);
                    _context.mIsNetworkDisconnectedCreated = true;
                }
                // The link is added on every call, whether or not this call created the object.
                _context.mDSProxy.AddLinkProperty(disconnectedKey, _context.ObjectKeyGenerator.GenerateVirtualMachineKey(vmMoRef), VIObjectType.Network,
                    VIObjectType.VirtualMachine);
            }
        }

        /// <summary>
        /// Suffixes used to derive sibling disk names by replacing ".vmdk". Changing one changes
        /// which search results are linked and counted for disks and snapshots.
        /// </summary>
        public static class VmdkRelations
        {
            public const String VmdkStr = ".vmdk";
            public const String FlatStr = "-flat.vmdk";
            public const String DeltaStr = "-delta.vmdk";
            public const String SESparseStr = "-sesparse.vmdk";
        }

        /// <summary>
        /// Reads a datastore's summary and info to decide whether a storage link can be written. It
        /// returns null for a null reference, for an empty property fetch, and for a VMFS summary
        /// whose info is not VMFS info.
        /// </summary>
        private StorageInfo GetStorageInfo(ManagedObjectReference storMoRef)
        {
            if (storMoRef == null)
            {
                return null;
            }
            DynamicProperty[] datastoreProperties = _context.GetObjectProperties(storMoRef, new String[] { "summary", "info" });
            if (datastoreProperties == null || datastoreProperties.Length == 0)
            {
                return null;
            }
            DatastoreSummary ds_summary = null;
            DatastoreInfo ds_info = null;
            foreach (DynamicProperty prop in datastoreProperties)
            {
                switch (prop.name)
                {
                    case "summary":
                        ds_summary = (DatastoreSummary)prop.val;
                        break;
                    case "info":
                        ds_info = (DatastoreInfo)prop.val;
                        break;
                }
            }
            StorageInfo storageInfo = new StorageInfo();
            VmfsDatastoreInfo dsinfo_vmfs = null;
            NasDatastoreInfo dsinfo_nfs = null;
            // The type text is compared in upper case, so "vmfs" and "VMFS" take the same branch.
            if (ds_summary.type.ToUpperInvariant() == "VMFS")
            {
                dsinfo_vmfs = ds_info as VmfsDatastoreInfo;
                if (dsinfo_vmfs == null)
                {
                    return null;
                }
                storageInfo.StorKey = dsinfo_vmfs.vmfs.uuid;

            }
            else if (ds_info is NasDatastoreInfo)
            {
                dsinfo_nfs = ds_info as NasDatastoreInfo;
                if (dsinfo_nfs == null)
                {
                    return null;
                }
                storageInfo.StorKey = dsinfo_nfs.nas.remoteHost + ":" + dsinfo_nfs.nas.remotePath;
            }
            else
            {
                storageInfo.StorKey = ds_info.url.Replace("ds:///vmfs/volumes/", string.Empty);
            }
            // Every non-null result carries the same type text, which callers convert to the
            // storage object type.
            storageInfo.StorType = "Storage";
            return storageInfo;
        }
        #endregion
    }
}

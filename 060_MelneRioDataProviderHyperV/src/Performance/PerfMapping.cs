/*
 * Maps Windows performance-counter instances to Hyper-V inventory entities and to the key and
 * display names used for samples. GetMoref picks an entity type and a predicate for each counter
 * category, and findMoref returns the first entity of that type that the predicate accepts;
 * host-wide categories resolve to the first HvHost. A resolved entity is dropped when the
 * service's entity manager lists it as excluded. Virtual storage devices are resolved through the
 * VHD path finder and may map to several VMs, which are returned as a list. GetInstance applies
 * the parsing helpers to turn a raw instance name into a key and display pair.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelneRio.DataLoader.Performance;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.HyperV.Entities;
using MelneRio.DataProvider.HyperV.Inventory;

namespace MelneRio.DataProvider.HyperV.Performance
{
    class PerfMapping
    {
        /// <summary>
        /// Predicate used by findMoref to test an entity of the expected type against the value
        /// taken from the counter instance.
        /// </summary>
        private delegate bool IsPropriateObjectDelegate(IMoRef i_Object, string i_Value);

        Service m_Service;

        public PerfMapping(Service i_Service)
        {
            m_Service = i_Service;
        }

        /// <summary>
        /// Ignores the instance and returns the first entity, so the array must hold at least one
        /// element.
        /// </summary>
        public object GetVmForGuestPerf(PerfCategoryInfo.PerfCategory i_Category, string i_FullInstance, IMoRef[] i_Entities, string i_ServerName)
        {
            ///there are the same instances for all VMs 
            ///THerefore we don't match VMs and use the same
            return i_Entities[0];
        }

        /// <summary>
        /// Gives a share only for the four CSV categories and only on a name match; every other
        /// case returns null.
        /// </summary>
        public object GetHaShareMoref(PerfCategoryInfo.PerfCategory i_Category, string i_FullInstance, IMoRef[] i_Entities, string i_ServerName)
        {
            bool applyShare = false;
            switch (i_Category)
            {
                case PerfCategoryInfo.PerfCategory.CsvFileSystem:
                case PerfCategoryInfo.PerfCategory.CsvCache:
                case PerfCategoryInfo.PerfCategory.HvCsvFilesystemCoordinator:
                case PerfCategoryInfo.PerfCategory.HvCsvBlockCacheCoordinator:
                    applyShare = true;
                    break;
            }
            if (applyShare)
            {
                //there are the same instances for all VMs
                HvShare share = i_Entities[0] as HvShare;
                // share comes from an as cast of the first entity, so that entity must be an
                // HvShare for this check to run; e.g. CsvName 'C:\ClusterStorage\Volume1' matches
                // instance 'Volume1'.
                if (share.CsvName.EndsWith(i_FullInstance))
                {
                    return share;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a MoRef, a List&lt;IMoRef&gt; for virtual storage devices, or null when nothing
        /// matches, the match is excluded or the category is not handled here.
        /// </summary>
        public object GetMoref(PerfCategoryInfo.PerfCategory i_Category, string i_FullInstance, IMoRef[] i_Entities, string i_ServerName)
        {
            MoRef moref = null;
            switch (i_Category)
            {
                // These instances name no VM or disk, so an empty type makes findMoref return the
                // first HvHost.
                case PerfCategoryInfo.PerfCategory.HyperVHypervisor:
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorLogicalProcessor:
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorPartition:
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorRootPartition:
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorRootVirtualProcessor:
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorVirtualProcessor:
                case PerfCategoryInfo.PerfCategory.HyperVLegacyNetworkAdapter:
                case PerfCategoryInfo.PerfCategory.HvHyperVVirtualMachineHealthSummary:
                case PerfCategoryInfo.PerfCategory.ProcessorInformation:
                    //there are the same instances for all hosts
                    moref = findMoref(i_Entities, String.Empty, String.Empty, null);
                    break;
                // The CSV disk whose Name is a suffix of the instance is chosen, e.g. instance
                // 'C:\ClusterStorage\Volume1' matches a disk named 'Volume1'.
                case PerfCategoryInfo.PerfCategory.CsvFileSystem:
                case PerfCategoryInfo.PerfCategory.CsvCache:
                case PerfCategoryInfo.PerfCategory.HvCsvFilesystemCoordinator:
                case PerfCategoryInfo.PerfCategory.HvCsvBlockCacheCoordinator:
                    moref = findMoref(i_Entities, "HvCsvDisk", i_FullInstance, isCsvDiskByName);
                    break;
                // Physical disks match only on exact, case-sensitive equality with RawName.
                case PerfCategoryInfo.PerfCategory.PhysicalDisk:
                    moref = findMoref(i_Entities, "HvPhysicalDisk", i_FullInstance, isPhysicalDiskByName);
                    break;
                case PerfCategoryInfo.PerfCategory.HvHyperVVirtualMachineBusAdd:
                    // The '_Total' instance is attributed to the host; any other instance names a
                    // VM, taken from the text before the first colon.
                    if (i_FullInstance == "_Total")
                    {
                        moref = findMoref(i_Entities, String.Empty, String.Empty, null);
                    }
                    else
                    {
                        moref = findMoref(i_Entities, "HvVirtualMachine", getVmNameSepByColon(i_FullInstance).Key, isVmByName);
                    }
                    break;
                // The VM name is the part before the first colon, compared using the perfmon
                // character substitutions in IsEqualPerfmonInstanceAndObjectName.
                case PerfCategoryInfo.PerfCategory.HvHyperVVirtualMachineHealthDetail:
                case PerfCategoryInfo.PerfCategory.HyperVDynamicMemoryVM:
                case PerfCategoryInfo.PerfCategory.HyperVVirtualNetworkAdapter:
                    moref = findMoref(i_Entities, "HvVirtualMachine", getVmNameSepByColon(i_FullInstance).Key, isVmByName);
                    break;
                // The whole instance is compared with VM names, without any colon split.
                case PerfCategoryInfo.PerfCategory.HyperVVirtualSwitch:
                case PerfCategoryInfo.PerfCategory.HvHyperVVirtualSwitchPort:
                    moref = findMoref(i_Entities, "HvVirtualMachine", i_FullInstance, isVmByName);
                    break;
                // The instance is compared with the VM Guid, ignoring case.
                case PerfCategoryInfo.PerfCategory.HyperVVMVidPartition:
                    moref = findMoref(i_Entities, "HvVirtualMachine", i_FullInstance, isVmByGuid);
                    break;
                case PerfCategoryInfo.PerfCategory.HvHyperVVirtualNetworkAdapterCounters:
                    string vmGuidFromVirtualNetworkAdapterInstance = getVmGuidFromVirtualNetworkAdapterInstance(i_FullInstance);
                    // When no GUID can be cut out, moref stays null and the method returns null.
                    if (!string.IsNullOrEmpty(vmGuidFromVirtualNetworkAdapterInstance))
                    {
                        moref = findMoref(i_Entities, "HvVirtualMachine", vmGuidFromVirtualNetworkAdapterInstance, isVmByGuid);
                    }
                    break;
                case PerfCategoryInfo.PerfCategory.HyperVVirtualStorageDevice:
                    // VHD set (.vhds) instances are not resolved and yield null; any other path
                    // goes to the path finder's cache for this server.
                    List<IMoRef> morefs = isVhdsInstance(i_FullInstance) ? null : m_Service.VhdPathFinder.FindCachedVmIdByVhdPath(i_ServerName, i_FullInstance, i_Entities);
                    if (morefs!=null)
                    {
                        // The index moves on only when an element is kept, because RemoveAt shifts
                        // the rest left; e.g. with [A, B, C] and B excluded, i stays 1 after the
                        // removal and C is checked next.
                        for (int i = 0; i < morefs.Count; )
                        {
                            // Each element is cast to HvVirtualMachine, so the finder's list must
                            // hold only VMs.
                            var vmMoref = (HvVirtualMachine)morefs[i];
                            if (m_Service.GetEntityManager().IsExcluded(vmMoref))
                            {
                                morefs.RemoveAt(i);
                            }
                            else
                            {
                                i++;
                            }
                        }
                        if (morefs.Count <= 0)
                        {
                            return null;
                        }

                        // The list is filtered in place and returned as it is, so this branch
                        // never reaches the single-entity exclusion check below.
                        return morefs;
                    }
                    return null;
            }
            // An excluded entity is reported the same way as no match.
            if (moref != null)
            {
                return m_Service.GetEntityManager().IsExcluded(moref) ? null : moref;
            }
            return null;
        }
        /// <summary>
        /// HvHyperVVirtualStorageDevice instance of a VHD set ends with .vhds, optionally followed by # and a number
        /// </summary>
        /// <param name="i_InstanceName"></param>
        /// <returns></returns>
        private bool isVhdsInstance(string i_InstanceName)
        {
            try
            {
                string ext = ".vhds";
                // The backward search starts at the last character and covers the whole string, so
                // the last '.vhds' is used, matched ignoring case.
                int ind = i_InstanceName.LastIndexOf(ext, i_InstanceName.Length - 1, i_InstanceName.Length, StringComparison.OrdinalIgnoreCase);
                if (ind < 0)
                    return false;
                // Ends exactly with the extension, e.g. 'C:-Storage-set1.vhds' gives true.
                if (ind + ext.Length == i_InstanceName.Length)
                    return true;
                // Otherwise '#' must follow with at least one more character. The text from ind +
                // 6, just after '#', must parse as an int, so 'set1.vhds#2' gives true and
                // 'set1.vhds#a' throws and ends in false.
                if (i_InstanceName[ind + ext.Length] == '#' && ind + ext.Length + 1 != i_InstanceName.Length)
                {
                    int.Parse(i_InstanceName.Substring(ind + 6));
                    return true;
                }
                return false;
            }
            catch { }
            // Any exception, including one from a null name or a failed parse, ends up here as
            // false.
            return false;
        }

        /// <summary>
        /// Guid representation in Hyper-V Virtual Network Adapters names is "{..}--" where {..} means Guid, for example,
        /// Backup_node3_Copy (1)_395f3fc3-cd91-47a2-9b9d-9d3f95239ac7--2244EB22-4631-44F9-9107-28F422B9A667 is instance name
        /// For all items we need only 395f3fc3-cd91-47a2-9b9d-9d3f95239ac7 VM guid
        /// </summary>
        /// <param name="i_Instance"></param>
        /// <returns></returns>
        private string getVmGuidFromVirtualNetworkAdapterInstance(string i_Instance)
        {
            // Only the first '--' is used; the 36 characters before it, the length of a hyphenated
            // GUID string, are taken as the GUID.
            int guidSepPos = i_Instance.IndexOf("--");
            if (guidSepPos > 0)
            {
                int guidPos = guidSepPos - 36;
                // guidPos must be positive, so a GUID that starts the instance (guidPos 0) or a
                // shorter prefix gives null; e.g. '--' at index 50 yields the characters at 14 to
                // 49.
                if (guidPos > 0)
                {
                    return i_Instance.Substring(guidPos, guidSepPos - guidPos);
                }
            }

            return null;
        }

        /// <summary>
        /// VM name represented as "Name" for HyperV
        /// but Performance Monitor has other instance name format
        /// Some sample: 
        /// Windows 7 : instance is Windows_7_5C305E98-9E75-43AE-8FB6-0C7D469FBD44
        /// </summary>
        /// <param name="i_Instance"></param>
        /// <returns>VM name</returns>
        private KeyValuePair<string, string> getVmNameSepBySpace(string i_Instance)
        {
            string name = i_Instance;
            string display = i_Instance;

            // Only the text before the first space is searched for an underscore.
            int pos = i_Instance.IndexOf(' ');
            if (pos > 0)
            {
                string nameStart = i_Instance.Substring(0, pos);

                int underscorePos = nameStart.LastIndexOf('_');
                // The last underscore in that part splits it: 'VM_abc def' gives name 'VM' and
                // display 'abc def', since the display runs to the end of the whole instance. No
                // space or no underscore leaves both values as the full instance.
                if (underscorePos > 0)
                {
                    name = nameStart.Substring(0, underscorePos);
                    display = i_Instance.Substring(underscorePos + 1);
                }
            }
            return new KeyValuePair<string, string>(name, display);
        }

        /// <summary>
        /// virtualStorage device instance is the VHD full path with backslashes replaced by dashes.
        /// For a known VHD the file name without extension and the file name are returned.
        /// In other cases like for network when VSS snapshot takes place:
        /// \\?\Volume{4972ba2a-0000-0000-0000-100000000000}\snap-of-{663feb96-7f3f-4bb1-8240-6c03b0141d9c}\pass\
        /// the formatted UNC path is returned
        /// </summary>
        /// <param name="i_FullInstance"></param>
        /// <returns>VHD name or converted UNC path</returns>
        private KeyValuePair<string, string> getVirtualStorageDeviceName(string i_FullInstance, IMoRef i_Moref)
        {
            HvVirtualMachine vm = i_Moref as HvVirtualMachine;
            if (vm != null && vm.VHDs != null)
            {
                foreach (var vhd in vm.VHDs)
                {
                    // Each VHD path is compared with its backslashes turned into dashes, ignoring
                    // case; e.g. 'C:\VMs\disk1.vhdx' becomes 'c:-vms-disk1.vhdx' and yields
                    // ('disk1', 'disk1.vhdx').
                    if (vhd.Path.Replace('\\', '-').ToLower() == i_FullInstance.ToLower())
                    {
                        string instance = Path.GetFileNameWithoutExtension(vhd.Path);
                        string display = Path.GetFileName(vhd.Path);
                        return new KeyValuePair<string, string>(instance, display);
                    }
                }
            }
            // Could be VssSnapshot:
            string maybeVssSnapshotPath = VhdPathFinder.FormatUncPath(i_FullInstance);
            // With no matching VHD, or no VM, the instance is rewritten by
            // VhdPathFinder.FormatUncPath and used as both key and display.
            return new KeyValuePair<string, string>(maybeVssSnapshotPath, maybeVssSnapshotPath);
        }

        /// <summary>
        /// VM name represented as "Name" for HyperV
        /// but Performance Monitor has other instance name format
        /// VM name(snapshot name) is separated from  VM guid by colon:
        /// </summary>
        /// <param name="i_Instance"></param>
        /// <returns>VM name</returns>
        private KeyValuePair<string, string> getVmNameSepByColon(string i_Instance)
        {
            string name = i_Instance;
            string display = i_Instance;
            // A colon at index 0 is not treated as a separator, so the whole instance is returned
            // twice; e.g. 'VM1:Snap A' gives name 'VM1' and display 'Snap A'.
            int posColon = i_Instance.IndexOf(':');
            if (posColon > 0)
            {
                name = i_Instance.Substring(0, posColon);//For snapshot take VM name separated from snapshot name  
                display = i_Instance.Substring(posColon + 1);
            }
            return new KeyValuePair<string, string>(name, display);
        }
       
        /// <summary>
        /// Compares a perfmon instance with an object name of the same length, position by
        /// position, allowing the single-character substitutions listed in the switch below.
        /// </summary>
        public static bool IsEqualPerfmonInstanceAndObjectName(string i_PerfmonName, string i_ObjectName, bool i_IgnoreCase = false)
        {
            // Two null or empty names are equal; an empty name and a non-empty one are not.
            if (string.IsNullOrEmpty(i_PerfmonName) || string.IsNullOrEmpty(i_ObjectName))
            {
                return string.IsNullOrEmpty(i_PerfmonName) && string.IsNullOrEmpty(i_ObjectName);
            }

            // Each substitution replaces one character with one, so names of different lengths can
            // never match.
            if (i_PerfmonName.Length != i_ObjectName.Length)
            {
                return false;
            }

            for (int i = 0; i < i_PerfmonName.Length; i++)
            {
                // Case is ignored only when asked; isVmByName uses the default, so VM name
                // matching is case-sensitive.
                bool isEqual = i_IgnoreCase ? char.ToLowerInvariant(i_PerfmonName[i]) == char.ToLowerInvariant(i_ObjectName[i]) : i_PerfmonName[i] == i_ObjectName[i];

                if (!isEqual)
                {
                    //check replacements:
                    switch (i_PerfmonName[i])
                    {
                        // The mapping runs one way only: a '[' in the perfmon name may stand for
                        // '(' in the object name, but not the reverse. E.g. 'VM_1 [a]' equals
                        // 'VM#1 (a)'.
                        case '[':
                            isEqual = i_ObjectName[i] == '(';
                            break;
                        case ']':
                            isEqual = i_ObjectName[i] == ')';
                            break;
                        case '_':
                            isEqual = i_ObjectName[i] == '#' || i_ObjectName[i] == '\\' || i_ObjectName[i] == '/' || i_ObjectName[i] == '*';
                            break;
                        case '-':
                            isEqual = i_ObjectName[i] == '\\' || i_ObjectName[i] == '/';
                            break;
                    }

                    if (!isEqual)
                    {
                        return false;
                    }
                }

            }

            return true;
        }

        private bool isPhysicalDiskByName(IMoRef i_Disk, string i_Name)
        {
            return ((HvPhysicalDisk)i_Disk).RawName == i_Name;
        }

        private bool isCsvDiskByName(IMoRef i_Disk, string i_Name)
        {
            return i_Name.EndsWith(((HvCsvDisk)i_Disk).Name);
        }
        
        private bool isVmByGuid(IMoRef i_Vm, string i_Value)
        {
            return String.Compare(((HvVirtualMachine)i_Vm).Guid, i_Value, true) == 0;
        }

        private bool isVmByName(IMoRef i_Vm, string i_Value)
        {
            return IsEqualPerfmonInstanceAndObjectName(i_Value, ((HvVirtualMachine)i_Vm).Name);
        }

        /// <summary>
        /// True when any of the VM's VHD paths, with backslashes turned into dashes, equals the
        /// value ignoring case; this is the same conversion that getVirtualStorageDeviceName uses.
        /// </summary>
        private bool isVmByDiskPath(IMoRef i_Vm, string i_Value)
        {
            foreach (HvVmVhd vhd in ((HvVirtualMachine)i_Vm).VHDs)
            {
                if (vhd.Path.Replace('\\', '-').ToLower() == i_Value.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Scans in array order and returns the first hit. The foreach casts each element to MoRef,
        /// and an empty i_Type ignores the predicate and takes the first HvHost.
        /// </summary>
        private MoRef findMoref(IMoRef[] i_Entities, string i_Type, string i_Value, IsPropriateObjectDelegate i_IsMatch)
        {
            foreach (MoRef entity in i_Entities)
            {
                if (string.IsNullOrEmpty(i_Type) && entity.Type == "HvHost")
                {
                    return entity;
                }
                // A null predicate means no typed match is possible.
                if (entity.Type == i_Type && i_IsMatch != null && i_IsMatch(entity, i_Value))
                {
                    return entity;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the key and display pair for a sample. VM categories use the text after the
        /// colon for both. Network adapter counters use the space and underscore split. Any other
        /// category gives two empty strings.
        /// </summary>
        public KeyValuePair<string, string> GetInstance(PerfCategoryInfo.PerfCategory i_PerfCategory, string i_FullInstance, IMoRef i_Moref)
        {
            switch (i_PerfCategory)
            {
                case PerfCategoryInfo.PerfCategory.HyperVVirtualStorageDevice:
                    return getVirtualStorageDeviceName(i_FullInstance, i_Moref);
                case PerfCategoryInfo.PerfCategory.HvHyperVVirtualMachineBusAdd:
                case PerfCategoryInfo.PerfCategory.HvHyperVVirtualMachineHealthDetail:
                case PerfCategoryInfo.PerfCategory.HyperVDynamicMemoryVM:
                case PerfCategoryInfo.PerfCategory.HyperVVirtualNetworkAdapter:
                    string vmName = getVmNameSepByColon(i_FullInstance).Value;
                    return new KeyValuePair<string,string>(vmName, vmName);
                case PerfCategoryInfo.PerfCategory.HvHyperVVirtualNetworkAdapterCounters:
                    vmName = getVmNameSepBySpace(i_FullInstance).Value;
                    return new KeyValuePair<string, string>(vmName, vmName);
            }
            return new KeyValuePair<string, string>(string.Empty, string.Empty);
        }
    }
}

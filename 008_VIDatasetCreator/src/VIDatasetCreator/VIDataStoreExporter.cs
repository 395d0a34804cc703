/*
 * Reads datastore properties through the shared context and records each datastore in `mDSProxy`
 * as an object with properties and links. `ExportDatastoresFromDatacenter` walks every
 * datacenter's datastores and calls `ExportDatastoreToDataTable` for each. That call writes
 * `DatastoreInfo` and `DatastoreSummary` child objects (with VMFS or NAS volume and partition
 * children), then the storage object itself and its links to parent folder, VMs and LUNs. It also
 * records LUN names in `m_LunsByStors` and `mStoreToLUNRelations`. `ConnectLUNsAndStores` and
 * `AddLunPolicyProperties` read those collections together with `mLuns` and `m_LunPolicies`, so
 * they only add output after datastores were exported and only for LUN names present in `mLuns`.
 * Most failures are logged and swallowed, but `SqlException`, `ThreadAbortException` and
 * `OperationCanceledException` are rethrown.
 */
using System;
using System.Collections.Generic;
using Evteto.Calderex.Vim;
using Cyleno.Visoap;
using MelneRio.Common;
using DataSets;
using Utilities;
using DBReporter;
using Microsoft.Data.SqlClient;
using System.Threading;
using CommonDataExporter;
using Cyleno.Helpers;


namespace VIDatasetCreator
{
    /// <summary>
    /// Holds no data of its own: every object, property and link goes into collections owned by the
    /// context, so several exporters sharing one context see each other's results.
    /// </summary>
    public class VIDataStoreExporter
    {
        private VIContext _context;
        /// <summary>
        /// Used to register each new storage key for VM links and to export the VMs found on a
        /// datastore.
        /// </summary>
        private VMExporter _vmExporter;
        /// <summary>
        /// Read through to the context on every access, so it reflects whatever `Info` the context
        /// holds at that moment.
        /// </summary>
        private VIInfo _info
        {
            get
            {
                return _context.Info;
            }
        }

        public VIDataStoreExporter(VIContext context, VMExporter vmExporter)
        {
            _context = context;
            _vmExporter = vmExporter;
        }

        #region private


        /// <summary>
        /// Returns the disk name of each VMFS extent in extent order, keeping duplicates, or null
        /// when there is no info or no extent array. For example, two extents on disks A and B
        /// yield { A, B }.
        /// </summary>
        private static string[] GetLunNamesFromDatastore(VmfsDatastoreInfo vmfs_info)
        {
            if (vmfs_info == null)
            {
                return null;
            }

            HostScsiDiskPartition[] parts = vmfs_info.vmfs.extent;
            if (parts == null)
            {
                return null;
            }

            List<string> list = new List<string>();
            foreach (HostScsiDiskPartition part_ in parts)
            {
                list.Add(part_.diskName);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Writes one NAS volume as a child object of the `DatastoreInfo` object at `parentKey`,
        /// with capacity, name, remote host, remote path and type. The key comes from the volume,
        /// the info and the datastore reference together, so the same volume seen under different
        /// datastores gets distinct keys.
        /// </summary>
        private void ExportHostNasVolume(
            string parentKey, HostNasVolume hostNasVolume, DatastoreInfo info, ManagedObjectReference datastore)
        {
            // Unlike the VMFS and info exporters, a missing input here is logged as an error
            // rather than a warning; nothing is written in either case.
            if (hostNasVolume == null || info == null || datastore == null)
            {
                Utilities.BaseLog.WriteError("VIDataStoreExporter.ExportHostNasVolume: hostNasVolume is null or info is null or datastore is null");
                return;
            }

            try
            {
                string key = _context.ObjectKeyGenerator.GenerateHostNasVolumeKey(hostNasVolume, info, datastore);
                _context.mDSProxy.AddObject(key, VIObjectType.HostNasVolume, "HostNasVolume");
                _context.mDSProxy.AddLinkProperty(parentKey, key, VIObjectType.DatastoreInfo, VIObjectType.HostNasVolume);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTSTORAGENOMINALCAPACITY, hostNasVolume.capacity.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTNAME, hostNasVolume.name, false);
                _context.mDSProxy.AddProperty(key, VIPropType.HOST_NAME, hostNasVolume.remoteHost, false);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECT_PATH, hostNasVolume.remotePath, false);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTTYPE, hostNasVolume.type, false);
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(e);
                // Database, thread-abort and cancellation failures must stop the whole export, so
                // only they are rethrown; anything else is logged and the remaining datastore
                // export continues.
                if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
            }
        }


        /// <summary>
        /// Writes a VMFS volume under the `DatastoreInfo` object and then one
        /// `HostScsiDiskPartition` child per extent, linked to the volume key.
        /// </summary>
        private void ExportHostVmfsVolume(
            string parentKey, HostVmfsVolume hostVmfsVolume, DatastoreInfo info, ManagedObjectReference datastore)
        {
            if (hostVmfsVolume == null || info == null || datastore == null)
            {
                Utilities.BaseLog.WriteWarn("VIDataStoreExporter.ExportHostVmfsVolume: hostVmfsVolume is null or info is null or datastore is null");
                return;
            }

            try
            {
                string key = _context.ObjectKeyGenerator.GenerateHostVmfsVolumeKey(hostVmfsVolume, info, datastore);
                _context.mDSProxy.AddObject(key, VIObjectType.HostVmfsVolume, "HostVmfsVolume");
                _context.mDSProxy.AddLinkProperty(parentKey, key, VIObjectType.DatastoreInfo, VIObjectType.HostVmfsVolume);
                // Converts megabytes to bytes before storing, e.g. a block size of 1 gives 1048576
                // and 8 gives 8388608.
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTSTORAGEBLOCKSIZE, ((long)(hostVmfsVolume.blockSizeMb * 1024 * 1024)).ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTSTORAGENOMINALCAPACITY, hostVmfsVolume.capacity.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.HOST_VMFS_VOLUME_MAJOR_VERSION, hostVmfsVolume.majorVersion.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.HOST_VMFS_VOLUME_MAX_BLOCKS, hostVmfsVolume.maxBlocks.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTNAME, hostVmfsVolume.name, false);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTTYPE, hostVmfsVolume.type, false);
                _context.mDSProxy.AddProperty(key, VIPropType.HOST_VMFS_VOLUME_UUID, hostVmfsVolume.uuid, false);
                _context.mDSProxy.AddProperty(key, VIPropType.HOST_VMFS_VOLUME_VERSION, hostVmfsVolume.version, false);
                _context.mDSProxy.AddProperty(key, VIPropType.HOST_VMFS_VOLUME_VMFS_UPGRADABLE, hostVmfsVolume.vmfsUpgradable.ToString(), false);

                // A null or empty extent array leaves the volume without partition children but
                // keeps all volume properties written above.
                if (hostVmfsVolume.extent != null && hostVmfsVolume.extent.Length > 0)
                {
                    foreach (HostScsiDiskPartition scsiDiskPartition in hostVmfsVolume.extent)
                    {
                        if (scsiDiskPartition == null)
                        {
                            Utilities.BaseLog.WriteWarn("VIDataStoreExporter.ExportHostVmfsVolume: scsiDiskPartition is null");
                            continue;
                        }

                        // The inner try keeps one failing partition from skipping the rest. A
                        // rethrown exception reaches the outer catch, which logs it a second time
                        // and rethrows it again.
                        try
                        {
                            string scsiDiskPartitionKey = _context.ObjectKeyGenerator.GenerateHostScsiDiskPartitionKey(scsiDiskPartition, info, datastore);
                            _context.mDSProxy.AddObject(scsiDiskPartitionKey, VIObjectType.HostScsiDiskPartition, "HostScsiDiskPartition");
                            _context.mDSProxy.AddLinkProperty(key, scsiDiskPartitionKey, VIObjectType.HostVmfsVolume, VIObjectType.HostScsiDiskPartition);
                            _context.mDSProxy.AddProperty(scsiDiskPartitionKey, VIPropType.LUN_NAME, scsiDiskPartition.diskName, false);
                            _context.mDSProxy.AddProperty(scsiDiskPartitionKey, VIPropType.HOST_SCSI_DISK_PARTITION_PARTITION, scsiDiskPartition.partition.ToString(), false);
                        }
                        catch (Exception e)
                        {
                            Utilities.BaseLog.WriteError(e);
                            if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Writes the `DatastoreInfo` child of the storage object (free space, max file size, name,
        /// URL) and then descends into the volume that matches the concrete info type.
        /// </summary>
        private void ExportDatastoreInfoToDataTable(
            string parentKey, VIObjectType parentType, DatastoreInfo datastoreInfo, ManagedObjectReference datastore)
        {
            if (datastoreInfo == null || datastore == null)
            {
                Utilities.BaseLog.WriteWarn("VIDataStoreExporter.ExportDatastoreInfoToDataTable: datastoreInfo is null or datastore is null");
                return;
            }

            try
            {
                string key = _context.ObjectKeyGenerator.GenerateDatastoreInfoKey(datastoreInfo, datastore);
                _context.mDSProxy.AddObject(key, VIObjectType.DatastoreInfo, "DatastoreInfo");
                _context.mDSProxy.AddLinkProperty(parentKey, key, parentType, VIObjectType.DatastoreInfo);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTSTORAGEFREESPACE, datastoreInfo.freeSpace.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_INFO_MAX_FILE_SIZE, datastoreInfo.maxFileSize.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.OBJECTNAME, datastoreInfo.name, false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_INFO_URL, datastoreInfo.url, false);

                // The test uses exact runtime types, so a subclass of either info type matches
                // neither branch and gets only the four common properties above.
                if (datastoreInfo.GetType() == typeof(Evteto.Calderex.Vim.VmfsDatastoreInfo))
                {
                    ExportHostVmfsVolume(key, ((Evteto.Calderex.Vim.VmfsDatastoreInfo)datastoreInfo).vmfs, datastoreInfo, datastore);
                }
                else if (datastoreInfo.GetType() == typeof(Evteto.Calderex.Vim.NasDatastoreInfo))
                {
                    ExportHostNasVolume(key, ((Evteto.Calderex.Vim.NasDatastoreInfo)datastoreInfo).nas, datastoreInfo, datastore);
                }
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Writes the `DatastoreSummary` child of the storage object. The booleans and numbers are
        /// stored through `ToString`, so booleans appear as "True" or "False".
        /// </summary>
        private void ExportDatastoreSummaryToDataTable(
            string parentKey, VIObjectType parentType, DatastoreSummary datastoreSummary, ManagedObjectReference datastore)
        {
            if (datastoreSummary == null || datastore == null)
            {
                Utilities.BaseLog.WriteWarn("VIDataStoreExporter.ExportDatastoreSummaryToDataTable: datastoreSummary is null or datastore is null");
                return;
            }

            try
            {
                string key = _context.ObjectKeyGenerator.GenerateDatastoreSummaryKey(datastoreSummary, datastore);
                _context.mDSProxy.AddObject(key, VIObjectType.DatastoreSummary, "DatastoreSummary");
                _context.mDSProxy.AddLinkProperty(parentKey, key, parentType, VIObjectType.DatastoreSummary);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_SUMMARY_ACCESSIBLE, datastoreSummary.accessible.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_SUMMARY_CAPACITY, datastoreSummary.capacity.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_SUMMARY_FREE_SPACE, datastoreSummary.freeSpace.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_SUMMARY_MULTIPLE_HOST_ACCESS, datastoreSummary.multipleHostAccess.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_SUMMARY_NAME, datastoreSummary.name, false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_SUMMARY_TYPE, datastoreSummary.type, false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_SUMMARY_UNCOMMITTED, datastoreSummary.uncommitted.ToString(), false);
                _context.mDSProxy.AddProperty(key, VIPropType.DATASTORE_SUMMARY_URL, datastoreSummary.url, false);
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
            }
        }
        #endregion

        /// <summary>
        /// Exports one datastore and everything hanging off it and returns a status string.
        /// "Storage" means exported or already present, "Unknown storage X" means no summary,
        /// "Storage X ignored." means it was filtered out, and "" means an unexpected error was
        /// logged.
        /// </summary>
        public string ExportDatastoreToDataTable(ManagedObjectReference datastoreMoRef)
        {
            try
            {
                // The key is computed first so that the ignore branch below can mark it even
                // though no object is written for it.
                string resKey = _context.ObjectKeyGenerator.GenerateDatastoreKey(datastoreMoRef);

                DynamicProperty[] propVal = null;

                DatastoreSummary summary = null;
                // Each property is fetched in its own call and `propVal` is reused. An empty or
                // null answer leaves the matching local null, and later steps check for that.
                propVal = _context.GetObjectProperties(datastoreMoRef, new String[] { "summary" });
                if (propVal != null && propVal.Length > 0)
                {
                    summary = (DatastoreSummary)propVal[0].val;
                }
                if (summary == null)
                {
                    // Without a summary nothing at all is written for this datastore, not even its
                    // child objects.
                    Utilities.BaseLog.WriteError("VIDatastoreExporter.ExportDatastoreToDataTable: summary is null for datastore {0}", datastoreMoRef.Value);
                    return String.Format("Unknown storage {0}", datastoreMoRef.Value);
                }

                // The prefix test ignores case, and the return happens before `info`, host mounts,
                // parent or VMs are read.
                if (ReporterRegistrySettings.IgnoreCylenoBackupDatastores && summary.name.StartsWith("CylenoBackup_", StringComparison.CurrentCultureIgnoreCase))
                {
                    _context.mDSProxy.AddIgnoredObject(resKey);
                    Utilities.BaseLog.WriteInfo("IgnoreCylenoBackupDatastores flag is checked. Do not collect datastore {0}.", summary.name);
                    return String.Format("Storage {0} ignored.", datastoreMoRef.Value);
                }

                DatastoreInfo info = null;
                propVal = _context.GetObjectProperties(datastoreMoRef, new String[] { "info" });
                if (propVal != null && propVal.Length > 0)
                {
                    info = (DatastoreInfo)propVal[0].val;
                }
                
                DatastoreHostMount[] datastoreHostMounts = null;
                propVal = _context.GetObjectProperties(datastoreMoRef, new String[] { "host" });
                if (propVal != null && propVal.Length > 0)
                {
                    datastoreHostMounts = (DatastoreHostMount[])propVal[0].val;
                }

                ManagedObjectReference parent = null;
                propVal = _context.GetObjectProperties(datastoreMoRef, new String[] { "parent" });
                if (propVal != null && propVal.Length > 0)
                {
                    parent = (ManagedObjectReference)propVal[0].val;
                }

                VmfsDatastoreInfo vmfs_info = null;
                NasDatastoreInfo nas_info = null;
                string[] lun_names = null;

                // The type string is upper-cased, so "vmfs" and "VMFS" both match. If `info` is
                // null the cast yields null and `lun_names` stays null.
                if (summary.type.ToUpperInvariant() == "VMFS")
                {                    
                    vmfs_info = (VmfsDatastoreInfo)info;
                    lun_names = GetLunNamesFromDatastore(vmfs_info);
                }
                else if (info is NasDatastoreInfo)
                {
                    nas_info = (NasDatastoreInfo)info;
                }
                else
                {
                    // Only logged: the export goes on with neither VMFS nor NAS details, so no
                    // block size, signature, host name or path is written.
                    BaseLog.WriteError("VIDatastoreExporter.ExportDatastoreToDataTable: unknown DatastoreInfo"); 
                }

                string storeType = "Storage";                
                string multipleHostAccess = "";

                // An unspecified flag is treated as false, so the value is "true" only when the
                // flag is both specified and set.
                if (summary.multipleHostAccessSpecified && summary.multipleHostAccess)
                {
                    multipleHostAccess = "true";
                }
                else
                {
                    multipleHostAccess = "false";
                }

                // These child objects are written before the duplicate check below, so they are
                // written on every call for the datastore, including one that finds the storage
                // object already present.
                try
                {
                    ExportDatastoreInfoToDataTable(resKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(storeType), info, datastoreMoRef);
                    ExportDatastoreSummaryToDataTable(resKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(storeType), summary, datastoreMoRef);
                }
                catch (Exception e)
                {
                    Utilities.BaseLog.WriteError("VIDatastoreExporter.ExportDatastoreToDataTable: Export multipath data error");
                    Utilities.BaseLog.WriteError(e);
                    if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
                }

                // Returns at once for a key already in the proxy, so properties, VM links and LUN
                // bookkeeping are added only on the first export of a datastore.
                if (_context.mDSProxy.GetObjectByKey(resKey) != null)
                {
                    //already exported object
                    return String.Format(storeType);
                }

                _context.mDSProxy.AddObject(resKey, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(storeType), summary.name);
                // Registers the storage key with the VM exporter, which uses it for its own
                // storage-to-VM links.
                _vmExporter.AddStorageToExportLINKVMXVirtualMachine(resKey);

                // Records the LUN names twice: by storage key for `AddLunPolicyProperties`, and as
                // one relation per name for `ConnectLUNsAndStores`, which may run once all LUNs
                // are known.
                if (lun_names != null)
                {
                    _context.m_LunsByStors.Add(resKey, lun_names);
                    foreach (string ln in lun_names)
                    {
                        _context.mStoreToLUNRelations.Add(new StoreMoIDLUNnamePair(datastoreMoRef, ln, storeType));
                    }
                }

                // Name, storage type, nominal capacity and free space pass true as the last
                // argument (the indexed flag, as the `AddPropertyEx` call in
                // `AddLunPolicyProperties` labels it). Actual capacity and free space repeat the
                // same summary values without that flag.
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTNAME, summary.name, true);
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTTYPE, _context.GetObjectType(datastoreMoRef), false);
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTPARENTNAME, _context.GetObjectParentName(datastoreMoRef), false);

                if (info != null)
                {
                    _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECT_URL, info.url, false);
                }
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTSTORAGETYPE, summary.type, true);
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTSTORAGENOMINALCAPACITY, summary.capacity.ToString(), true);
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTSTORAGEACTUALCAPACITY, summary.capacity.ToString(), false);
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTSTORAGEFREESPACE, summary.freeSpace.ToString(), true);
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTSTORAGEACTUALFREESPACE, summary.freeSpace.ToString(), false);
                _context.mDSProxy.AddProperty(resKey, VIPropType.DS_MOE_REF_ID, datastoreMoRef.Value, false);

                if (vmfs_info != null)
                {
                    // Same megabyte-to-byte conversion as for the volume object, e.g. 1 becomes
                    // 1048576.
                    _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTSTORAGEBLOCKSIZE, ((long)(vmfs_info.vmfs.blockSizeMb * 1024 * 1024)).ToString(), true);
                    if (vmfs_info.vmfs != null) {
                        _context.mDSProxy.AddProperty(resKey, VIPropType.STORAGE_SIGNATURE, vmfs_info.vmfs.uuid, false);
                    }
                }
                else if (nas_info != null)
                {
                    _context.mDSProxy.AddProperty(resKey, VIPropType.HOST_NAME, nas_info.nas.remoteHost, false);
                    _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECT_PATH, nas_info.nas.remotePath, false);
                }

                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECTMULTIPLEHOSTACCESS, multipleHostAccess, false);
                _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECT_IS_ACCESSIBLE, summary.accessible.ToString(), false);
                // The parent's reference key is always stored when a parent exists. A parent link
                // is added only when the parent is not the root system folder and converts to
                // `Folder`.
                if (parent != null)
                {
                    _context.mDSProxy.AddProperty(resKey, VIPropType.OBJECT_PARENT_MORID, _context.ObjectKeyGenerator.GenerateMoRefKey(parent), false);
                    //export link - stors to parent
                    if (!_context.ObjectTypeConverter.IsRootSystemFolder(parent))
                    {
                        VIObjectType parentType = _context.ObjectTypeConverter.ConvertFromMobTypeToVIObjectType(parent);
                        if (parentType == VIObjectType.Folder)
                        {
                            string parentKey = _context.ObjectKeyGenerator.GenerateMoRefKey(parent);
                            _context.mDSProxy.AddLinkProperty(parentKey, resKey, parentType, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(storeType));
                        }
                    }
                }

                ExporterHelper.ExportCustomValues(_context, datastoreMoRef);

                // For every VM on the datastore, finds a host whose own VM list contains it,
                // exports the VM against that host, and links both the storage and its LUNs to the
                // VM.
                propVal = _context.GetObjectProperties(datastoreMoRef, new String[] { "vm" });
                if (propVal != null && propVal.Length > 0)
                {
                    ManagedObjectReference[] vms = (ManagedObjectReference[])propVal[0].val;
                    if (vms != null)
                    {
                        foreach (ManagedObjectReference vmMoRef in vms)
                        {
                            try
                            {
                                ManagedObjectReference hostMor = null;
                                // This queries every host mount once per VM. The break only leaves
                                // the inner loop, so when several hosts list the VM, the last
                                // matching mount wins.
                                if (datastoreHostMounts != null)
                                {
                                    foreach (DatastoreHostMount mount in datastoreHostMounts)
                                    {
                                        propVal = _context.GetObjectProperties(mount.key, new String[] { "vm" });
                                        if (propVal != null && propVal.Length > 0)
                                        {
                                            foreach (ManagedObjectReference vmMoRef2 in (ManagedObjectReference[])propVal[0].val)
                                            {
                                                if (vmMoRef.Value == vmMoRef2.Value)
                                                {
                                                    hostMor = mount.key;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                // A VM that no mounted host reports is skipped and gets no storage
                                // link.
                                if (hostMor == null) { continue; }

                                string vmKey = _vmExporter.ExportVmPropertiesToDataTable(vmMoRef, hostMor);

                                // An empty key means the VM exporter did not produce a VM object,
                                // so no links are added for it.
                                if (vmKey != "")
                                {
                                    _context.mDSProxy.AddLinkProperty(
                                        resKey, vmKey,
                                        _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(storeType),
                                        VIObjectType.VirtualMachine);

                                    if (lun_names != null)
                                    {
                                        foreach (string tLunName in lun_names)
                                        {
                                            List<String> lunRefs = null;
                                            // `mLuns` maps a LUN name to the keys of LUN objects
                                            // with that name. Names not yet in it get no LUN-to-VM
                                            // link here.
                                            if (_context.mLuns.TryGetValue(tLunName, out lunRefs))
                                            {
                                                foreach (string lunRef in lunRefs)
                                                {
                                                    _context.mDSProxy.AddLinkProperty(
                                                        lunRef, vmKey, VIObjectType.LUN, VIObjectType.VirtualMachine);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Utilities.BaseLog.WriteError(e);
                                if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
                            }
                        }
                    }
                }

                return storeType;
            }
            catch (Exception e)
            {
                // The reference may be null here, since the method has no guard before the key
                // generation at the top. An empty string is logged in place of its value.
                Utilities.BaseLog.WriteError(String.Format("VIDatastoreExporter.ExportDatastoreToDataTable: export datastore {0} error occurred",
                    datastoreMoRef!=null?datastoreMoRef.Value:String.Empty));
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
                return "";
            }
        }

        /// <summary>
        /// The datacenters come from `RetrieveContentByType`, not from `objMoRef`, which serves as
        /// a null guard and appears in the error message.
        /// </summary>
        public void ExportDatastoresFromDatacenter(ManagedObjectReference objMoRef)
        {
            if (objMoRef == null) return;

            try
            {
                // gather all datastores for export
                List<ObjectContent> dataCenterList = _context.mData_.RetrieveContentByType("Datacenter");

                if (dataCenterList != null && dataCenterList.Count > 0)
                {
                    foreach (ObjectContent oc in dataCenterList)
                    {
                        // On a standalone ESX host, the system object is linked directly to each
                        // datacenter.
                        if (_info.IsESX) // export link directly for ESX server
                        {
                            _context.mDSProxy.AddLinkProperty(_info.ObjectKey, _context.ObjectKeyGenerator.GenerateMoRefKey(oc.obj), VIObjectType.ARG_SYSVOLUME, VIObjectType.Datacenter); // [ESXI] -> [Datacenter] Link
                        }

                        // Reads the datacenter's datastore references. Each one is exported and
                        // then linked to its datacenter, and to its storage pod when it has one.
                        ManagedObjectReference[] sterr = ObjectContentParser.GetMORArraybyDynamicProperty(_context.GetObjectProperties(oc.obj, "datastore"));
                        foreach (ManagedObjectReference storMoRef in sterr)
                        {
                            // The status string is not used, so the links below are added for
                            // ignored datastores and those without a summary too.
                            ExportDatastoreToDataTable(storMoRef);
                            string storKey = _context.ObjectKeyGenerator.GenerateDatastoreKey(storMoRef);

                            ManagedObjectReference parent = _context.GetValidParent(storMoRef);

                            if (parent != null)
                            {
                                // The parent type string is compared with the enum member's name,
                                // so only a parent of type "StoragePod" gets a pod-to-storage
                                // link.
                                if (parent.type == VIObjectType.StoragePod.ToString())
                                {
                                    string dcKey = _context.ObjectKeyGenerator.GenerateMoRefKey(parent);
                                    _context.mDSProxy.AddLinkProperty(dcKey, storKey, VIObjectType.StoragePod, VIObjectType.Storage);
                                }
                            }
                            string objKey = _context.ObjectKeyGenerator.GenerateMoRefKey(oc.obj);
                            // Every datastore of this datacenter gets a datacenter-to-storage
                            // link, including one already linked to a storage pod.
                            _context.mDSProxy.AddLinkProperty(objKey, storKey, VIObjectType.Datacenter, VIObjectType.Storage);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Utilities.BaseLog.WriteError(String.Format("VIDataStoreExporter.ExportDatastoresFromDatacenter: export datastore from datacenter {0} error occurred",
                    objMoRef != null ? objMoRef.Value : String.Empty));
                Utilities.BaseLog.WriteError(e);
                if (e is Microsoft.Data.SqlClient.SqlException || e is ThreadAbortException || e is OperationCanceledException) throw;
            }
        }

        /// <summary>
        /// Adds a LUN-to-datastore link for every LUN key sharing a recorded LUN name. For example,
        /// a name with two keys in `mLuns` gives two links, and a name with none gives no link. The
        /// datastore key is rebuilt from the stored reference, so it equals the key used at export
        /// time.
        /// </summary>
        public void ConnectLUNsAndStores()
        {
            foreach (StoreMoIDLUNnamePair relation in _context.mStoreToLUNRelations)
            {
                List<string> lun_refs = null;
                if (_context.mLuns.TryGetValue(relation.mLUNname, out lun_refs))
                {
                    string strKey = _context.ObjectKeyGenerator.GenerateDatastoreKey(relation.mStoreMoRef);
                    foreach (string ln_key in lun_refs)
                    {
                        // The store type saved with the relation is converted to the object type,
                        // so the link types match how the storage object was added.
                        _context.mDSProxy.AddLinkProperty(ln_key, strKey, VIObjectType.LUN, _context.ObjectTypeConverter.ConvertFromStringToVIObjectType(relation.mStoreType));
                    }
                }
            }
        }

        /// <summary>
        /// For each storage and each of its LUN names, writes path policy, ESX host name and LUN
        /// name as properties of the storage object, qualified by the LUN key. LUN keys without an
        /// entry in `m_LunPolicies` get nothing.
        /// </summary>
        public void AddLunPolicyProperties()
        {
            foreach (KeyValuePair<string, string[]> entry in _context.m_LunsByStors)
            {
                string strKey = entry.Key;
                string[] lunNames = entry.Value;

                foreach (string tName in lunNames)
                {
                    List<string> tmpListLunKeys = null;
                    if (_context.mLuns.TryGetValue(tName, out tmpListLunKeys))
                    {
                        foreach (string tlunKey in tmpListLunKeys)
                        {
                            LunPolicy lunPolicy = null;
                            _context.m_LunPolicies.TryGetValue(tlunKey, out lunPolicy);

                            if (lunPolicy != null)
                            {
                                // `AddPropertyEx` carries the LUN key as a second key, so a
                                // storage backed by several LUNs keeps a separate policy set for
                                // each.
                                _context.mDSProxy.AddPropertyEx(strKey, tlunKey, VIPropType.LUN_PATH_POLICY, lunPolicy.PolicyValue, /*indexed*/false);
                                _context.mDSProxy.AddPropertyEx(strKey, tlunKey, VIPropType.LUN_ESX_HOST_NAME, lunPolicy.HostName, false);
                                _context.mDSProxy.AddPropertyEx(strKey, tlunKey, VIPropType.LUN_PATH_NAME, tName, false);
                            }
                        }
                    }
                }
            }
        }
    }
}

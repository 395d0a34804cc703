/*
 * Gives each inventory object type (folders, clusters, datastores, host storage and network parts,
 * licenses, permissions, roles, virtual machines and more) its object key through one wrapper
 * around an external key generator. Init must run first: it creates the inner generator with the
 * host name and sets the flag that most Generate methods test through
 * ThrowNotInitializedException. A typical method then rejects a null argument or key field through
 * ThrowArgumentNullException, pulls the identifying field out of the object and hands it, with any
 * parent reference and index, to the inner generator. Most results then go through
 * ValidateResultObjectKey, which only logs an empty key or one lacking the host name and still
 * returns it. A few methods skip the init check, the result validation or both.
 */
using Utilities;
using Evteto.Calderex.Vim;
using DataSets;
using KeyGen = MelneRio.KeyGenerator.KeyGenerator;

namespace Cyleno.Helpers;

/// <summary>
/// One instance owns one inner generator. Every key it makes is tied to the host name given to
/// Init. isInit is never cleared once set, so calling Init again only swaps the inner generator.
/// </summary>
public class ObjectKeyGenerator
{
    /// <summary>
    /// Thrown only by ThrowNotInitializedException, after it logs an error, when a guarded Generate
    /// method runs before Init.
    /// </summary>
    public class NotInitializeException : System.Exception
    {
        public NotInitializeException()
        {
        }

        public NotInitializeException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Set to true only by Init and never reset. ThrowNotInitializedException reads it at the start
    /// of every guarded Generate method.
    /// </summary>
    bool isInit;

    /// <summary>
    /// Null until Init creates it. HostName, KeyGenerator and the methods that skip the init guard
    /// read it directly, so they rely on Init having already run.
    /// </summary>
    KeyGen _keyGenerator;
    /// <summary>
    /// Reads and writes go straight to the inner generator, so this property can only be used after
    /// Init has created it.
    /// </summary>
    public string HostName
    {
        get
        {
            return _keyGenerator.HostName;
        }
        set
        {
            // The setter lowercases with the invariant culture before handing the name on. Init
            // assigns its hostName to the inner generator without this step. Example:
            // Init("SRV01") hands over "SRV01", while HostName = "SRV01" hands over "srv01".
            _keyGenerator.HostName = value.ToLowerInvariant();
        }
    }

    /// <summary>
    /// Returns the inner instance itself, so callers can use or change it directly without the
    /// guards, the logging or the lowercasing done in this class.
    /// </summary>
    public KeyGen KeyGenerator
    {
        get
        {
            return _keyGenerator;
        }
    }

    /// <summary>
    /// A null or empty hostName only produces a warning. The inner generator is still created and
    /// isInit is still set, so later Generate calls are not blocked by the init check.
    /// </summary>
    public void Init(string hostName)
    {
        if (string.IsNullOrEmpty(hostName))
        {
            BaseLog.WriteWarn("ObjectKeyGenerator was initialized uncorrectly (hostName is null or empty)");
        }
        // The object initializer sets HostName on the new inner instance as given, without the
        // ToLowerInvariant applied by this class's own setter.
        _keyGenerator = new KeyGen { HostName = hostName };
        isInit = true;
    }

    /// <summary>
    /// Passes the arguments straight through, with no init check and no result validation.
    /// </summary>
    public string GenerateDefaultKey(params string[] args)
    {
        return _keyGenerator.GenerateDefaultKey(args);
    }

    /// <summary>
    /// The reference is null-checked here, but the key it returns is not passed to
    /// ValidateResultObjectKey.
    /// </summary>
    public string GenerateMoRefKey(ManagedObjectReference moRef)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(moRef, "moRef");
        return _keyGenerator.GenerateMoRefKey(moRef);
    }

    /// <summary>
    /// This method takes the reference as is, with no null check, so a null folderMoRef reaches the
    /// inner generator. The VIObjectType argument given to ValidateResultObjectKey only labels its
    /// log messages.
    /// </summary>
    public string GenerateFolderKey(ManagedObjectReference folderMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateFolderKey(folderMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Folder);
        return objectKey;
    }

    public string GenerateClusterKey(ManagedObjectReference clusterMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateClusterKey(clusterMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.ClusterComputeResource);
        return objectKey;
    }

    public string GenerateHostProfileKey(ManagedObjectReference hostProfileMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateHostProfileKey(hostProfileMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostProfile);
        return objectKey;
    }

    public string GenerateDatacenterKey(ManagedObjectReference datacenter)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateDatacenterKey(datacenter);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Datacenter);
        return objectKey;
    }

    public string GenerateDatastoreClusterKey(ManagedObjectReference datastoreCluster)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateDatastoreClusterKey(datastoreCluster);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.StoragePod);
        return objectKey;
    }

    /// <summary>
    /// Same flow as the folder and cluster methods. The datastore reference goes to the inner
    /// generator as given, and an unexpected result is only logged as a Storage object.
    /// </summary>
    public string GenerateDatastoreKey(ManagedObjectReference datastore)
    {
        ThrowNotInitializedException();
        var objectKey = string.Empty;
        objectKey = _keyGenerator.GenerateDatastoreKey(datastore);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Storage);
        return objectKey;
    }

    /// <summary>
    /// The key comes from the info's url plus the parent datastore reference, not from the info
    /// object itself. datastoreInfo and its url must be non-null, but parentDatastore is not
    /// checked.
    /// </summary>
    public string GenerateDatastoreInfoKey(DatastoreInfo datastoreInfo, ManagedObjectReference parentDatastore)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(datastoreInfo, "datastoreInfo");
        ThrowArgumentNullException(datastoreInfo.url, "datastoreInfo.url");
        var objectKey = _keyGenerator.GenerateDatastoreInfoKey(datastoreInfo.url, parentDatastore);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.DatastoreInfo);
        return objectKey;
    }

    /// <summary>
    /// Datastore-scoped NAS volume key, built from the volume's remotePath, the parent info's url
    /// and the parent datastore reference. The host-scoped overload further down takes only
    /// remotePath and a host reference.
    /// </summary>
    public string GenerateHostNasVolumeKey(HostNasVolume hostNasVolume, DatastoreInfo parentDatastoreInfo, ManagedObjectReference parentDatastore)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(hostNasVolume, "hostNasVolume");
        ThrowArgumentNullException(hostNasVolume.remotePath, "hostNasVolume.remotePath");
        var objectKey = _keyGenerator.GenerateHostNasVolumeKey(hostNasVolume.remotePath, parentDatastoreInfo.url, parentDatastore);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostNasVolume);
        return objectKey;
    }

    /// <summary>
    /// Same shape as the NAS overload but identified by the VMFS uuid. parentDatastoreInfo is also
    /// null-checked here before its url is read.
    /// </summary>
    public string GenerateHostVmfsVolumeKey(HostVmfsVolume hostVmfsVolume, DatastoreInfo parentDatastoreInfo, ManagedObjectReference parentDatastore)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(hostVmfsVolume, "hostVmfsVolume");
        ThrowArgumentNullException(hostVmfsVolume.uuid, "hostVmfsVolume.uuid");
        ThrowArgumentNullException(parentDatastoreInfo, "parentDatastoreInfo");
        var objectKey = _keyGenerator.GenerateHostVmfsVolumeKey(hostVmfsVolume.uuid, parentDatastoreInfo.url, parentDatastore);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostVmfsVolume);
        return objectKey;
    }

    /// <summary>
    /// Keyed by the summary's own url together with the parent datastore reference, parallel to
    /// GenerateDatastoreInfoKey but validated as a Summary object.
    /// </summary>
    public string GenerateDatastoreSummaryKey(DatastoreSummary datastoreSummary, ManagedObjectReference parentDatastore)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(datastoreSummary, "datastoreSummary");
        ThrowArgumentNullException(datastoreSummary.url, "datastoreSummary.url");
        var objectKey = _keyGenerator.GenerateDatastoreSummaryKey(datastoreSummary.url, parentDatastore);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Summary);
        return objectKey;
    }

    /// <summary>
    /// Datastore-scoped partition key, sent to the inner GenerateDatastoreScsiDiskPartitionKey with
    /// diskName, the parent info's url and the datastore. The host-scoped overload below sends
    /// diskName and partition to GenerateHostScsiDiskPartitionKey, but both validate as
    /// HostScsiDiskPartition.
    /// </summary>
    public string GenerateHostScsiDiskPartitionKey(HostScsiDiskPartition hostScsiDiskPartition, DatastoreInfo parentDatastoreInfo, ManagedObjectReference parentDatastore)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(hostScsiDiskPartition, "hostScsiDiskPartition");
        ThrowArgumentNullException(hostScsiDiskPartition.diskName, "hostScsiDiskPartition.diskName");
        ThrowArgumentNullException(parentDatastoreInfo, "parentDatastoreInfo");
        var objectKey = _keyGenerator.GenerateDatastoreScsiDiskPartitionKey(hostScsiDiskPartition.diskName, parentDatastoreInfo.url, parentDatastore);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostScsiDiskPartition);
        return objectKey;
    }

    public string GenerateDistributedVirtualSwitchKey(ManagedObjectReference dvSwitchMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateDistributedVirtualSwitchKey(dvSwitchMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.DistributedVirtualSwitch);
        return objectKey;
    }

    public string GenerateDistributedVirtualPortgroupKey(ManagedObjectReference dvPortgroupMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateDistributedVirtualPortgroupKey(dvPortgroupMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.DistributedVirtualPortgroup);
        return objectKey;
    }

    /// <summary>
    /// dvPort must be non-null. Its portgroupKey is normalized below, while dvPort.key is passed on
    /// without a check.
    /// </summary>
    public string GenerateDistributedVirtualPortKey(DistributedVirtualPort dvPort)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(dvPort, "dvPort");
        // Null and empty portgroupKey both become string.Empty, so the inner method always
        // receives a non-null portgroup string. Example: portgroupKey null with key "12" calls it
        // with ("", "12").
        var portgroupKey = string.Empty;
        if (!string.IsNullOrEmpty(dvPort.portgroupKey))
        {
            portgroupKey = dvPort.portgroupKey;
        }
        var objectKey = _keyGenerator.GenerateDistributedVirtualPortKey(portgroupKey, dvPort.key);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.DistributedVirtualPort);
        return objectKey;
    }

    public string GenerateHostSystemKey(ManagedObjectReference hostMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateHostSystemKey(hostMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostSystem);
        return objectKey;
    }

    /// <summary>
    /// Takes only the parent host reference. Logical units and paths below combine their own id or
    /// key with that same host reference.
    /// </summary>
    public string GenerateMultipathInfoKey(ManagedObjectReference parentHostMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateMultipathInfoKey(parentHostMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.MultiPathInfo);
        return objectKey;
    }

    /// <summary>
    /// lunUnit and its id must be non-null. The id and the host reference go to the inner
    /// generator, and the result is logged if it is empty or lacks the host name.
    /// </summary>
    public string GenerateHostMultipathInfoLogicalUnitKey(HostMultipathInfoLogicalUnit lunUnit, ManagedObjectReference parentHostMoRef)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(lunUnit, "lunUnit");
        ThrowArgumentNullException(lunUnit.id, "lunUnit.id");
        var objectKey = _keyGenerator.GenerateHostMultipathInfoLogicalUnitKey(lunUnit.id, parentHostMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostMultipathInfoLogicalUnit);
        return objectKey;
    }

    public string GenerateHostMultipathInfoPathKey(HostMultipathInfoPath path, ManagedObjectReference parentHostMoRef)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(path, "path");
        ThrowArgumentNullException(path.key, "path.key");
        var objectKey = _keyGenerator.GenerateHostMultipathInfoPathKey(path.key, parentHostMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostMultipathInfoPath);
        return objectKey;
    }

    /// <summary>
    /// SCSI topology container key from the host reference alone. Its interfaces, targets and LUNs
    /// below each add their own key to the host reference.
    /// </summary>
    public string GenerateSCSITopologyKey(ManagedObjectReference parentHostMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateSCSITopologyKey(parentHostMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.SCSITopology);
        return objectKey;
    }

    public string GenerateHostScsiTopologyInterfaceKey(HostScsiTopologyInterface adapter, ManagedObjectReference parentHostMoRef)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(adapter, "adapter");
        ThrowArgumentNullException(adapter.key, "adapter.key");
        var objectKey = _keyGenerator.GenerateHostScsiTopologyInterfaceKey(adapter.key, parentHostMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostScsiTopologyInterface);
        return objectKey;
    }

    public string GenerateHostScsiTopologyTargetKey(HostScsiTopologyTarget target, ManagedObjectReference parentHostMoRef)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(target, "target");
        ThrowArgumentNullException(target.key, "target.key");
        var objectKey = _keyGenerator.GenerateHostScsiTopologyTargetKey(target.key, parentHostMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostScsiTopologyTarget);
        return objectKey;
    }

    public string GenerateHostScsiTopologyLunKey(HostScsiTopologyLun lun, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(lun, "lun");
        ThrowArgumentNullException(lun.key, "lun.key");
        var objectKey = _keyGenerator.GenerateHostScsiTopologyLunKey(lun.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostScsiTopologyLun);
        return objectKey;
    }

    /// <summary>
    /// transport and its iScsiName must be non-null. The address array is optional and is handled
    /// in the branch below.
    /// </summary>
    public string GenerateHostInternetScsiTargetTransportKey(HostInternetScsiTargetTransport transport, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(transport, "transport");
        ThrowArgumentNullException(transport.iScsiName, "transport.iScsiName");

        var objectKey = string.Empty;
        // The first address is used only when the array exists, is non-empty and its first entry
        // is non-null. Otherwise the empty string is passed. Example: address { null, "x" } takes
        // the else branch, so the second entry is never looked at.
        if (transport.address != null && transport.address.Length > 0 && transport.address[0] != null)
        {
            objectKey = _keyGenerator.GenerateHostInternetScsiTargetTransportKey(transport.iScsiName, transport.address[0], parentHost);
        }
        else
        {
            objectKey = _keyGenerator.GenerateHostInternetScsiTargetTransportKey(transport.iScsiName, string.Empty, parentHost);
        }

        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostInternetScsiTargetTransport);
        return objectKey;
    }

    /// <summary>
    /// Plug-store topology container key from the host alone. The adapter, device, path, plugin and
    /// target methods below all follow the same pattern: null-check the object and its key, then
    /// pass that key with the host reference.
    /// </summary>
    public string GenerateHostPlugStoreTopologyKey(ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateHostPlugStoreTopologyKey(parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostPlugStoreTopology);
        return objectKey;
    }

    public string GenerateHostPlugStoreTopologyAdapterKey(HostPlugStoreTopologyAdapter adapter, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(adapter, "adapter");
        ThrowArgumentNullException(adapter.key, "adapter.key");
        var objectKey = _keyGenerator.GenerateHostPlugStoreTopologyAdapterKey(adapter.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostPlugStoreTopologyAdapter);
        return objectKey;
    }

    public string GenerateHostPlugStoreTopologyDeviceKey(HostPlugStoreTopologyDevice device, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(device, "device");
        ThrowArgumentNullException(device.key, "device.key");
        var objectKey = _keyGenerator.GenerateHostPlugStoreTopologyDeviceKey(device.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostPlugStoreTopologyDevice);
        return objectKey;
    }

    public string GenerateHostPlugStoreTopologyPathKey(HostPlugStoreTopologyPath path, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(path, "path");
        ThrowArgumentNullException(path.key, "path.key");
        var objectKey = _keyGenerator.GenerateHostPlugStoreTopologyPathKey(path.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostPlugStoreTopologyPath);
        return objectKey;
    }

    public string GenerateHostPlugStoreTopologyPluginKey(HostPlugStoreTopologyPlugin plugin, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(plugin, "plugin");
        ThrowArgumentNullException(plugin.key, "plugin.key");
        var objectKey = _keyGenerator.GenerateHostPlugStoreTopologyPluginKey(plugin.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostPlugStoreTopologyPlugin);
        return objectKey;
    }

    public string GenerateHostPlugStoreTopologyTargetKey(HostPlugStoreTopologyTarget target, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(target, "target");
        ThrowArgumentNullException(target.key, "target.key");
        var objectKey = _keyGenerator.GenerateHostPlugStoreTopologyTargetKey(target.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostPlugStoreTopologyTarget);
        return objectKey;
    }

    /// <summary>
    /// File system volume info container key from the host reference alone. The mount info methods
    /// below key individual volumes under it.
    /// </summary>
    public string GenerateFileSystemVolumeInfoKey(ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateFileSystemVolumeInfoKey(parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.FileSystemVolumeInfo);
        return objectKey;
    }

    /// <summary>
    /// fsMountInfo and parentHost must be non-null. fsMountInfo.volume is not checked here, unlike
    /// in GenerateHostMountInfoKey.
    /// </summary>
    public string GenerateHostFileSystemMountInfoKey(HostFileSystemMountInfo fsMountInfo, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(fsMountInfo, "fsMountInfo");
        ThrowArgumentNullException(parentHost, "parentHost");

        var objectKey = string.Empty;
        // The is test is false for a null volume. A null volume, or any type other than VMFS or
        // NAS, skips both branches, so objectKey stays empty, ValidateResultObjectKey logs it and
        // the empty string is returned.
        if (fsMountInfo.volume is HostVmfsVolume)
        {
            ThrowArgumentNullException(((HostVmfsVolume)fsMountInfo.volume).uuid, "uuid");
            objectKey = _keyGenerator.GenerateHostVmfsFileSysteVolumeKey(((HostVmfsVolume)fsMountInfo.volume).uuid, parentHost);

        }
        else if (fsMountInfo.volume is HostNasVolume)
        {
            ThrowArgumentNullException(((HostNasVolume)fsMountInfo.volume).remotePath, "remotePath");
            // The NAS branch builds its key from the remote path alone. parentHost is checked
            // above but is not passed to the inner method here.
            objectKey = _keyGenerator.GenerateHostNasFileSystemVolumeKey(((HostNasVolume)fsMountInfo.volume).remotePath);
        }
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostFileSystemMountInfoKey);
        return objectKey;
    }

    public string GenerateHostMountInfoKey(HostFileSystemMountInfo mountInfo, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(mountInfo, "mountInfo");
        ThrowArgumentNullException(parentHost, "parentHost");
        // Unlike GenerateHostFileSystemMountInfoKey, a null volume is rejected with an exception
        // here instead of producing an empty key.
        ThrowArgumentNullException(mountInfo.volume, "mountInfo.volume");

        var objectKey = string.Empty;
        if (mountInfo.volume is HostVmfsVolume)
        {
            // For VMFS, the nested mountInfo object must be non-null because its path is read. The
            // path value itself is passed on without a check.
            ThrowArgumentNullException(mountInfo.mountInfo, "mountInfo.mountInfo");
            objectKey = _keyGenerator.GenerateHostVmfsMountInfoKey(mountInfo.mountInfo.path, parentHost);
        }
        else if (mountInfo.volume is HostNasVolume)
        {
            // The NAS branch reads remotePath and passes it with the host. Any other volume type
            // leaves the key empty, which is only logged before the empty string is returned.
            objectKey = _keyGenerator.GenerateHostNasMountInfoKey(((HostNasVolume)mountInfo.volume).remotePath, parentHost);
        }
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostMountInfo);
        return objectKey;
    }

    /// <summary>
    /// Host-scoped overload: the uuid plus the host reference, with no datastore info. It shares
    /// the HostVmfsVolume validation type with the datastore-scoped overload above.
    /// </summary>
    public string GenerateHostVmfsVolumeKey(HostVmfsVolume vmfsVolume, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(vmfsVolume, "vmfsVolume");
        ThrowArgumentNullException(vmfsVolume.uuid, "vmfsVolume.uuid");
        var objectKey = _keyGenerator.GenerateHostVmfsVolumeKey(vmfsVolume.uuid, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostVmfsVolume);
        return objectKey;
    }

    /// <summary>
    /// diskName and partition are both null-checked and sent with the host reference to the inner
    /// host-scoped partition method.
    /// </summary>
    public string GenerateHostScsiDiskPartitionKey(HostScsiDiskPartition scsiPartition, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(scsiPartition, "scsiPartition");
        ThrowArgumentNullException(scsiPartition.diskName, "scsiPartition.diskName");
        ThrowArgumentNullException(scsiPartition.partition, "scsiPartition.partition");
        var objectKey = _keyGenerator.GenerateHostScsiDiskPartitionKey(scsiPartition.diskName, scsiPartition.partition, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostScsiDiskPartition);
        return objectKey;
    }

    /// <summary>
    /// Host-scoped NAS volume key from remotePath and the host, with no datastore info.
    /// </summary>
    public string GenerateHostNasVolumeKey(HostNasVolume nasVolume, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(nasVolume, "nasVolume");
        ThrowArgumentNullException(nasVolume.remotePath, "nasVolume.remotePath");
        var objectKey = _keyGenerator.GenerateHostNasVolumeKey(nasVolume.remotePath, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostNasVolume);
        return objectKey;
    }

    /// <summary>
    /// The six iSCSI HBA methods share the same checks on internetScsi and its key and differ only
    /// in the inner method and the validation type. None of them passes a parent host reference.
    /// </summary>
    public string GenerateHostInternetScsiHbaAuthenticationCapabilitiesKey(HostInternetScsiHba internetScsi)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(internetScsi, "internetScsi");
        ThrowArgumentNullException(internetScsi.key, "internetScsi.key");
        var objectKey = _keyGenerator.GenerateHostInternetScsiHbaAuthenticationCapabilitiesKey(internetScsi.key);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostInternetScsiHbaAuthenticationCapabilities);
        return objectKey;
    }

    public string GenerateHostInternetScsiHbaAuthenticationPropertiesKey(HostInternetScsiHba internetScsi)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(internetScsi, "internetScsi");
        ThrowArgumentNullException(internetScsi.key, "internetScsi.key");
        var objectKey = _keyGenerator.GenerateHostInternetScsiHbaAuthenticationPropertiesKey(internetScsi.key);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostInternetScsiHbaAuthenticationProperties);
        return objectKey;
    }

    public string GenerateHostInternetScsiHbaDiscoveryCapabilitiesKey(HostInternetScsiHba internetScsi)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(internetScsi, "internetScsi");
        ThrowArgumentNullException(internetScsi.key, "internetScsi.key");
        var objectKey = _keyGenerator.GenerateHostInternetScsiHbaDiscoveryCapabilitiesKey(internetScsi.key);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostInternetScsiHbaDiscoveryCapabilities);
        return objectKey;
    }

    public string GenerateHostInternetScsiHbaDiscoveryPropertiesKey(HostInternetScsiHba internetScsi)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(internetScsi, "internetScsi");
        ThrowArgumentNullException(internetScsi.key, "internetScsi.key");
        var objectKey = _keyGenerator.GenerateHostInternetScsiHbaDiscoveryPropertiesKey(internetScsi.key);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostInternetScsiHbaDiscoveryProperties);
        return objectKey;
    }

    public string GenerateHostInternetScsiHbaIPCapabilitiesKey(HostInternetScsiHba internetScsi)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(internetScsi, "internetScsi");
        ThrowArgumentNullException(internetScsi.key, "internetScsi.key");
        var objectKey = _keyGenerator.GenerateHostInternetScsiHbaIPCapabilitiesKey(internetScsi.key);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostInternetScsiHbaIPCapabilities);
        return objectKey;
    }

    public string GenerateHostInternetScsiHbaIPPropertiesKey(HostInternetScsiHba internetScsi)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(internetScsi, "internetScsi");
        ThrowArgumentNullException(internetScsi.key, "internetScsi.key");
        var objectKey = _keyGenerator.GenerateHostInternetScsiHbaIPPropertiesKey(internetScsi.key);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostInternetScsiHbaIPProperties);
        return objectKey;
    }

    /// <summary>
    /// Overloads are picked at compile time by the argument's declared type. This one calls the
    /// inner GenerateHostScsiDiskKey, and the ScsiLun overload calls GenerateHostScsiLunKey, yet
    /// both validate as HostScsiDisk.
    /// </summary>
    public string GenerateHostScsiDiskKey(HostScsiDisk scsiDisk, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(scsiDisk, "scsiDisk");
        // The key is read through a cast to ScsiLun for both the null check and the inner call.
        ThrowArgumentNullException(((ScsiLun)scsiDisk).key, "scsiDisk.key");
        var objectKey = _keyGenerator.GenerateHostScsiDiskKey(((ScsiLun)scsiDisk).key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostScsiDisk);
        return objectKey;
    }

    public string GenerateHostScsiDiskKey(ScsiLun scsiLun, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(scsiLun, "scsiLun");
        ThrowArgumentNullException(scsiLun.key, "scsiLun.key");
        var objectKey = _keyGenerator.GenerateHostScsiLunKey(scsiLun.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostScsiDisk);
        return objectKey;
    }

    public string GenerateHbaKey(HostHostBusAdapter hba, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(hba, "hba");
        ThrowArgumentNullException(hba.key, "hba.key");
        var objectKey = _keyGenerator.GenerateHbaKey(hba.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Hba);
        return objectKey;
    }

    public string GenerateNetworkKey(HostPortGroup portgroup, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(portgroup, "portgroup");
        ThrowArgumentNullException(portgroup.key, "portgroup.key");
        var objectKey = _keyGenerator.GenerateNetworkKey(portgroup.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Network);
        return objectKey;
    }

    /// <summary>
    /// Opaque networks reuse the inner GenerateNetworkKey, with opaqueNetworkId in place of a
    /// portgroup key, and validate under the same Network type as portgroups.
    /// </summary>
    public string GenerateOpaqueNetworkKey(HostOpaqueNetworkInfo opaqueNetwork, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(opaqueNetwork, "opaqueNetwork");
        ThrowArgumentNullException(opaqueNetwork.opaqueNetworkId, "opaqueNetwork.opaqueNetworkId");
        var objectKey = _keyGenerator.GenerateNetworkKey(opaqueNetwork.opaqueNetworkId, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Network);
        return objectKey;
    }

    public string GeneratePhysicalNicKey(PhysicalNic pnic, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(pnic, "pnic");
        ThrowArgumentNullException(pnic.key, "pnic.key");
        var objectKey = _keyGenerator.GeneratePhysicalNicKey(pnic.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.PhysicalNic);
        return objectKey;
    }

    public string GenerateHostVirtualSwitchKey(HostVirtualSwitch vSwitch, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(vSwitch, "vSwitch");
        ThrowArgumentNullException(vSwitch.key, "vSwitch.key");
        var objectKey = _keyGenerator.GenerateHostVirtualSwitchKey(vSwitch.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostVirtualSwitch);
        return objectKey;
    }

    public string GenerateHostVirtualNicKey(HostVirtualNic vnic, ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(vnic, "vnic");
        ThrowArgumentNullException(vnic.key, "vnic.key");
        var objectKey = _keyGenerator.GenerateHostVirtualNicKey(vnic.key, parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.HostVirtualNic);
        return objectKey;
    }

    /// <summary>
    /// The service console NIC key comes from the host reference only and is validated as
    /// ServiceConsoleNic.
    /// </summary>
    public string GenerateServiceNicKey(ManagedObjectReference parentHost)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateServiceNicKey(parentHost);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.ServiceConsoleNic);
        return objectKey;
    }

    /// <summary>
    /// Both license overloads feed the license key string to the inner GenerateDefaultKey. The same
    /// key string from either source therefore gives the inner generator the same input.
    /// </summary>
    public string GenerateLicenseKey(LicenseManagerLicenseInfo license)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(license, "license");
        ThrowArgumentNullException(license.licenseKey, "license.licenseKey");
        var objectKey = _keyGenerator.GenerateDefaultKey(license.licenseKey);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.LicenseData);
        return objectKey;
    }

    public string GenerateLicenseKey(VIDatasetCreator.VILicenseExporter.ParsedLicenseInfo licenseInfo)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(licenseInfo, "licenseInfo");
        ThrowArgumentNullException(licenseInfo.LicenseKey, "licenseInfo.LicenseKey");
        var objectKey = _keyGenerator.GenerateDefaultKey(licenseInfo.LicenseKey);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.LicenseData);
        return objectKey;
    }

    /// <summary>
    /// Takes no input at all. The key depends only on the inner generator and its host name.
    /// </summary>
    public string GenerateLegacyLicenseKey()
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateLegacyLicenseKey();
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.LicenseData);
        return objectKey;
    }

    /// <summary>
    /// Only permission is null-checked. Its principal, objectFrom and the caller's index are passed
    /// to the inner generator as given.
    /// </summary>
    public string GeneratePermissionKey(Permission permission, ManagedObjectReference objectFrom, int index)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(permission, "permission");
        var objectKey = _keyGenerator.GeneratePermissionKey(permission.principal, objectFrom, index);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Permission);
        return objectKey;
    }

    public string GenerateBaselineKey(int baselineId)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateBaselineKey(baselineId);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Baseline);
        return objectKey;
    }

    public string GenerateRoleKey(AuthorizationRole permissionRole)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(permissionRole, "permissionRole");
        ThrowArgumentNullException(permissionRole.roleId, "permissionRole.roleId");
        var objectKey = _keyGenerator.GenerateRoleKey(permissionRole.roleId);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Role);
        return objectKey;
    }

    /// <summary>
    /// Unlike GeneratePermissionKey, principal must be non-null here, since it is the only input to
    /// the user key.
    /// </summary>
    public string GenerateUserKey(Permission permission)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(permission, "permission");
        ThrowArgumentNullException(permission.principal, "permission.principal");
        var objectKey = _keyGenerator.GenerateUserKey(permission.principal);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.User);
        return objectKey;
    }

    /// <summary>
    /// Takes the raw privilege id string. Only null is rejected, and an empty id reaches the inner
    /// generator.
    /// </summary>
    public string GeneratePrivilegeKey(string privilegeID)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(privilegeID, "privilegeID");
        var objectKey = _keyGenerator.GeneratePrivilegeKey(privilegeID);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.Privilege);
        return objectKey;
    }

    public string GenerateResourcePoolKey(ManagedObjectReference resourcePoolMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateResourcePoolKey(resourcePoolMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.ResourcePool);
        return objectKey;
    }

    public string GenerateVirtualAppKey(ManagedObjectReference virtualAppMoRef)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateVirtualAppKey(virtualAppMoRef);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.VirtualApp);
        return objectKey;
    }

    /// <summary>
    /// The runtime type name of the config object, not its contents, goes to the inner generator
    /// with vAppMoRef and index. Example: two entries of the same class at index 0 and 1 pass the
    /// same type string and differ only by index.
    /// </summary>
    public string GenerateVAppEntityConfigInfoKey(VAppConfigInfo vappConfigInfo, ManagedObjectReference vAppMoRef, int index)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(vappConfigInfo, "vappConfigInfo");
        var objectKey = _keyGenerator.GenerateVAppEntityConfigInfoKey(vappConfigInfo.GetType().ToString(), vAppMoRef, index);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.VAppEntityConfigInfo);
        return objectKey;
    }

    /// <summary>
    /// The inner call reports problems through warnMessage. A non-empty message is logged as a
    /// warning and not thrown, and the key is still validated and returned.
    /// </summary>
    public string GenerateVMFileKey(FileInfo fileInfo, ManagedObjectReference datastore, string directory)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(fileInfo, "fileInfo");
        ThrowArgumentNullException(fileInfo.path, "fileInfo.path");
        var warnMessage = string.Empty;
        var objectKey = _keyGenerator.GenerateVMFileKey(fileInfo.path, datastore, directory, out warnMessage);
        if (!string.IsNullOrEmpty(warnMessage))
        {
            BaseLog.WriteWarn(warnMessage);
        }
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.FileInfo);
        return objectKey;
    }

    /// <summary>
    /// directory must be non-null, while datastore is passed unchecked. Warnings from the inner
    /// call are logged the same way as in GenerateVMFileKey.
    /// </summary>
    public string GenerateVMMetaFileKey(ManagedObjectReference datastore, string directory)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(directory, "directory");
        var warnMessage = string.Empty;
        var objectKey = _keyGenerator.GenerateVMMetaFileKey(datastore, directory, out warnMessage);
        if (!string.IsNullOrEmpty(warnMessage))
        {
            BaseLog.WriteWarn(warnMessage);
        }
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.FileInfo);
        return objectKey;
    }

    public string GenerateVirtualMachineKey(ManagedObjectReference vm)
    {
        ThrowNotInitializedException();
        var objectKey = _keyGenerator.GenerateVirtualMachineKey(vm);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.VirtualMachine);
        return objectKey;
    }

    /// <summary>
    /// Only datastoreUsage is checked. Its datastore reference and vm go to the inner generator as
    /// given.
    /// </summary>
    public string GenerateDatastoreUsageKey(VirtualMachineUsageOnDatastore datastoreUsage, ManagedObjectReference vm)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(datastoreUsage, "datastoreUsage");
        var objectKey = _keyGenerator.GenerateDatastoreUsageKey(datastoreUsage.datastore, vm);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.VmDatastoreUsage);
        return objectKey;
    }

    /// <summary>
    /// Same scheme as GenerateVAppEntityConfigInfoKey: the disk's runtime type name plus vm and
    /// index. Disks of one class on a VM differ only by index.
    /// </summary>
    public string GenerateVirtualDiskKey(VirtualDisk virtualDisk, ManagedObjectReference vm, int index)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(virtualDisk, "virtualDisk");
        var objectKey = _keyGenerator.GenerateVirtualDiskKey(virtualDisk.GetType().ToString(), vm, index);
        ValidateResultObjectKey(objectKey, DataSets.VIObjectType.VirtualDisk);
        return objectKey;
    }

    /// <summary>
    /// From here to GenerateCustomFieldDefKey, results are returned straight from the inner
    /// generator, without ValidateResultObjectKey.
    /// </summary>
    public string GenerateNetworkDisconnectedKey(ManagedObjectReference hostMoRef)
    {
        ThrowNotInitializedException();
        return _keyGenerator.GenerateNetworkDisconnectedKey(hostMoRef);
    }

    public string GenerateOvfSectionKey(ManagedObjectReference vmMoRef, VmConfigInfo vmConfigInfo, int index)
    {
        ThrowNotInitializedException();
        return _keyGenerator.GenerateOvfSectionKey(vmMoRef, vmConfigInfo, index);
    }

    public string GenerateVAppPropertyInfoKey(ManagedObjectReference vmMoRef, VmConfigInfo vmConfigInfo, int index)
    {
        ThrowNotInitializedException();
        return _keyGenerator.GenerateVAppPropertyInfoKey(vmMoRef, vmConfigInfo, index);
    }

    public string GenerateVAppProductInfoKey(ManagedObjectReference vmMoRef, VmConfigInfo vmConfigInfo, int index)
    {
        ThrowNotInitializedException();
        return _keyGenerator.GenerateVAppProductInfoKey(vmMoRef, vmConfigInfo, index);
    }

    /// <summary>
    /// This method has no init check, so it calls the inner generator directly.
    /// </summary>
    public string GenerateBusinessViewKey()
    {
        return _keyGenerator.GenerateBusinessViewKey();
    }

    /// <summary>
    /// Both names must be non-null. The fixed value 3 is passed to the inner method between them.
    /// </summary>
    public string GenerateBusinessViewGroupKey(string categoryName, string groupName)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(categoryName, "categoryName");
        ThrowArgumentNullException(groupName, "groupName");
        return _keyGenerator.GenerateBusinessViewGroupKey(categoryName, 3, groupName);
    }

    /// <summary>
    /// categoryName must be non-null and is passed with the same fixed value 3 as in
    /// GenerateBusinessViewGroupKey.
    /// </summary>
    public string GenerateBusniessViewCategoryKey(string categoryName)
    {
        ThrowNotInitializedException();
        ThrowArgumentNullException(categoryName, "categoryName");
        return _keyGenerator.GenerateBusniessViewCategoryKey(categoryName, 3);
    }

    public string GenerateBusinessViewRuleKey(int ruleID)
    {
        ThrowNotInitializedException();
        return _keyGenerator.GenerateBusinessViewRuleKey(ruleID);
    }

    /// <summary>
    /// Only the name is checked. This method and GenerateBusinessViewDashboardInfoKey skip the init
    /// check.
    /// </summary>
    public string GenerateBusinessViewServerInfoKey(string serverInfoName)
    {
        ThrowArgumentNullException(serverInfoName, "serverInfoName");
        return _keyGenerator.GenerateBusinessViewServerInfoKey(serverInfoName);
    }

    public string GenerateBusinessViewDashboardInfoKey(string dashboardInfoName)
    {
        ThrowArgumentNullException(dashboardInfoName, "dashboardInfoName");
        return _keyGenerator.GenerateBusinessViewDashboardInfoKey(dashboardInfoName);
    }

    /// <summary>
    /// The int key goes straight to the inner generator, with no init check and no validation.
    /// </summary>
    public string GenerateCustomFieldDefKey(int customFieldDef_key)
    {
        return _keyGenerator.GenerateCustomFieldDefKey(customFieldDef_key);
    }

    /// <summary>
    /// string.Compare with two strings compares by the current culture and treats two nulls as
    /// equal. A mismatch is only logged as an error and nothing is thrown.
    /// </summary>
    void AssertObjectKeys(string originalKey, string compareKey)
    {
        if (string.Compare(originalKey, compareKey) != 0)
        {
            BaseLog.WriteError(string.Format("Object Keys are different. originalKey: {0} compareKey: {1}", originalKey, compareKey));
        }
    }

    /// <summary>
    /// The error is logged before NotInitializeException is thrown, so a caller that catches the
    /// exception still leaves a log entry.
    /// </summary>
    void ThrowNotInitializedException()
    {
        if (!isInit)
        {
            BaseLog.WriteError(string.Format("{0} ObjectKeyGenerator is not initialized", debugPrefix));
            throw new NotInitializeException(string.Format("ObjectKeyGenerator is not initialized. Call Init method for initialize", debugPrefix));
        }
    }

    /// <summary>
    /// This method never throws. A null or empty key is logged and it returns early. Otherwise
    /// string.Contains checks for HostName with ordinal, case-sensitive matching, and an empty
    /// HostName matches any key, so this check then always passes.
    /// </summary>
    void ValidateResultObjectKey(string objectKey, DataSets.VIObjectType objectType)
    {
        if (string.IsNullOrEmpty(objectKey))
        {
            BaseLog.WriteError(string.Format("{0} {1} ObjectKey is null or empty", debugPrefix, objectType));
            return;
        }
        if (!objectKey.Contains(_keyGenerator.HostName))
        {
            BaseLog.WriteError(
                string.Format(
                    "{0} {2} ObjectKey ({1}) must contains ServerName ({3})", debugPrefix, objectKey, objectType.ToString(), _keyGenerator.HostName)
                );
        }
    }

    /// <summary>
    /// Only a null reference is rejected, so an empty string passes. The fallback name is used only
    /// in the message, while the exception keeps the original paramName. The exception is logged
    /// before it is thrown.
    /// </summary>
    void ThrowArgumentNullException(object o, string paramName)
    {
        var name = paramName ?? string.Empty;
        if (o == null)
        {
            var message = string.Format("{0} {1} Argument cannot be null", debugPrefix, name);
            var ex = new System.ArgumentNullException(paramName, message);
            BaseLog.WriteError(ex);
            throw ex;
        }
    }

    /// <summary>
    /// A per-instance prefix, set when the object is created, that marks this class's log and
    /// exception messages.
    /// </summary>
    string debugPrefix = "[ObjectKeyGenerator]";
}

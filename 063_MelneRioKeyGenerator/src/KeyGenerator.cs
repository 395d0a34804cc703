/*
 * Builds string keys that identify virtualization, backup and directory objects, most of them
 * shaped as "host_identifier". Reference-based methods first reject null or wrongly typed
 * references through the two throw helpers. They then join the reference value and any child
 * identifiers under the lowercased HostName through GenerateDefaultKey. Child keys often nest a
 * parent's key, so the host prefix can repeat inside one key. HostName must be assigned before
 * those methods run, because GenerateDefaultKey and the file-key length check call ToLower on it.
 * The HV and backup keys take plain strings, start with a fixed type word and strip the first
 * segment from parent keys, while the href methods cut the path after a marker segment.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;


namespace MelneRio.KeyGenerator
{
	/// <summary>
	/// Exposed to COM under a fixed GUID. With ClassInterfaceType.None no class interface is
	/// generated, so COM callers reach the object through the interfaces it implements. The only
	/// per-instance input to the keys is the host name stored through HostName, so one instance
	/// produces keys for one host.
	/// </summary>
	[Guid("7E039DDF-E074-4A09-A2CF-5F08449E8200")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class KeyGenerator : IKeyGenerator
	{
		/// <summary>
		/// Prepended to every exception message raised by the two throw helpers, so all argument
		/// and type failures from this class carry the same marker.
		/// </summary>
		string debugPrefix = "[ObjectKeyGenerator]";

		///<summary>
		/// removes https:// and host from host if needed
		///</summary>
		public static string CleanUpHost(string host)
		{
			// A null host fails here, which also makes the HostName setter reject null before any
			// lowercasing happens.
			if (host == null)
			{
				throw new ArgumentNullException("host");
			}
			// The check is case-sensitive and looks only at the start of the string. Any value
			// beginning with "http" is parsed as an absolute URI and reduced to its host part, and
			// the Uri constructor throws if it is not a valid URI. Anything else, such as a bare
			// IP address or host name, is returned unchanged.
			if (host.StartsWith("http"))
			{
				// e.g. not hostname but href is passed
				return new Uri(host).Host;
			}
			return host;
		}

		/// <summary>
		/// Host name where vCenter manages -> used in key
		/// If contains https://10.1.1.1/sdk -> trimmed to 10.1.1.1
		/// </summary>
		private string _hostName = null;

		/// <summary>
		/// GenerateDefaultKey, the file-key truncation and the href-based methods all read the
		/// stored value, so this must be set before any of them is called.
		/// </summary>
		public string HostName
		{
			get { return _hostName; }
			set { _hostName = CleanUpHost(value).ToLowerInvariant(); }
		}


		///<param name="i_MorefType">The moref type</param>
		///<param name="i_MorefValue">moref value</param>
		///<returns>Reference key as string ready for use in report</returns>
		public string GenerateMoRefKey(string i_MorefType, string i_MorefValue)
		{
			// Wraps the raw type and value pair in a reference object, so the string overload goes
			// through the same type dispatch and validation as the object overload.
			ManagedObjectReference moRef = new ManagedObjectReference();
			moRef._type = i_MorefType;
			moRef._Value = i_MorefValue;
			return GenerateMoRefKey((object)moRef);
		}

		///<param name="moRef">ManagedObjectReference</param>
		///<returns>Reference key as string ready for use in report</returns>
		public string GenerateMoRefKey(object moRef)
		{
			// Null is rejected first because every later step calls methods on the reference.
			ThrowArgumentNullException(moRef, "moRef");
			//"moRef" should be instance of either ManagedObjectReference or VimManagedObjectReference
			// or can be convertet to Virtualization.Vim.Mo.Data.MoRef()
			moRef.CheckObjectIsManagedObjectReference();

			string moType = moRef.GetMoType();
			string return_key = string.Empty;

			// Type names are matched ignoring case. Each branch's helper re-checks the type and
			// then returns the host-prefixed value, so every branch yields the same "host_value"
			// shape; the branch only decides which type check applies. Types not listed here,
			// including StoragePod and HostProfile, fall through to the default key without a
			// type-name check.
			if (string.Compare("Datacenter", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateDatacenterKey(moRef);
			}
			else if (string.Compare("Datastore", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateDatastoreKey(moRef);
			}
			else if (string.Compare("Folder", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateFolderKey(moRef);
			}
			else if (string.Compare("HostSystem", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateHostSystemKey(moRef);
			}
			else if (string.Compare("VirtualApp", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateVirtualAppKey(moRef);
			}
			else if (string.Compare("ResourcePool", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateResourcePoolKey(moRef);
			}
			else if (string.Compare("VirtualMachine", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateVirtualMachineKey(moRef);
			}
			else if (string.Compare("DistributedVirtualSwitch", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateDistributedVirtualSwitchKey(moRef);
			}
			else if (string.Compare("DistributedVirtualPortgroup", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateDistributedVirtualPortgroupKey(moRef);
			}
			else if (string.Compare("ClusterComputeResource", moType, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				return_key = GenerateClusterKey(moRef);
			}
			else
			{
				// Example: with HostName "vc01" and an unlisted type whose value is "net-12", the
				// result is "vc01_net-12".
				return_key = GenerateDefaultKey(moRef.GetValue());
			}

			return return_key;
		}

		/// <summary>
		/// The folder, cluster, host profile, datacenter, datastore cluster and datastore keys all
		/// follow one pattern: throw for a reference of any other type, then put the host name in
		/// front of its value.
		/// </summary>
		public string GenerateFolderKey(object folderMoRef)
		{
			ThrowArgumentMoRefException(folderMoRef, "Folder");
			return GenerateDefaultKey(folderMoRef.GetValue());
		}

		public string GenerateClusterKey(object clusterMoRef)
		{
			ThrowArgumentMoRefException(clusterMoRef, "ClusterComputeResource");
			return GenerateDefaultKey(clusterMoRef.GetValue());
		}

		public string GenerateHostProfileKey(object hostProfileMoRef)
		{
			ThrowArgumentMoRefException(hostProfileMoRef, "HostProfile");
			return GenerateDefaultKey(hostProfileMoRef.GetValue());
		}

		public string GenerateDatacenterKey(object datacenterMoRef)
		{
			ThrowArgumentMoRefException(datacenterMoRef, "Datacenter");
			return GenerateDefaultKey(datacenterMoRef.GetValue());
		}

		public string GenerateDatastoreClusterKey(object datastoreClusterMoRef)
		{
			//SDK: StoragePod Data Object
			ThrowArgumentMoRefException(datastoreClusterMoRef, "StoragePod");
			return GenerateDefaultKey(datastoreClusterMoRef.GetValue());
		}

		public string GenerateDatastoreKey(object datastoreMoRef)
		{
			ThrowArgumentMoRefException(datastoreMoRef, "Datastore");
			return GenerateDefaultKey(datastoreMoRef.GetValue());
		}

		public string GenerateDatastoreInfoKey(string datastoreInfo_Url, object parentDatastoreMoRef)
		{
			// The URL is checked before the datastore reference, so a null URL is reported even
			// when the reference is also bad.
			ThrowArgumentNullException(datastoreInfo_Url, "datastoreInfo_Url");

			// The parent datastore key already carries the host prefix, and GenerateDefaultKey
			// adds it again along with the suffix, so the host appears twice. Example: host
			// "vc01", datastore value "ds-7" and URL "u1" give "vc01_vc01_ds-7u1_DatastoreInfo".
			return GenerateDefaultKey(GenerateDatastoreKey(parentDatastoreMoRef) + datastoreInfo_Url, "DatastoreInfo");
		}

		public string GenerateHostNasVolumeKey(string hostNasVolume_RemotePath, string parentDatastoreInfo_Url, object parentDatastoreMoRef)
		{
			ThrowArgumentNullException(hostNasVolume_RemotePath, "hostNasVolumeRemote_Path");
			// Builds on the DatastoreInfo key, so the host name appears three times in the final
			// key, and the remote path follows the URL with no separator. The VMFS volume and SCSI
			// partition keys below nest the same way.
			string datastore_key = GenerateDatastoreInfoKey(parentDatastoreInfo_Url, parentDatastoreMoRef);
			return GenerateDefaultKey(datastore_key + hostNasVolume_RemotePath, "HostNasVolume");
		}

		public string GenerateHostVmfsVolumeKey(string hostVmfsVolume_UUID, string parentDatastoreInfo_Url, object parentDatastoreMoRef)
		{
			ThrowArgumentNullException(hostVmfsVolume_UUID, "hostVmfsVolume_UUID");
			string datastore_key = GenerateDatastoreInfoKey(parentDatastoreInfo_Url, parentDatastoreMoRef);
			return GenerateDefaultKey(datastore_key + hostVmfsVolume_UUID, "HostVmfsVolume");
		}

		public string GenerateDatastoreSummaryKey(string datastoreSummaryUrl, object parentDatastoreMoRef)
		{
			ThrowArgumentNullException(datastoreSummaryUrl, "datastoreSummaryUrl");
			// Uses the plain datastore key rather than the DatastoreInfo key, so the host appears
			// twice here, not three times.
			string datastore_key = GenerateDatastoreKey(parentDatastoreMoRef);
			return GenerateDefaultKey(datastore_key + datastoreSummaryUrl, "DatastoreSummary");
		}

		public string GenerateDatastoreScsiDiskPartitionKey(string hostScsiDiskPartition_DiskName, string parentDatastoreInfo_Url, object parentDatastoreMoRef)
		{
			ThrowArgumentNullException(hostScsiDiskPartition_DiskName, "hostScsiDiskPartition_DiskName");
			string datastore_key = GenerateDatastoreInfoKey(parentDatastoreInfo_Url, parentDatastoreMoRef);
			return GenerateDefaultKey(datastore_key + hostScsiDiskPartition_DiskName, "HostScsiDiskPartition");
		}

		public string GenerateDistributedVirtualSwitchKey(object dvSwitchMoRef)
		{
			// The required type is "DistributedVirtualSwitch" only when the object's own type
			// matches that, ignoring case. Every other type is checked against
			// "EvtetoDistributedVirtualSwitch", so both switch types pass.
			ThrowArgumentMoRefException(dvSwitchMoRef, dvSwitchMoRef.GetMoType().Equals("DistributedVirtualSwitch", StringComparison.InvariantCultureIgnoreCase) ? "DistributedVirtualSwitch" : "EvtetoDistributedVirtualSwitch");
			return GenerateDefaultKey(dvSwitchMoRef.GetValue());
		}

		public string GenerateDistributedVirtualPortgroupKey(object dvPortgroupMoRef)
		{
			ThrowArgumentMoRefException(dvPortgroupMoRef, "DistributedVirtualPortgroup");
			return GenerateDefaultKey(dvPortgroupMoRef.GetValue());
		}

		public string GenerateDistributedVirtualPortKey(string dbPort_PortGroupKey, string dvPort_Key)
		{
			ThrowArgumentNullException(dvPort_Key, "dvPort_Key");
			ThrowArgumentNullException(dbPort_PortGroupKey, "dbPort_PortGroupKey");
			// Built only from the two string keys, not from a reference object. Example: host
			// "vc01", portgroup key "pg-3" and port "15" give "vc01_pg-3_dvPort_15".
			return GenerateDefaultKey(dbPort_PortGroupKey + "_dvPort_" + dvPort_Key);
		}

		public string GenerateHostSystemKey(object hostMoRef)
		{
			ThrowArgumentMoRefException(hostMoRef, "HostSystem");
			return GenerateDefaultKey(hostMoRef.GetValue());
		}

		public string GenerateMultipathInfoKey(object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			// The host value comes first and the fixed word second, giving one multipath-info key
			// per host, for example "vc01_host-9_MultiPathInfo".
			return GenerateDefaultKey(parentHostMoRef.GetValue(), "MultiPathInfo");
		}

		public string GenerateHostMultipathInfoLogicalUnitKey(string lunUnit_Id, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(lunUnit_Id, "lunUnit_Id");
			// Host value and LUN id are joined with no separator before the type suffix, for
			// example "vc01_host-9lun1_HostMultipathInfoLogicalUnit".
			return GenerateDefaultKey(parentHostMoRef.GetValue() + lunUnit_Id, "HostMultipathInfoLogicalUnit");
		}

		public string GenerateHostMultipathInfoPathKey(string path_Key, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(path_Key, "path_Key");
			// The order is reversed from the logical-unit key: the path key comes first and the
			// host value becomes the suffix, for example "vc01_p1_host-9".
			return GenerateDefaultKey(path_Key, parentHostMoRef.GetValue());
		}

		public string GenerateSCSITopologyKey(object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			return GenerateDefaultKey(parentHostMoRef.GetValue(), "SCSITopology");
		}

		public string GenerateHostScsiTopologyInterfaceKey(string adapter_Key, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(adapter_Key, "adapter_Key");
			// As with the path key, the element key comes before the host value. The interface,
			// target and LUN topology keys all use this layout, so equal element keys on two hosts
			// still give distinct keys.
			return GenerateDefaultKey(adapter_Key, parentHostMoRef.GetValue());
		}

		public string GenerateHostScsiTopologyTargetKey(string target_Key, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(target_Key, "target_Key");
			return GenerateDefaultKey(target_Key, parentHostMoRef.GetValue());
		}

		public string GenerateHostScsiTopologyLunKey(string lun_key, object parentHost)
		{
			ThrowArgumentMoRefException(parentHost, "HostSystem");
			ThrowArgumentNullException(lun_key, "lun_key");
			return GenerateDefaultKey(lun_key, parentHost.GetValue());
		}

		public string GenerateHostInternetScsiTargetTransportKey(string transport_iScsiName, string transport_address0, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(transport_iScsiName, "transport_iScsiName");
			string return_key = string.Empty;

			if (!string.IsNullOrEmpty(transport_address0))
			{
				return_key = GenerateDefaultKey(parentHostMoRef.GetValue() + transport_address0 + transport_iScsiName);
			}
			else
			{
				return_key = GenerateDefaultKey(parentHostMoRef.GetValue() + transport_iScsiName);
			}

			return return_key;
		}

		public string GenerateHostPlugStoreTopologyKey(object parentHost)
		{
			ThrowArgumentMoRefException(parentHost, "HostSystem");
			// The fixed word is appended straight to the host value with no separator, giving one
			// plug-store topology key per host.
			return GenerateDefaultKey(parentHost.GetValue() + "HostPlugStoreTopology");
		}

		public string GenerateHostPlugStoreTopologyAdapterKey(string adapter_key, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(adapter_key, "adapter_key");
			// The adapter, device, path, plugin and target keys of the plug-store topology all put
			// the element key straight after the host value with no separator or type suffix, for
			// example "vc01_host-9key-1".
			return GenerateDefaultKey(parentHostMoRef.GetValue() + adapter_key);
		}

		public string GenerateHostPlugStoreTopologyDeviceKey(string device_key, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(device_key, "device_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue() + device_key);
		}

		public string GenerateHostPlugStoreTopologyPathKey(string path_key, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(path_key, "path_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue() + path_key);
		}

		public string GenerateHostPlugStoreTopologyPluginKey(string plugin_key, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(plugin_key, "plugin_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue() + plugin_key);
		}

		public string GenerateHostPlugStoreTopologyTargetKey(string target_key, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(target_key, "target_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue() + target_key);
		}

		public string GenerateFileSystemVolumeInfoKey(object parentHost)
		{
			ThrowArgumentMoRefException(parentHost, "HostSystem");
			// One file-system volume info key per host: the host value followed by a fixed suffix.
			return GenerateDefaultKey(parentHost.GetValue(), "FileSystemVolumeInfo");
		}

		public string GenerateHostVmfsFileSysteVolumeKey(string fsMountInfo_volume_uuid, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(fsMountInfo_volume_uuid, "fsMountInfo_volume_uuid");
			// The VMFS variant joins host value and volume UUID. The NAS variant below uses only
			// the remote path, so its key has no host part other than the HostName prefix.
			return GenerateDefaultKey(parentHostMoRef.GetValue() + fsMountInfo_volume_uuid, "HostFileSystemMountInfo");
		}

		public string GenerateHostNasFileSystemVolumeKey(string fsMountInfo_volume_remotePath)
		{
			ThrowArgumentNullException(fsMountInfo_volume_remotePath, "fsMountInfo_volume_remotePath");
			return GenerateDefaultKey(fsMountInfo_volume_remotePath, "HostFileSystemMountInfo");
		}

		public string GenerateHostVmfsMountInfoKey(string mountInfo_mountInfo_path, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(mountInfo_mountInfo_path, "mountInfo_mountInfo_path");
			// Uses the "HostMountInfo" suffix, which differs from the "HostFileSystemMountInfo"
			// suffix of the file-system volume keys above.
			return GenerateDefaultKey(parentHostMoRef.GetValue() + mountInfo_mountInfo_path, "HostMountInfo");
		}

		public string GenerateHostNasMountInfoKey(string mountInfo_volume_remotePath, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(mountInfo_volume_remotePath, "mountInfo_volume_remotePath");
			// The NAS mount key has no type suffix, unlike the VMFS mount key above.
			return GenerateDefaultKey(parentHostMoRef.GetValue() + mountInfo_volume_remotePath);
		}

		public string GenerateHostVmfsVolumeKey(string vmfsVolume_uuid, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(vmfsVolume_uuid, "vmfsVolume_uuid");
			// The UUID comes before the host value here, the reverse of the HostMultipathInfo and
			// mount keys above.
			return GenerateDefaultKey(vmfsVolume_uuid + parentHostMoRef.GetValue(), "HostVmfsVolume");
		}

		public string GenerateHostScsiDiskPartitionKey(string scsiPartition_diskName, int scsiPartition_partition, object parentHostMoRef)
		{
			ThrowArgumentMoRefException(parentHostMoRef, "HostSystem");
			ThrowArgumentNullException(scsiPartition_diskName, "scsiPartition_diskName");
			ThrowArgumentNullException(scsiPartition_partition, "scsiPartition_partition");
			// The partition number follows the disk name with no separator. Example: disk "d1",
			// partition 3 on "host-9" gives "vc01_host-9d13_HostScsiDiskPartition".
			return GenerateDefaultKey(parentHostMoRef.GetValue() + scsiPartition_diskName + scsiPartition_partition, "HostScsiDiskPartition");
		}

		public string GenerateHostNasVolumeKey(string nasVolume_remotePath, object parentHost)
		{
			ThrowArgumentMoRefException(parentHost, "HostSystem");
			ThrowArgumentNullException(nasVolume_remotePath, "nasVolume_remotePath");
			// This two-argument overload keys the NAS volume by host, while the three-argument
			// overload above keys it by datastore info.
			return GenerateDefaultKey(parentHost.GetValue() + nasVolume_remotePath, "HostNasVolume");
		}

		/// <summary>
		/// The six iSCSI HBA keys below differ only in their fixed suffix. Each pairs the adapter
		/// key with a word naming the property set, so one adapter yields six distinct keys.
		/// </summary>
		public string GenerateHostInternetScsiHbaAuthenticationCapabilitiesKey(string internetScsi_key)
		{
			ThrowArgumentNullException(internetScsi_key, "internetScsi_key");
			return GenerateDefaultKey(internetScsi_key, "HostInternetScsiHbaAuthenticationCapabilities");
		}

		public string GenerateHostInternetScsiHbaAuthenticationPropertiesKey(string internetScsi_key)
		{
			ThrowArgumentNullException(internetScsi_key, "internetScsi_key");
			return GenerateDefaultKey(internetScsi_key, "HostInternetScsiHbaAuthenticationProperties");
		}

		public string GenerateHostInternetScsiHbaDiscoveryCapabilitiesKey(string internetScsi_key)
		{
			ThrowArgumentNullException(internetScsi_key, "internetScsi_key");
			return GenerateDefaultKey(internetScsi_key, "HostInternetScsiHbaDiscoveryCapabilities");
		}

		public string GenerateHostInternetScsiHbaDiscoveryPropertiesKey(string internetScsi_key)
		{
			ThrowArgumentNullException(internetScsi_key, "internetScsi_key");
			return GenerateDefaultKey(internetScsi_key, "HostInternetScsiHbaDiscoveryProperties");
		}

		public string GenerateHostInternetScsiHbaIPCapabilitiesKey(string internetScsi_key)
		{
			ThrowArgumentNullException(internetScsi_key, "internetScsi_key");
			return GenerateDefaultKey(internetScsi_key, "HostInternetScsiHbaIPCapabilities");
		}

		public string GenerateHostInternetScsiHbaIPPropertiesKey(string internetScsi_key)
		{
			ThrowArgumentNullException(internetScsi_key, "internetScsi_key");
			return GenerateDefaultKey(internetScsi_key, "HostInternetScsiHbaIPProperties");
		}

		public string GenerateHostScsiDiskKey(string scsiDisk_key, object parentHostMoRef)
		{
			ThrowArgumentNullException(scsiDisk_key, "scsiDisk_key");
			// Only the key string is checked. The host value comes first and the disk key is the
			// suffix, for example "vc01_host-9_key-1". The LUN and HBA keys below use the same
			// layout.
			return GenerateDefaultKey(parentHostMoRef.GetValue(), scsiDisk_key);
		}

		public string GenerateHostScsiLunKey(string scsiLun_key, object parentHostMoRef)
		{
			ThrowArgumentNullException(scsiLun_key, "scsiLun_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue(), scsiLun_key);
		}

		public string GenerateHbaKey(string hba_key, object parentHostMoRef)
		{
			ThrowArgumentNullException(hba_key, "hba_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue(), hba_key);
		}

		public string GenerateNetworkKey(string portgroup_key, object parentHostMoRef)
		{
			ThrowArgumentNullException(portgroup_key, "portgroup_key");
			// The network, physical NIC, virtual switch and virtual NIC keys join the host value
			// and the element key with a dot, for example "vc01_host-9.vSwitch0".
			return GenerateDefaultKey(parentHostMoRef.GetValue() + "." + portgroup_key);
		}

		public string GeneratePhysicalNicKey(string pnic_key, object parentHostMoRef)
		{
			ThrowArgumentNullException(pnic_key, "pnic_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue() + "." + pnic_key);
		}

		public string GenerateHostVirtualSwitchKey(string vSwitch_key, object parentHostMoRef)
		{
			ThrowArgumentNullException(vSwitch_key, "vSwitch_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue() + "." + vSwitch_key);
		}

		public string GenerateHostVirtualNicKey(string vnic_key, object parentHostMoRef)
		{
			ThrowArgumentNullException(vnic_key, "vnic_key");
			return GenerateDefaultKey(parentHostMoRef.GetValue() + "." + vnic_key);
		}

		public string GenerateServiceNicKey(object parentHost)
		{
			ThrowArgumentMoRefException(parentHost, "HostSystem");
			// One service NIC key per host, made by appending a fixed word straight to the host
			// value.
			return GenerateDefaultKey(parentHost.GetValue() + "VMotion");
		}

		public string GenerateLegacyLicenseKey()
		{
			// Takes no input, so each HostName has exactly one such key, for example
			// "vc01_License".
			return GenerateDefaultKey("License");
		}

		public string GeneratePermissionKey(string permission_principal, object objectFromMoRef, int index)
		{
			// The + binds tighter than ??, so only a null principal is replaced, by "Not set"
			// followed by the index. Example: a null principal at index 2 on value "group-d1"
			// gives "vc01_group-d1_permission_Not set2". A non-null principal ignores the index.
			var principal = permission_principal ?? "Not set" + index;
			return GenerateDefaultKey(objectFromMoRef.GetValue() + "_permission_" + principal);
		}

		public string GenerateBaselineKey(int baselineId)
		{
			// Example: id 42 gives "vc01_baseline-42".
			return GenerateDefaultKey(string.Format("{0}-{1}", "baseline", baselineId));
		}

		public string GenerateRoleKey(int permissionRole_roleId)
		{
			ThrowArgumentNullException(permissionRole_roleId, "permissionRole_roleId");
			// Produces keys such as "vc01_role 5". The user and privilege keys below use the same
			// word, space and id shape.
			return GenerateDefaultKey("role " + permissionRole_roleId);
		}

		public string GenerateUserKey(string permission_principal)
		{
			ThrowArgumentNullException(permission_principal, "permission_principal");
			return GenerateDefaultKey("user " + permission_principal);
		}

		public string GeneratePrivilegeKey(string privilegeID)
		{
			ThrowArgumentNullException(privilegeID, "privilegeID");
			return GenerateDefaultKey("privilege " + privilegeID);
		}

		public string GenerateResourcePoolKey(object resourcePoolMoRef)
		{
			ThrowArgumentMoRefException(resourcePoolMoRef, "ResourcePool");
			return GenerateDefaultKey(resourcePoolMoRef.GetValue());
		}

		public string GenerateVirtualAppKey(object virtualAppMoRef)
		{
			ThrowArgumentMoRefException(virtualAppMoRef, "VirtualApp");
			return GenerateDefaultKey(virtualAppMoRef.GetValue());
		}


		public string GenerateVAppEntityConfigInfoKey(string vappConfigInfoType, object vAppMoRef, int index)
		{
			ThrowArgumentMoRefException(vAppMoRef, "VirtualApp");
			ThrowArgumentNullException(vappConfigInfoType, "vappConfigInfoType");
			// Combines the vApp value, the config type and the position index, for example
			// "vc01_vapp-1_T_entityConfig_0".
			return GenerateDefaultKey(vAppMoRef.GetValue() + "_" + vappConfigInfoType + "_entityConfig_" + index);
		}




		public string GenerateVMFileKey(string fileInfoPath, object datastoreMoRef, string directory)
		{
			string temp;
			// Convenience overload that discards the truncation log message.
			return GenerateVMFileKey(fileInfoPath, datastoreMoRef, directory, out temp);
		}


		public string GenerateVMFileKey(string fileInfoPath, object datastoreMoRef, string directory, out string log_msg)
		{
			log_msg = null;
			ThrowArgumentNullException(fileInfoPath, "fileInfoPath");
			// Directory and file path are joined with no separator added between them. The result
			// may then be replaced by the length check.
			string res_key = GenerateDefaultKey(datastoreMoRef.GetValue() + "_VMFile_" + directory + fileInfoPath);
			ValidateFileKeyLength(datastoreMoRef, "_VMFile_", ref log_msg, ref res_key);
			return res_key;
		}

		private void ValidateFileKeyLength(object datastoreMoRef, string type, ref string log_msg, ref string res_key)
		{
			// Keys of 400 characters or fewer pass unchanged, and log_msg keeps the value the
			// caller set, which is null from both callers. Longer keys are rebuilt from the
			// host-and-datastore prefix plus the tail of the old key. The result is then exactly
			// 400 characters long and keeps the end of the path.
			if (res_key != null && res_key.Length > 400)
			{
				var sb = new StringBuilder();

				sb.AppendLine("Key is longer than 400 characters. Truncate key.");
				sb.AppendLine("Old value:");
				sb.AppendLine(res_key);

				var prefix = _hostName.ToLower() + "_" + datastoreMoRef.GetValue() + type;
				// Keeps the last 400 minus prefix-length characters. Example: a 450-character key
				// with a 30-character prefix takes Substring(80), the final 370 characters, giving
				// 30 + 370 = 400.
				res_key = prefix + res_key.Substring(res_key.Length - (400 - prefix.Length));

				sb.AppendLine("New value:");
				sb.AppendLine(res_key);
				// The message records both the old and the new value, so the caller can report
				// what was cut.
				log_msg = sb.ToString();
			}
		}

		public string GenerateVMMetaFileKey(object datastore, string directory)
		{
			string temp;
			// Convenience overload that discards the truncation log message.
			return GenerateVMMetaFileKey(datastore, directory, out temp);
		}

		public string GenerateVMMetaFileKey(object datastore, string directory, out string log_msg)
		{
			log_msg = null;
			ThrowArgumentNullException(directory, "directory");
			// Meta-file keys use only the datastore value and the directory. The marker passed to
			// the length check matches the one used here, so a truncated key keeps the
			// "_NonVMFile_" marker in its rebuilt prefix.
			string res_key = GenerateDefaultKey(datastore.GetValue() + "_NonVMFile_" + directory);
			ValidateFileKeyLength(datastore, "_NonVMFile_", ref log_msg, ref res_key);
			return res_key;
		}

		public string GenerateVirtualMachineKey(object vmMoRef)
		{
			ThrowArgumentMoRefException(vmMoRef, "VirtualMachine");
			return GenerateDefaultKey(vmMoRef.GetValue());
		}

		public string GenerateDatastoreUsageKey(object datastoreUsage_DatastoreMoRef, object vmMoRef)
		{
			ThrowArgumentMoRefException(vmMoRef, "VirtualMachine");
			ThrowArgumentNullException(datastoreUsage_DatastoreMoRef, "datastoreUsageDatastore");

			// Both parts carry the host prefix, so it appears twice: VM "vm-4" and datastore
			// "ds-7" give "vc01_vm-4usagevc01_ds-7". The datastore reference is only null-checked
			// here, and its type is checked inside GenerateDatastoreKey.
			var vm = GenerateVirtualMachineKey(vmMoRef);
			var ds = GenerateDatastoreKey(datastoreUsage_DatastoreMoRef);

			return vm + "usage" +  ds;
		}

		public string GenerateVirtualDiskKey(string virtualDiskType, object vmMoRef, int index)
		{
			ThrowArgumentMoRefException(vmMoRef, "VirtualMachine");
			ThrowArgumentNullException(virtualDiskType, "virtualDiskType");
			// The disk type and index are appended to the VM key with no separators, so
			// "vc01_vm-4", "Disk" and 0 give "vc01_vm-4Disk0".
			return GenerateVirtualMachineKey(vmMoRef) + virtualDiskType + index;
		}

		public string GenerateNetworkDisconnectedKey(object hostMoRef)
		{
			ThrowArgumentMoRefException(hostMoRef, "HostSystem");
			// A fixed pseudo port-group name after the host value gives one disconnected-networks
			// key per host.
			return GenerateDefaultKey(hostMoRef.GetValue() + "." + "Cyleno.Pseudo.Port.Group.Disconnected.Networks");
		}

		public string GenerateOvfSectionKey(object vmMoRef, object vmConfigInfo, int index)
		{
			ThrowArgumentNullException(vmConfigInfo, "vmConfigInfo");
			// The full runtime type name of the config object becomes part of the key. The OVF
			// section, property info and product info keys differ only in their marker word.
			return GenerateDefaultKey(vmMoRef.GetValue() + "_" + vmConfigInfo.GetType() + "_ovfSection_" + index);
		}

		public string GenerateVAppPropertyInfoKey(object vmMoRef, object vmConfigInfo, int index)
		{
			ThrowArgumentNullException(vmConfigInfo, "vmConfigInfo");
			return GenerateDefaultKey(vmMoRef.GetValue() + "_" + vmConfigInfo.GetType() + "_propertyInfo_" + index);
		}

		public string GenerateVAppProductInfoKey(object vmMoRef, object vmConfigInfo, int index)
		{
			ThrowArgumentNullException(vmConfigInfo, "vmConfigInfo");
			return GenerateDefaultKey(vmMoRef.GetValue() + "_" + vmConfigInfo.GetType() + "_productInfo_" + index);
		}

		public string GenerateSnapshotKey(object snapshotMoRef)
		{
			ThrowArgumentNullException(snapshotMoRef, "snapshotMoRef");
			//MORef : Value = 1777-snapshot-8204, Type = VirtualMachineSnapshot
			return GenerateDefaultKey(snapshotMoRef.GetValue());
		}

		public string GenerateBusinessViewKey()
		{
			// A constant with no host prefix, so business-view keys are the same whatever HostName
			// holds.
			return "BusinessView";
		}

		public string GenerateBusinessViewGroupKey(string categoryName, short objectType, string groupName)
		{
			ThrowArgumentNullException(categoryName, "categoryName");
			ThrowArgumentNullException(groupName, "groupName");
			string businessViewKey = GenerateBusinessViewKey();
			// Example: category "Dept", object type 3 and group "Sales" give
			// "BusinessView_Dept_3_Sales"; the short is written as its number.
			return String.Format("{0}_{1}_{2}_{3}", businessViewKey, categoryName, objectType, groupName);
		}

		public string GenerateBusniessViewCategoryKey(string categoryName, short objectType)
		{
			ThrowArgumentNullException(categoryName, "categoryName");
			string businessViewKey = GenerateBusinessViewKey();
			return String.Format("{0}_{1}_{2}", businessViewKey, categoryName, objectType);
		}

		public string GenerateBusinessViewRuleKey(int ruleID)
		{
			string businessViewKey = GenerateBusinessViewKey();
			// Example: rule 12 gives "BusinessView_12".
			return String.Format("{0}_{1}", businessViewKey, ruleID.ToString());
		}

		public string GenerateBusinessViewServerInfoKey(string serverInfoName)
		{
			ThrowArgumentNullException(serverInfoName, "serverInfoName");
			// Server-info and dashboard-info keys are the name placed directly after a fixed word,
			// with no separator and no host prefix.
			return String.Format("serverInfo{0}", serverInfoName);
		}

		public string GenerateBusinessViewDashboardInfoKey(string dashboardInfoName)
		{
			ThrowArgumentNullException(dashboardInfoName, "dashboardInfoName");
			return String.Format("dashboardInfo{0}", dashboardInfoName);
		}

		public string GenerateCustomFieldDefKey(int customFieldDef_key)
		{
			// Example: field key 101 gives "vc01_101".
			return GenerateDefaultKey(customFieldDef_key.ToString());
		}

		/// <summary>
		/// The core key shape used by most methods above: lowercased host, an underscore, then the
		/// argument. It throws if HostName was never assigned.
		/// </summary>
		public string GenerateDefaultKey(string arg1)
		{
			return _hostName.ToLower() + "_" + arg1;
		}

		/// <summary>
		/// Calls with two strings bind to this overload rather than the params version, giving
		/// "host_a_b".
		/// </summary>
		public string GenerateDefaultKey(string arg1, string arg2)
		{
			return _hostName.ToLower() + "_" + arg1 + "_" + arg2;
		}

		public string GenerateDefaultKey(params string[] args)
		{
			// Handles three or more parts or an array. An empty array yields just the host
			// followed by a trailing underscore.
			return _hostName.ToLower() + "_" + String.Join("_", args);
		}

		#region ExceptionHandling
		private void ThrowArgumentNullException(object o, string paramName)
		{
			// Takes object so that strings, references and boxed values can all be passed. The
			// message carries debugPrefix and the parameter name, or an empty name when none is
			// given.
			if (o == null)
			{
				string msg = debugPrefix + " " + (paramName ?? String.Empty) + " Argument cannot be null";
				throw new ArgumentNullException(paramName, msg);
			}
		}

		private void ThrowArgumentMoRefException(object moRef, string requiredType)
		{
			// The null check must come first, because the type lookup is called on the reference.
			ThrowArgumentNullException(moRef, "moRef");
			string moType = moRef.GetMoType();
			// The comparison ignores case, so "hostsystem" passes a "HostSystem" requirement. A
			// mismatch throws InvalidOperationException naming both the type found and the type
			// required.
			if (String.Compare(moType, requiredType, StringComparison.InvariantCultureIgnoreCase) != 0)
			{
				throw new InvalidOperationException(string.Format("{0} Cannot create Key for object type {1} because {2} expected", debugPrefix, moType, requiredType));
			}
		}
		#endregion


		//*** SCVMM UNIVERSAL SECTION ***

		/// <summary>
		/// Gets an hv host group key without a prefix.
		/// </summary>
		/// <returns>the part of the given key without a prefix</returns>
		private string getKeyWithoutPrefix(string key)
		{
			// Drops everything up to and including the first underscore, so "HvHost_srv01_x" gives
			// "srv01_x". With no underscore IndexOf returns -1, so the whole key is returned; a
			// null key throws.
			return key.Substring(key.IndexOf('_') + 1);
		}

		public string GenerateSCVMM_VMKey(object vmid, object hostName, object name)
		{
			// SCVMM VM keys have no host prefix. The host name is lowercased when present and
			// becomes empty when null, which gives for example "id1__vm" with two underscores.
			return String.Format("{0}_{1}_{2}",
				vmid,
				(hostName != null ? hostName.ToString().ToLower() : String.Empty),
				name
			);
		}

		public string GenerateHVVMKey(string scvmmId, string vmGuid, string hostKey)
		{
			// Picks the identity in this order: the SCVMM id when it is non-empty; otherwise the
			// VM GUID alone when hostKey is empty; otherwise the GUID followed by the host key
			// with its first segment stripped. Example: GUID "g1" and host key "HvHost_srv01" give
			// "HvVirtualMachine_g1_srv01".
			return String.Format("{0}_{1}",
				"HvVirtualMachine",
				(!String.IsNullOrEmpty(scvmmId) ? scvmmId : (String.IsNullOrEmpty(hostKey) ? vmGuid : String.Format("{0}_{1}", vmGuid, getKeyWithoutPrefix(hostKey))))
			);
		}

		public string GenerateHVHostKey(string hostName, string parentKey)
		{
			// The parent key is appended only when it is non-empty, giving "HvHost_srv01" or
			// "HvHost_srv01_cl1".
			return String.Format("{0}_{1}", "HvHost", String.IsNullOrEmpty(parentKey) ? hostName : String.Format("{0}_{1}", hostName, parentKey));
		}

		public string GenerateHVVirtualDriveKey(string vmKey, string driveType, string controller, string location)
		{
			// The VM key loses its first segment, so "HvVirtualMachine_g1" contributes "g1". The
			// location is appended only when a controller is present, and a location without a
			// controller is dropped. Example: "HvVirtualDrive_g1_IDE_0_1".
			string result = String.Format("{0}_{1}_{2}", "HvVirtualDrive", getKeyWithoutPrefix(vmKey), driveType);
			if (!String.IsNullOrEmpty(controller))
			{
				result = String.Format("{0}_{1}", result, controller);
				if (!String.IsNullOrEmpty(location))
				{
					result = String.Format("{0}_{1}", result, location);
				}
			}

			return result;
		}

		public string GenerateHVHostGroupKey(string serverName, string hgGuid)
		{
			// Unlike most HV keys, the server name comes first and the type word second; the SCVMM
			// server key below does the same.
			return String.Format("{0}_{1}_{2}", serverName, "HvHostGroup", hgGuid);
		}

		public string GenerateSCVMMServerKey(string serverName)
		{
			return String.Format("{0}_{1}", serverName, "HvScVmmServer");
		}

		public string GenerateHVClusterKey(string clusterName)
		{
			// Only the cluster key lowercases its name. The storage, storage pool and CSV keys
			// below use the cluster name as given.
			return String.Format("{0}_{1}", "HvCluster", clusterName.ToLower());
		}

		public string GenerateHVClusterStorageKey(string clusterName, string storageName)
		{
			return String.Format("{0}_{1}_{2}", "HvClusterDisk", clusterName, storageName);
		}

		public string GenerateHVClusterStoragePoolKey(string clusterName, string storagePoolName)
		{
			return String.Format("{0}_{1}_{2}", "HvClusterStoragePool", clusterName, storagePoolName);
		}

		public string GenerateHVHostStorageKey(string hostKey, string index, string labels)
		{
			// Index and labels are joined with no separator. Example: host key "HvHost_srv01",
			// index "2" and labels "CD" give "HvPhysicalDisk_srv01_2CD".
			return String.Format("{0}_{1}_{2}{3}", "HvPhysicalDisk", getKeyWithoutPrefix(hostKey), index, labels);
		}

		public string GenerateHVDiskPartitionKey(string serverName, string diskPartitionName)
		{
			// The server argument goes through getKeyWithoutPrefix, so "HvHost_srv01" contributes
			// "srv01", while a plain name with no underscore is kept whole. The logical disk, host
			// network and adapter keys below do the same.
			return String.Format("{0}_{1}_{2}", getKeyWithoutPrefix(serverName), "HvDiskPartition", diskPartitionName);
		}

		public string GenerateHVLogicalDiskKey(string serverName, string parentName, string logicalDiskName)
		{
			return String.Format("{0}_{1}_{2}_{3}", getKeyWithoutPrefix(serverName), "HvLogicalDisk", parentName, logicalDiskName);
		}

		public string GenerateHVCsvDiskKey(string clusterName, string csvRelativePath)
		{
			return String.Format("{0}_{1}_{2}", "HvCsvDisk", clusterName, csvRelativePath);
		}

		public string GenerateHVClusterNetworkKey(string serverName, string clusterName, string networkName)
		{
			// The server name is used as given, with no prefix stripping, and is followed by the
			// type word, the cluster and the network.
			return String.Format("{0}_{1}_{2}_{3}", serverName, "HvClusterNetwork", clusterName, networkName);
		}

		public string GenerateHVVMNetworkKey(string vmKey, string networkName, string networkAddress)
		{
			string result = String.Format("{0}_{1}_{2}", "HvVmNetwork", getKeyWithoutPrefix(vmKey), networkName);
			if (!String.IsNullOrEmpty(networkAddress))
			{
				result = String.Format("{0}_{1}", result, networkAddress);
			}

			return result;
		}

		public string GenerateHVHostNetworkKey(string serverName, string switchName)
		{
			return String.Format("{0}_{1}_{2}", getKeyWithoutPrefix(serverName), "HvHostNetwork", switchName);
		}

		public string GenerateHVHostNetworkAdapterKey(string serverName, string adapterName)
		{
			return String.Format("{0}_{1}_{2}", getKeyWithoutPrefix(serverName), "HvHostNetworkAdapter", adapterName);
		}

		public string GenerateHVCustomPropertyKey(string serverName, string propName)
		{
			return String.Format("{0}_{1}_{2}", serverName, "HvCustomProperty", propName);
		}

		public string GenerateHVShareHostKey(string shareHostName, string parentName)
		{
			// Share-host keys and share keys both carry the share host name and its parent. A
			// share key puts the share name in front of that pair.
			return String.Format("{0}_{1}_{2}", "HvShareHost", shareHostName, parentName);
		}

		public string GenerateHVShareKey(string shareName, string shareHostName, string shareHostParentName)
		{
			return String.Format("{0}_{1}_{2}_{3}", "HvShare", shareName, shareHostName, shareHostParentName);
		}

		public string GenerateBackupServerKey(string bsName, string emName)
		{
			// Both names are lowercased invariantly, and the enterprise manager part is added only
			// when present. A null server name throws on the lowercasing call.
			if (!String.IsNullOrEmpty(emName))
			{
				return String.Format("CylenoBpServer_{0}_{1}", bsName.ToLowerInvariant(), emName.ToLowerInvariant());
			}
			return String.Format("CylenoBpServer_{0}", bsName.ToLowerInvariant());
		}

		public string GenerateBackupEnterpriseManagerKey(string emName)
		{
			// A null name throws on the lowercasing call.
			return String.Format("CylenoBpEM_{0}", emName.ToLowerInvariant());
		}

		public string GenerateVbmEntityKey(string morefType, string morefValue)
		{
			// moref type may be null or empty
			if (!string.IsNullOrEmpty(morefType))
			{
				// Example: type "Vm" and value "v-1" give "Vm_v-1". Without a type, the value
				// stands alone.
				return morefType + "_" + morefValue;
			}
			return morefValue;
		}

		public string GenerateBackupObjectKey(string type, string instanceUid, string parentKey = null)
		{
			// With a parent, the parent's first segment is stripped and the rest appended.
			// Example: type "Job", uid "u1" and parent "Repo_r7" give "Job_u1_r7".
			if (!string.IsNullOrEmpty(parentKey))
			{
				return String.Format("{0}_{1}_{2}",
					type,
					instanceUid,
					getKeyWithoutPrefix(parentKey)
					);
			}
			else
			{
				return String.Format("{0}_{1}",
							type,
							instanceUid);
			}
		}

		/// <summary>
		/// Constructs a key for a given organization.
		/// </summary>
		/// <param name="href">The href for the object.</param>
		/// <returns>An object key for a given organization.</returns>
		public string ForOrganization(string href)
		{
			if (href == null)
			{
				throw new ArgumentNullException("href");
			}

			// The first occurrence of the marker is used. Only its leading slash is skipped, so
			// the segment name stays in the key, and the remaining slashes become dashes:
			// ".../api/org/a1" gives "vc01_org-a1".
			int index = href.IndexOf("/org/");

			if (index < 0)
			{
				throw new InvalidOperationException($"Can not find /org/ in {href}.");
			}

			string path = href.Substring(index + 1);
			return this._hostName + "_" + path.Replace('/', '-');
		}

		/// <summary>
		/// Constructs a key for a given network pool.
		/// </summary>
		/// <param name="href">The href for the object.</param>
		/// <returns>An object key for a given network pool.</returns>
		public string ForNetworkPool(string href)
		{
			if (href == null)
			{
				throw new ArgumentNullException("href");
			}

			// Cuts the path the same way as ForOrganization, keeping the segment name, so
			// ".../networkPool/p1" gives "vc01_networkPool-p1".
			int index = href.IndexOf("/networkPool/");

			if (index < 0)
			{
				throw new InvalidOperationException($"Can not find /networkPool/ in {href}.");
			}

			string path = href.Substring(index + 1);
			return this._hostName + "_" + path.Replace('/', '-');
		}

		/// <summary>
		/// Constructs a key for a given catalog.
		/// </summary>
		/// <param name="href">The href for the object.</param>
		/// <returns>An object key for a given catalog.</returns>
		public string ForCatalog(string href)
		{
			if (href == null)
			{
				throw new ArgumentNullException("href");
			}

			// Cuts the path the same way as ForOrganization, so ".../catalog/c1" gives
			// "vc01_catalog-c1".
			int index = href.IndexOf("/catalog/");

			if (index < 0)
			{
				throw new InvalidOperationException($"Can not find /catalog/ in {href}.");
			}

			string path = href.Substring(index + 1);
			return this._hostName + "_" + path.Replace('/', '-');
		}

		/// <summary>
		/// Constructs a key for a given user.
		/// </summary>
		/// <param name="href">The href for the object.</param>
		/// <returns>An object key for a given user.</returns>
		public string ForUser(string href)
		{
			if (href == null)
			{
				throw new ArgumentNullException("href");
			}

			// Cuts the path the same way as ForOrganization, so ".../user/u1" gives
			// "vc01_user-u1".
			int index = href.IndexOf("/user/");

			if (index < 0)
			{
				throw new InvalidOperationException($"Can not find /user/ in {href}.");
			}

			string path = href.Substring(index + 1);
			return this._hostName + "_" + path.Replace('/', '-');
		}

		/// <summary>
		/// Constructs a key for a given vApp.
		/// </summary>
		/// <param name="href">The href for the object.</param>
		/// <returns>An object key for a given vApp.</returns>
		public string ForVApp(string href)
		{
			// Delegates to the shared vApp-or-VM path cut.
			return ForVAppOrVM(href);
		}

		private string ForVAppOrVM(string href)
		{
			if (href == null)
			{
				throw new ArgumentNullException("href");
			}

			int index = href.IndexOf("/vApp/");

			if (index < 0)
			{
				throw new InvalidOperationException($"Can not find /vApp/ in {href}.");
			}

			// Unlike the organization-style keys, the whole marker is dropped, so
			// ".../vApp/vapp-1" gives "vc01_vapp-1" with no "vApp-" part.
			string path = href.Substring(index + "/vApp/".Length);
			return this._hostName + "_" + path.Replace('/', '-');
		}

		/// <summary>
		/// Constructs a key for a given vApp template.
		/// </summary>
		/// <param name="href">The href for the object.</param>
		/// <returns>An object key for a given vApp template.</returns>
		public string ForVAppTemplate(string href)
		{
			if (href == null)
			{
				throw new ArgumentNullException("href");
			}

			int index = href.IndexOf("/vAppTemplate/");

			if (index < 0)
			{
				throw new InvalidOperationException($"Can not find /vAppTemplate/ in {href}.");
			}

			// Drops the whole marker, as the vApp key does, so ".../vAppTemplate/t1" gives
			// "vc01_t1".
			string path = href.Substring(index + "/vAppTemplate/".Length);
			return this._hostName + "_" + path.Replace('/', '-');
		}




		/// <summary>
		/// Constructs a key for a given organization VDC.
		/// </summary>
		/// <param name="href">The href for the object.</param>
		/// <returns>An object key for a given organization VDC.</returns>
		public string ForOrganizationVDC(string href)
		{
			if (href == null)
			{
				throw new ArgumentNullException("href");
			}

			// Keeps the segment name like ForOrganization, so ".../vdc/v1" gives "vc01_vdc-v1".
			int index = href.IndexOf("/vdc/");

			if (index < 0)
			{
				throw new InvalidOperationException($"Can not find /vdc/ in {href}.");
			}

			string path = href.Substring(index + 1);
			return this._hostName + "_" + path.Replace('/', '-');
		}

		/// <summary>
		/// Constructs a key for a given provider VDC.
		/// </summary>
		/// <param name="href">The href for the object.</param>
		/// <returns>An object key for a given provider VDC.
		/// </returns>
		public string ForProviderVDC(string href)
		{
			if (href == null)
			{
				throw new ArgumentNullException("href");
			}

			// The marker is matched exactly in lowercase and its segment name is kept, so
			// ".../providervdc/p1" gives "vc01_providervdc-p1".
			int index = href.IndexOf("/providervdc/");

			if (index < 0)
			{
				throw new InvalidOperationException($"Can not find /providervdc/ in {href}.");
			}

			string path = href.Substring(index + 1);
			return this._hostName + "_" + path.Replace('/', '-');
		}

		/// <summary>
		/// Constructs a key for a given vCloud Director system.
		/// </summary>
		/// <returns>An object key for a given vCloud Director system.</returns>
		public string ForVCD()
		{
			// The host name written twice, for example "vc01_vc01", serves as the single key for
			// the whole system.
			return this._hostName + "_" + this._hostName;
		}

		public string GenerateEvteToTagKey(string tagID)
		{
			// Tag keys are the tag id under the host prefix, for example "vc01_tag-1".
			return GenerateDefaultKey(tagID);
		}

	}
}

/*
 * GetPropertySetByManagedObjectType dispatches on a type name to the matching wrapper class's
 * GetVIPropertyNames or to a local fixed list, passing the API version only to the wrapper
 * classes. Every property and method here builds a new array on each call, so callers may change
 * what they receive without affecting later calls.
 */
using Evteto.Calderex.Vim;
using System;
using System.Collections.Generic;

namespace Cyleno.Visoap;

/// <summary>
/// Static lists of caldeRex property paths to request from the property collector, chosen by managed
/// object type and API version.
/// </summary>
public static class VIPropertySets
{
    /// <summary>
    /// Used as the head of HostSystemCpuCountPropertySet.
    /// </summary>
    public static string[] RootObjectPropertySet => new string[2]
    {
        "name",
        "parent"
    };

    public static string[] CheckPermissionPropertySet => new string[1]
    {
        "configIssue"
    };

    /// <summary>
    /// name and parent followed by hardware.cpuPkg, three entries in all.
    /// </summary>
    public static string[] HostSystemCpuCountPropertySet
    {
        get
        {
            List<string> list = new List<string>();
            list.AddRange(RootObjectPropertySet);
            list.Add("hardware.cpuPkg");
            return list.ToArray();
        }
    }

    public static string[] GetHostDatastoreBrowserPropertySet()
    {
        return new string[1] { "datastore" };
    }

    public static string[] GetHostStorageSystemPropertySet()
    {
        return new string[2] { "storageDeviceInfo", "fileSystemVolumeInfo" };
    }

    /// <summary>
    /// Private; reached only through the StoragePod case below.
    /// </summary>
    private static string[] GetDatastoreClusterPropertySet()
    {
        return new string[7] { "name", "parent", "customValue", "configIssue", "permission", "summary", "podStorageDrsEntry" };
    }

    /// <summary>
    /// Returns null for distributed switches and portgroups, so callers must check for it; any type
    /// not listed, such as HostNetworkSystem or ClusterResourcePool, throws
    /// InvalidOperationException.
    /// </summary>
    public static string[] GetPropertySetByManagedObjectType(string theType, CApiVersion version)
    {
        string[] result;

        // A null theType matches no case and ends in the throwing default.
        switch (theType)
        {
            case VITypeHelper.VirtualMachineType:
                result = VirtualMachine.GetVIPropertyNames(version);
                break;
            case VITypeHelper.NetworkType:
                result = Network.GetVIPropertyNames(version);
                break;
            case VITypeHelper.HostSystemType:
                result = HostSystem.GetVIPropertyNames(version);
                break;
            // The storage system, datastore browser and StoragePod lists ignore version.
            case VITypeHelper.StorageSystemType:
                result = GetHostStorageSystemPropertySet();
                break;
            case VITypeHelper.HostDatastoreBrowserType:
                result = GetHostDatastoreBrowserPropertySet();
                break;
            case VITypeHelper.ComputeResourceType:
                result = ComputeResource.GetVIPropertyNames(version);
                break;
            case VITypeHelper.ClusterComputeResourceType:
                result = ClusterComputeResource.GetVIPropertyNames(version);
                break;
            case VITypeHelper.DatastoreType:
                result = Datastore.GetVIPropertyNames(version);
                break;
            case VITypeHelper.ResourcePoolType:
                result = ResourcePool.GetVIPropertyNames(version);
                break;
            case VITypeHelper.VirtualAppType:
                result = VirtualApp.GetVIPropertyNames(version);
                break;
            // Both distributed types share the null result; no properties are offered for them
            // here.
            case VITypeHelper.DistributedVirtualSwitchType:
            case VITypeHelper.DistributedVirtualPortgroupType:
                result = null;
                break;
            case VITypeHelper.DatacenterType:
                result = Datacenter.GetVIPropertyNames(version);
                break;
            case VITypeHelper.FolderType:
                result = VimFolder.GetVIPropertyNames(version);
                break;
            // Same value as VITypeHelper.DatastoreCluster, written as a literal.
            case "StoragePod":
                result = GetDatastoreClusterPropertySet();
                break;
            default:
                throw new InvalidOperationException("Failed in getting property set for VI entity because requested type: '" + theType + "' is invalid.");
        }

        return result;
    }
}

/*
 * Constants, fixed managed object references and extension tests for the type strings of the
 * caldeRex API, shared by the wrapper classes and VIPropertySets. The traversal lists build on
 * each other: TraversalTypes has eleven entries, TraversalTypes4 appends three to make fourteen,
 * and TraversalTypes5 appends StoragePod for fifteen. Every list and reference is created fresh on
 * each call, so callers can modify results without affecting others. Type tests compare the type
 * field with ==, so a null reference throws.
 */
using Evteto.Calderex.Vim;
using System.Collections.Generic;

namespace Cyleno.Visoap;

/// <summary>
/// Managed object type names as the caldeRex API spells them, plus fixed references and type tests.
/// Matching is exact and case-sensitive.
/// </summary>
public static class VITypeHelper
{
    public const string VirtualMachineType = "VirtualMachine";

    public const string UserDirectoryType = "UserDirectory";

    public const string DatacenterType = "Datacenter";

    public const string ClusterComputeResourceType = "ClusterComputeResource";

    public const string CustomFieldsManagerType = "CustomFieldsManager";

    public const string AuthorizationManagerType = "AuthorizationManager";

    public const string OptionManagerType = "OptionManager";

    public const string ComputeResourceType = "ComputeResource";

    public const string ResourcePoolType = "ResourcePool";

    public const string VirtualAppType = "VirtualApp";

    public const string HostDatastoreBrowserType = "HostDatastoreBrowser";

    public const string HostSystemType = "HostSystem";

    public const string NetworkSystemType = "HostNetworkSystem";

    public const string VmotionSystemType = "HostVMotionSystem";

    public const string DatastoreSystemType = "HostDatastoreSystem";

    /// <summary>
    /// Distinct from DatastoreType; references of this type are matched by IsStorageSystem, not
    /// IsDatastore.
    /// </summary>
    public const string StorageSystemType = "HostStorageSystem";

    public const string FirewallSystemType = "HostFirewallSystem";

    public const string NetworkType = "Network";

    public const string OpaqueNetwork = "OpaqueNetwork";

    public const string DatastoreType = "Datastore";

    public const string ESXApiType = "HostAgent";

    public const string VirtualCenterApiType = "VirtualCenter";

    public const string HostProfilesType = "HostProfile";

    public const string HostProfileManagerType = "HostProfileManager";

    public const string ServiceInstanceType = "ServiceInstance";

    public const string FolderType = "Folder";

    /// <summary>
    /// DistributedVirtualPortType and EvtetoDistributedVirtualSwitchType appear in none of the
    /// traversal lists here.
    /// </summary>
    public const string DistributedVirtualPortType = "DistributedVirtualPort";

    public const string DistributedVirtualPortgroupType = "DistributedVirtualPortgroup";

    public const string DistributedVirtualSwitchType = "DistributedVirtualSwitch";

    public const string EvtetoDistributedVirtualSwitchType = "EvtetoDistributedVirtualSwitch";
    /// <summary>
    /// The API spells datastore clusters as StoragePod; TraversalTypes5 and VIPropertySets use that
    /// literal directly.
    /// </summary>
    public const string DatastoreCluster = "StoragePod";

    /// <summary>
    /// Subset of CollectionTreeTypes: the same first three entries, without ComputeResource and
    /// HostSystem.
    /// </summary>
    public static string[] RootObjectTraversalTypes => new string[3]
    {
        "Datacenter",
        "Folder",
        "ClusterComputeResource"
    };

    /// <summary>
    /// Adds ComputeResource and HostSystem to the three root traversal types.
    /// </summary>
    public static string[] CollectionTreeTypes => new string[5]
    {
        "Datacenter",
        "Folder",
        "ClusterComputeResource",
        "ComputeResource",
        "HostSystem"
    };

    /// <summary>
    /// Same five types as CollectionTreeTypes, with ComputeResource and ClusterComputeResource in
    /// swapped order.
    /// </summary>
    public static string[] CpuCountTraversalTypes => new string[5]
    {
        "Datacenter",
        "Folder",
        "ComputeResource",
        "ClusterComputeResource",
        "HostSystem"
    };

    /// <summary>
    /// Eleven types; VirtualApp, DistributedVirtualSwitch, DistributedVirtualPortgroup and
    /// StoragePod are added only by the versioned lists below.
    /// </summary>
    public static string[] TraversalTypes => new string[11]
    {
        "VirtualMachine",
        "Datacenter",
        "ResourcePool",
        "HostSystem",
        "HostDatastoreBrowser",
        "Datastore",
        "Network",
        "Folder",
        "ComputeResource",
        "ClusterComputeResource",
        "HostStorageSystem"
    };

    /// <summary>
    /// Copies TraversalTypes into a new list on each call, so the three appended types never alter
    /// the base list.
    /// </summary>
    public static string[] TraversalTypes4
    {
        get
        {
            List<string> list = new List<string>(TraversalTypes);
            list.AddRange(new string[3]
            {
                "VirtualApp",
                "DistributedVirtualSwitch",
                "DistributedVirtualPortgroup"
            });
            return list.ToArray();
        }
    }

    /// <summary>
    /// Built from TraversalTypes4 rather than TraversalTypes, so it carries all fourteen earlier
    /// entries plus StoragePod.
    /// </summary>
    public static string[] TraversalTypes5
    {
        get
        {
            List<string> list = new List<string>(TraversalTypes4);
            list.AddRange(new string[1] { "StoragePod" });
            return list.ToArray();
        }
    }

    /// <summary>
    /// Value and type are both the type name, giving a fixed reference built locally with no server
    /// call.
    /// </summary>
    public static ManagedObjectReference GetAuthorizationManagerMOR()
    {
        return Create("AuthorizationManager", "AuthorizationManager");
    }

    public static ManagedObjectReference GetHostProfileManagerMOR()
    {
        return Create("HostProfileManager", "HostProfileManager");
    }

    public static ManagedObjectReference GetServiceInstanceMOR()
    {
        return Create("ServiceInstance", "ServiceInstance");
    }

    /// <summary>
    /// The references from here on pair a fixed value string with the type constant's spelling;
    /// each call returns a new object.
    /// </summary>
    public static ManagedObjectReference GetRootFolderMOR()
    {
        return Create("ha-folder-root", "Folder");
    }

    public static ManagedObjectReference GetHostSystemMOR()
    {
        return Create("ha-host", "HostSystem");
    }

    public static ManagedObjectReference GetNetworkSystemMOR()
    {
        return Create("networkSystem", "HostNetworkSystem");
    }

    public static ManagedObjectReference GetVmotionSystemMOR()
    {
        return Create("ha-vmotion-system", "HostVMotionSystem");
    }

    public static ManagedObjectReference GetStorageSystemMOR()
    {
        return Create("storageSystem", "HostStorageSystem");
    }

    public static ManagedObjectReference GetDatastoreSystemMOR()
    {
        return Create("ha-datastoresystem", "HostDatastoreSystem");
    }

    public static ManagedObjectReference GetFirewallSystemMOR()
    {
        return Create("firewallSystem", "HostFirewallSystem");
    }

    public static ManagedObjectReference GetHostProfileMOR()
    {
        return Create("profile", "HostProfile");
    }

    /// <summary>
    /// Matches only when both type and Value are equal, ordinal and case-sensitive; the same Value
    /// with types HostSystem and Datastore gives false. A null argument throws
    /// NullReferenceException.
    /// </summary>
    public static bool IsEqualMoRef(ManagedObjectReference moR1, ManagedObjectReference moR2)
    {
        if (moR1.type == moR2.type)
        {
            return moR1.Value == moR2.Value;
        }
        return false;
    }

    /// <summary>
    /// Sets Value and type from the arguments with no validation; Create(x, "Folder") satisfies
    /// IsFolder.
    /// </summary>
    public static ManagedObjectReference Create(string value, string type)
    {
        return new ManagedObjectReference
        {
            Value = value,
            type = type
        };
    }

    /// <summary>
    /// Each test compares the type string exactly, so IsNetwork is false for OpaqueNetwork and
    /// IsComputeResource is false for ClusterComputeResource; a null mor throws.
    /// </summary>
    public static bool IsDatastore(this ManagedObjectReference mor)
    {
        return mor.type == "Datastore";
    }

    public static bool IsVirtualMachine(this ManagedObjectReference mor)
    {
        return mor.type == "VirtualMachine";
    }

    public static bool IsNetwork(this ManagedObjectReference mor)
    {
        return mor.type == "Network";
    }

    /// <summary>
    /// Separate from IsNetwork; code that wants both network kinds must call both.
    /// </summary>
    public static bool IsOpaqueNetwork(this ManagedObjectReference mor)
    {
        return mor.type == "OpaqueNetwork";
    }

    public static bool IsHostSystem(this ManagedObjectReference mor)
    {
        return mor.type == "HostSystem";
    }

    public static bool IsVmotionSystem(this ManagedObjectReference mor)
    {
        return mor.type == "HostVMotionSystem";
    }

    public static bool IsNetworkSystem(this ManagedObjectReference mor)
    {
        return mor.type == "HostNetworkSystem";
    }

    public static bool IsUserDirectory(this ManagedObjectReference mor)
    {
        return mor.type == "UserDirectory";
    }

    public static bool IsStorageSystem(this ManagedObjectReference mor)
    {
        return mor.type == "HostStorageSystem";
    }

    public static bool IsFolder(this ManagedObjectReference mor)
    {
        return mor.type == "Folder";
    }

    public static bool IsDatacenter(this ManagedObjectReference mor)
    {
        return mor.type == "Datacenter";
    }

    public static bool IsClusterComputeResource(this ManagedObjectReference mor)
    {
        return mor.type == "ClusterComputeResource";
    }

    /// <summary>
    /// False for clusters, which carry the ClusterComputeResource type.
    /// </summary>
    public static bool IsComputeResource(this ManagedObjectReference mor)
    {
        return mor.type == "ComputeResource";
    }

    public static bool IsResourcePool(this ManagedObjectReference mor)
    {
        return mor.type == "ResourcePool";
    }

    public static bool IsVirtualApp(this ManagedObjectReference mor)
    {
        return mor.type == "VirtualApp";
    }
}

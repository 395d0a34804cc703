/*
 * Assembles property-collector filter specs for one starting object or a list of objects.
 * GetPropertyFilerSpecs and GetPropertyFilerSpecsForNode wrap the start object in an ObjectSpec
 * whose selectSet comes from CreateSelectionSpecs or a node variant, and whose properties come
 * from CreatePropertySpecs, which takes its type list from GetEntityTypesBySelection. Traversal
 * graphs are wired with VITraversalSpecBuilder: MakeChild nests the spec object, while MakeBind
 * and MakeLoopback add a reference by name only. The returned arrays therefore list, beside the
 * entry specs, the full specs those names point to. Each call builds fresh specs with unique
 * names, so nothing is shared between calls.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Evteto.Calderex.Vim;

#endregion


namespace Cyleno.Visoap;

#region

#endregion

/// <summary>
/// Builds caldeRex PropertyCollector filter specs: traversal specs that say how to walk from a
/// starting object, and property specs that say what to read from each type reached.
/// </summary>
public static class PropertyFilterSpecBuilder
{
    #region Enums

    /// <summary>
    /// Picks both the traversal graph and the property set. CustomFieldManager, OptionManager,
    /// UserDirectory, AuthorizationManager and VirtualMachine get no traversal from
    /// CreateSelectionSpecs, so only the starting object is read.
    /// </summary>
    public enum SelectionType
    {
        Folder,
        Datacenter,
        Cluster,
        ComputeResource,
        HostSystem,
        RootObject,
        CustomFieldManager,
        OptionManager,
        CpuCount,
        UserDirectory,
        AuthorizationManager,
        HostProfiles,
        VirtualMachine
    }

    #endregion

    #region Public

    /// <summary>
    /// Folder is handed to the full CreateSelectionSpecs walk. Datacenter walks its host, VM and,
    /// on 4.0-compatible APIs, network and datastore folders. Cluster and ComputeResource walk
    /// their resource-pool tree and networks. Any other value ends in the ArgumentException at the
    /// bottom.
    /// </summary>
    public static SelectionSpec[] CreateSelectionSpecsForNode_NoExclude_VMFolders(SelectionType theType, CApiVersion apiVersion)
    {
        if (theType == SelectionType.Folder)
        {
            return CreateSelectionSpecs(theType, apiVersion);
        }

        // resourcePool loops on itself, so nested pools are followed to any depth. The
        // compute-resource specs reach it by name only, so it is returned next to them.
        var resourcePool = VITraversalSpecBuilder.Create("ResourcePool", "resourcePool");
        VITraversalSpecBuilder.MakeLoopback(resourcePool);
        var computeResource2resourcePool = VITraversalSpecBuilder.Create("ComputeResource", "resourcePool");
        VITraversalSpecBuilder.MakeBind(computeResource2resourcePool, resourcePool);
        var clusterComputeResource2resourcePool = VITraversalSpecBuilder.Create("ClusterComputeResource", "resourcePool");
        VITraversalSpecBuilder.MakeBind(clusterComputeResource2resourcePool, resourcePool);
        var computeResource2Network = VITraversalSpecBuilder.Create("ComputeResource", "network");
        var clusterComputeResource2Network = VITraversalSpecBuilder.Create("ClusterComputeResource", "network");
        var datacenterHostFolder = VITraversalSpecBuilder.Create("Folder", "childEntity");
        VITraversalSpecBuilder.MakeLoopback(datacenterHostFolder);
        var dcToHostFolder = VITraversalSpecBuilder.Create("Datacenter", "hostFolder");
        var dcToNetworkFolder = VITraversalSpecBuilder.Create("Datacenter", "networkFolder");
        var dcToVmFolder = VITraversalSpecBuilder.Create("Datacenter", "vmFolder");
        var dcToDsFolder = VITraversalSpecBuilder.Create("Datacenter", "datastoreFolder");
        if ((theType == SelectionType.RootObject) || (theType == SelectionType.Folder) || (theType == SelectionType.CpuCount))
        {
            VITraversalSpecBuilder.MakeBind(dcToHostFolder, datacenterHostFolder);
            // Don't bind VMFolder, NetworkFolder, and StorageFolder for RootObject. You'll get the whole inventory.
            if (theType != SelectionType.RootObject)
            {
                VITraversalSpecBuilder.MakeBind(dcToVmFolder, datacenterHostFolder);
            }

            if (apiVersion.Is40Compatible() && theType != SelectionType.RootObject)
            {
                VITraversalSpecBuilder.MakeBind(dcToNetworkFolder, datacenterHostFolder);
                VITraversalSpecBuilder.MakeBind(dcToDsFolder, datacenterHostFolder);
            }
        }

        if (theType == SelectionType.Datacenter)
        {
            // The host folder gets the looping folder spec. The VM, network and datastore folders
            // each get a fresh Folder→childEntity spec with no loopback, so those reach only that
            // folder's direct children.
            VITraversalSpecBuilder.MakeChild(dcToHostFolder, datacenterHostFolder);
            VITraversalSpecBuilder.MakeChild(dcToVmFolder, VITraversalSpecBuilder.Create("Folder", "childEntity"));
            if (apiVersion.Is40Compatible())
            {
                VITraversalSpecBuilder.MakeChild(dcToNetworkFolder, VITraversalSpecBuilder.Create("Folder", "childEntity"));
                VITraversalSpecBuilder.MakeChild(dcToDsFolder, VITraversalSpecBuilder.Create("Folder", "childEntity"));
            }
        }

        if (theType == SelectionType.Datacenter)
        {
            // The network and datastore folder specs are returned only when the API is
            // 4.0-compatible.
            var retval = new List<SelectionSpec>(new SelectionSpec[] { dcToHostFolder, dcToVmFolder, resourcePool });
            if (apiVersion.Is40Compatible())
            {
                retval.Add(dcToNetworkFolder);
                retval.Add(dcToDsFolder);
            }

            return retval.ToArray();
        }

        if (theType == SelectionType.Cluster)
        {
            // Cluster and ComputeResource differ only in the type on the two entry specs.
            // resourcePool is listed so the name references to it resolve.
            return new SelectionSpec[] { clusterComputeResource2resourcePool, clusterComputeResource2Network, resourcePool };
        }

        if (theType == SelectionType.ComputeResource)
        {
            return new SelectionSpec[] { computeResource2resourcePool, computeResource2Network, resourcePool };
        }

        // Reached for HostSystem, RootObject, CpuCount, the manager values, HostProfiles and
        // VirtualMachine.
        throw new ArgumentException("Failed in create Selection Spec because given TraversalType is invalid.");
    }

    /// <summary>
    ///     Build the selection specs for a selected node
    /// </summary>
    /// <param name="theType"></param>
    /// <returns></returns>
    public static SelectionSpec[] CreateSelectionSpecsForNode(SelectionType theType, CApiVersion apiVersion)
    {
        // Only Cluster and ComputeResource read these. They are assigned in the else branch, and
        // the Datacenter and Folder paths return before them.
        TraversalSpec resourcePool, computeResource2resourcePool, clusterComputeResource2resourcePool, computeResource2Network, clusterComputeResource2Network;
        if (theType == SelectionType.Datacenter)
        {
            // datacenterHostFolder is nested in full only under dcToVmFolder. The datastore and
            // network folder specs refer to it by name, which resolves because dcToVmFolder is in
            // both returned arrays. Example: Datacenter → vmFolder → Folder.childEntity →
            // subfolders to any depth through the loopback.
            var datacenterHostFolder = VITraversalSpecBuilder.Create("Folder", "childEntity");
            VITraversalSpecBuilder.MakeLoopback(datacenterHostFolder);
            var dcToVmFolder = VITraversalSpecBuilder.Create("Datacenter", "vmFolder");
            VITraversalSpecBuilder.MakeChild(dcToVmFolder, datacenterHostFolder);
            var dcToDsFolder = VITraversalSpecBuilder.Create("Datacenter", "datastoreFolder");
            VITraversalSpecBuilder.MakeBind(dcToDsFolder, datacenterHostFolder);
            var dcToNetworkFolder = VITraversalSpecBuilder.Create("Datacenter", "networkFolder");
            VITraversalSpecBuilder.MakeBind(dcToNetworkFolder, datacenterHostFolder);
            if (apiVersion.Is40Compatible())
            {
                return new SelectionSpec[] { dcToVmFolder, dcToDsFolder, dcToNetworkFolder };
            }

            // Without 4.0 compatibility only the VM folder tree is walked; the two bound specs are
            // built and not returned.
            return new SelectionSpec[] { dcToVmFolder };
        }
        else
        {
            if (theType == SelectionType.Folder)
            {
                // A null selectSet gives the ObjectSpec no traversal, so only the starting folder
                // itself is read.
                return null;
            }

            resourcePool = VITraversalSpecBuilder.Create("ResourcePool", "resourcePool");
            VITraversalSpecBuilder.MakeLoopback(resourcePool);
            computeResource2resourcePool = VITraversalSpecBuilder.Create("ComputeResource", "resourcePool");
            VITraversalSpecBuilder.MakeBind(computeResource2resourcePool, resourcePool);
            clusterComputeResource2resourcePool = VITraversalSpecBuilder.Create("ClusterComputeResource", "resourcePool");
            VITraversalSpecBuilder.MakeBind(clusterComputeResource2resourcePool, resourcePool);
            computeResource2Network = VITraversalSpecBuilder.Create("ComputeResource", "network");
            clusterComputeResource2Network = VITraversalSpecBuilder.Create("ClusterComputeResource", "network");
        }

        if (theType == SelectionType.Cluster)
        {
            return new SelectionSpec[] { clusterComputeResource2resourcePool, clusterComputeResource2Network, resourcePool };
        }

        if (theType == SelectionType.ComputeResource)
        {
            return new SelectionSpec[] { computeResource2resourcePool, computeResource2Network, resourcePool };
        }

        throw new ArgumentException("Failed in create Selection Spec because given TraversalType is invalid.");
    }

    /// <summary>
    /// Builds the traversal for GetPropertyFilerSpecs. Manager values and VirtualMachine get null,
    /// so only the start object is read. RootObject returns after the folder, datacenter and
    /// host-folder loop, and CpuCount after adding hosts. Every other value falls into the shared
    /// host, network, datastore and resource-pool wiring and gets a per-type array.
    /// </summary>
    public static SelectionSpec[] CreateSelectionSpecs(SelectionType theType, CApiVersion apiVersion)
    {
        if (theType == SelectionType.CustomFieldManager || theType == SelectionType.OptionManager || theType == SelectionType.UserDirectory
            || theType == SelectionType.AuthorizationManager || theType == SelectionType.VirtualMachine)
        {
            return null;
        }

        // datacenterHostFolder is the hub of the graph. It loops for nested folders and, depending
        // on the type, carries datacenter, host, network, datastore and resource-pool specs as
        // children.
        var datacenterHostFolder = VITraversalSpecBuilder.Create("Folder", "childEntity");
        VITraversalSpecBuilder.MakeLoopback(datacenterHostFolder);

        var dcToHostFolder = VITraversalSpecBuilder.Create("Datacenter", "hostFolder");
        var dcToNetworkFolder = VITraversalSpecBuilder.Create("Datacenter", "networkFolder");
        var dcToVmFolder = VITraversalSpecBuilder.Create("Datacenter", "vmFolder");
        var dcToDsFolder = VITraversalSpecBuilder.Create("Datacenter", "datastoreFolder");
        var dcToDs = VITraversalSpecBuilder.Create("Datacenter", "datastore");

        var cr2Ds = VITraversalSpecBuilder.Create("ClusterComputeResource", "datastore");
        var cr2Ds2 = VITraversalSpecBuilder.Create("ComputeResource", "datastore");
        var cr2Host = VITraversalSpecBuilder.Create("ComputeResource", "host");

        if ((theType == SelectionType.RootObject) || (theType == SelectionType.Folder) || (theType == SelectionType.CpuCount))
        {
            VITraversalSpecBuilder.MakeBind(dcToHostFolder, datacenterHostFolder);
            // Don't bind VMFolder, NetworkFolder, and StorageFolder for RootObject. You'll get the whole inventory.
            if (theType != SelectionType.RootObject)
            {
                VITraversalSpecBuilder.MakeBind(dcToVmFolder, datacenterHostFolder);
            }

            if (apiVersion.Is40Compatible() && theType != SelectionType.RootObject)
            {
                VITraversalSpecBuilder.MakeBind(dcToNetworkFolder, datacenterHostFolder);
                VITraversalSpecBuilder.MakeBind(dcToDsFolder, datacenterHostFolder);
            }
        }

        if ((theType == SelectionType.RootObject) || (theType == SelectionType.Folder))
        {
            // This child edge and the bind from dcToHostFolder back to datacenterHostFolder form a
            // cycle by name only: Folder → Datacenter.hostFolder → Folder.childEntity → … .
            // Folders inside host folders are walked this way too.
            VITraversalSpecBuilder.MakeChild(datacenterHostFolder, dcToHostFolder);

            // Don't bind VMFolder, NetworkFolder, and StorageFolder for RootObject. You'll get the whole inventory.
            if (theType != SelectionType.RootObject)
            {
                VITraversalSpecBuilder.MakeChild(datacenterHostFolder, dcToVmFolder);
            }

            if (theType != SelectionType.RootObject && apiVersion.Is40Compatible())
            {
                VITraversalSpecBuilder.MakeChild(datacenterHostFolder, dcToNetworkFolder);
                VITraversalSpecBuilder.MakeChild(datacenterHostFolder, dcToDsFolder);
            }

            if (theType == SelectionType.RootObject)
            {
                // RootObject stops with folders, datacenters and host folders; none of the host,
                // resource-pool or datastore wiring below is attached.
                return new SelectionSpec[] { datacenterHostFolder };
            }

            // dcToDs is nested so a datacenter met inside the folder tree also yields its
            // datastores.
            VITraversalSpecBuilder.MakeChild(datacenterHostFolder, dcToDs);
        }
        else if (theType == SelectionType.Datacenter)
        {
            // A starting datacenter enters through the dc specs. Its host folder nests the full
            // looping folder spec, and the VM, network and datastore folder specs refer to that
            // spec by name.
            VITraversalSpecBuilder.MakeChild(dcToHostFolder, datacenterHostFolder);
            VITraversalSpecBuilder.MakeBind(dcToHostFolder, dcToDs);
            VITraversalSpecBuilder.MakeBind(dcToVmFolder, datacenterHostFolder);
            if (apiVersion.Is40Compatible())
            {
                VITraversalSpecBuilder.MakeBind(dcToNetworkFolder, datacenterHostFolder);
                VITraversalSpecBuilder.MakeBind(dcToDsFolder, datacenterHostFolder);
            }
        }
        else if (theType == SelectionType.CpuCount)
        {
            // CpuCount returns before the network, datastore and resource-pool wiring. The three
            // specs refer to each other by name, so all three are returned in full.
            VITraversalSpecBuilder.MakeBind(datacenterHostFolder, dcToHostFolder);
            VITraversalSpecBuilder.MakeBind(datacenterHostFolder, cr2Host);
            return new SelectionSpec[] { datacenterHostFolder, dcToHostFolder, cr2Host };
        }

        // Shared by Folder, Datacenter, Cluster, ComputeResource, HostSystem and HostProfiles:
        // compute resources and clusters in the folder tree lead on to their hosts and networks.
        VITraversalSpecBuilder.MakeChild(datacenterHostFolder, cr2Host);
        var cluster2Host = VITraversalSpecBuilder.Create("ClusterComputeResource", "host");
        VITraversalSpecBuilder.MakeChild(datacenterHostFolder, cluster2Host);
        var compute2Network = VITraversalSpecBuilder.Create("ComputeResource", "network");
        VITraversalSpecBuilder.MakeChild(datacenterHostFolder, compute2Network);
        var cluster2Network = VITraversalSpecBuilder.Create("ClusterComputeResource", "network");
        VITraversalSpecBuilder.MakeChild(datacenterHostFolder, cluster2Network);

        // Store the traversal spec for host to vm relation
        var host2VMSpec = VITraversalSpecBuilder.Create("HostSystem", "vm");
        // The host specs are bound by name from both host-entry specs. Each array returned below
        // that contains cr2Host, cluster2Host or a spec nesting them also lists the three host
        // specs.
        VITraversalSpecBuilder.MakeBind(cr2Host, host2VMSpec);
        VITraversalSpecBuilder.MakeBind(cluster2Host, host2VMSpec);

        // Store the traversal spec for host to FileManager relation
        var host2FileManSpec = VITraversalSpecBuilder.Create("HostSystem", "configManager.storageSystem");
        VITraversalSpecBuilder.MakeBind(cr2Host, host2FileManSpec);
        VITraversalSpecBuilder.MakeBind(cluster2Host, host2FileManSpec);

        // Store the traversal spec for host to datastoreBrowser relation
        var host2DSBrowserSpec = VITraversalSpecBuilder.Create("HostSystem", "datastoreBrowser");
        VITraversalSpecBuilder.MakeBind(cr2Host, host2DSBrowserSpec);
        VITraversalSpecBuilder.MakeBind(cluster2Host, host2DSBrowserSpec);

        // Nested as a full child, this takes a host's datastore browser on to its datastores
        // without a separate entry in the arrays.
        var dsBrowserSpec = VITraversalSpecBuilder.Create("HostDatastoreBrowser", "datastore");
        VITraversalSpecBuilder.MakeChild(host2DSBrowserSpec, dsBrowserSpec);

        // Store the traversal specs for getting all hosts root resource pools
        var resourcePool = VITraversalSpecBuilder.Create("ResourcePool", "resourcePool");
        VITraversalSpecBuilder.MakeLoopback(resourcePool);

        var computeResource2resourcePool = VITraversalSpecBuilder.Create("ComputeResource", "resourcePool");
        VITraversalSpecBuilder.MakeChild(datacenterHostFolder, computeResource2resourcePool);
        VITraversalSpecBuilder.MakeBind(computeResource2resourcePool, resourcePool);

        var clusterComputeResource2resourcePool = VITraversalSpecBuilder.Create("ClusterComputeResource", "resourcePool");
        VITraversalSpecBuilder.MakeChild(datacenterHostFolder, clusterComputeResource2resourcePool);
        VITraversalSpecBuilder.MakeBind(clusterComputeResource2resourcePool, resourcePool);

        if (theType == SelectionType.RootObject || theType == SelectionType.Folder)
        {
            // For Folder, the full resourcePool spec is nested under the hub so the
            // compute-resource name references resolve. Datacenter, Cluster and ComputeResource
            // list resourcePool in their arrays instead.
            VITraversalSpecBuilder.MakeChild(datacenterHostFolder, resourcePool);
            return new SelectionSpec[] { datacenterHostFolder, host2VMSpec, host2FileManSpec, host2DSBrowserSpec };
        }
        else if (theType == SelectionType.Datacenter)
        {
            // datacenterHostFolder is not listed; it travels nested inside dcToHostFolder.
            var retval = new List<SelectionSpec>(new SelectionSpec[]
            {
                dcToHostFolder, dcToVmFolder, dcToDs, resourcePool, host2VMSpec, host2FileManSpec, host2DSBrowserSpec
            });
            if (apiVersion.Is40Compatible())
            {
                retval.Add(dcToNetworkFolder);
                retval.Add(dcToDsFolder);
            }

            // Return result
            return retval.ToArray();
        }
        else if (theType == SelectionType.Cluster)
        {
            VITraversalSpecBuilder.MakeChild(datacenterHostFolder, cr2Ds);
            // The cluster walk covers its hosts, resource pools, networks and datastores. The host
            // and pool specs are listed in full for the name references from cluster2Host and
            // clusterComputeResource2resourcePool.
            return new SelectionSpec[]
            {
                cluster2Host, clusterComputeResource2resourcePool, cluster2Network, cr2Ds, resourcePool, host2VMSpec, host2FileManSpec,
                host2DSBrowserSpec
            };
        }
        else if (theType == SelectionType.ComputeResource)
        {
            VITraversalSpecBuilder.MakeChild(datacenterHostFolder, cr2Ds2);
            return new SelectionSpec[]
            {
                cr2Host, computeResource2resourcePool, compute2Network, cr2Ds2, resourcePool, host2VMSpec, host2FileManSpec,
                host2DSBrowserSpec
            };
        }
        else if (theType == SelectionType.HostSystem)
        {
            // A starting host gets only the host-typed specs: its VMs, storage system and
            // datastore browser, plus the browser's datastores through the nested child.
            return new SelectionSpec[] { host2VMSpec, host2FileManSpec, host2DSBrowserSpec };
        }
        else if (theType == SelectionType.HostProfiles)
        {
            // None of the specs built above is returned here; host profiles come from a fresh
            // HostProfileManager.profile spec.
            return new SelectionSpec[] { VITraversalSpecBuilder.Create("HostProfileManager", "profile") };
        }
        else
        {
            // Only values outside the declared enum reach this, since each named value has a
            // branch above.
            throw new ArgumentException("Failed in create Selection Spec because given TraversalType is invalid.");
        }
    }

    #endregion

    #region Internal

    /// <summary>
    /// Used by GetSpecsForCollectionTree. It gives each collection-tree type the root-object
    /// property set; allSpecified=true makes the all=false flag part of the request.
    /// </summary>
    internal static PropertySpec[] CreatePropertySpecsForCollectionTree()
    {
        var ret = new List<PropertySpec>();
        foreach (var entityType in VITypeHelper.CollectionTreeTypes)
        {
            var p = new PropertySpec();
            p.type = entityType;
            p.all = false;
            p.allSpecified = true;
            p.pathSet = VIPropertySets.RootObjectPropertySet;
            ret.Add(p);
        }

        return ret.ToArray();
    }

    /// <summary>
    /// Makes one PropertySpec per type from GetEntityTypesBySelection. The paths are chosen by
    /// selection: the root set for RootObject, the whole object for manager values and
    /// HostProfiles, the CPU-count set for HostSystem under CpuCount, and otherwise the per-type
    /// set for the API version.
    /// </summary>
    internal static PropertySpec[] CreatePropertySpecs(SelectionType theType, CApiVersion apiVersion)
    {
        var retval = new List<PropertySpec>();
        var entityTypes = GetEntityTypesBySelection(theType, apiVersion);
        foreach (var entityType in entityTypes)
        {
            var p = new PropertySpec();
            p.type = entityType;
            p.all = false;
            p.allSpecified = true;
            if (theType == SelectionType.RootObject)
            {
                p.pathSet = VIPropertySets.RootObjectPropertySet;
            }
            else if (theType == SelectionType.CustomFieldManager || theType == SelectionType.OptionManager || theType == SelectionType.UserDirectory
                     || theType == SelectionType.AuthorizationManager || theType == SelectionType.HostProfiles)
            {
                // No propertySet for CustomFieldsManager or OptionManager or UserDirectory
                // Retrieve the whole object
                p.all = true;
                p.pathSet = null;
            }
            else if (theType == SelectionType.CpuCount)
            {
                if (entityType == "HostSystem")
                {
                    p.pathSet = VIPropertySets.HostSystemCpuCountPropertySet;
                }
                else
                {
                    p.pathSet = VIPropertySets.RootObjectPropertySet;
                }
            }
            else
            {
                // Example: under Cluster with a version-5 API, each type in TraversalTypes5 gets
                // its own lookup here; if the lookup yields null, the check below switches that
                // type to all properties.
                p.pathSet = VIPropertySets.GetPropertySetByManagedObjectType(p.type, apiVersion);
            }

            // Any branch that leaves pathSet null ends up reading the whole object.
            if (p.pathSet == null)
            {
                p.all = true;
            }

            retval.Add(p);
        }

        return retval.ToArray();
    }

    /// <summary>
    /// Reads the full walk below one start object, with skip=false so the start object itself is
    /// reported. The traversal and the properties are built from the same type and version. A null
    /// objRef throws before any spec is built.
    /// </summary>
    public static PropertyFilterSpec[] GetPropertyFilerSpecs(ManagedObjectReference objRef, SelectionType theType, CApiVersion apiVersion)
    {
        if (objRef == null)
        {
            throw new ArgumentNullException("objRef");
        }

        var os = new ObjectSpec();
        os.obj = objRef;
        os.skip = false;
        os.skipSpecified = true;
        os.selectSet = CreateSelectionSpecs(theType, apiVersion);

        var pfs = new PropertyFilterSpec();
        pfs.propSet = CreatePropertySpecs(theType, apiVersion);
        pfs.objectSet = new ObjectSpec[] { os };

        var retval = new PropertyFilterSpec[] { pfs };

        return retval;
    }

    public static PropertyFilterSpec[] GetPropertyFilerSpecsForNode(ManagedObjectReference objRef, SelectionType theType, CApiVersion apiVersion)
    {
        if (objRef == null)
        {
            throw new ArgumentNullException("objRef");
        }

        var os = new ObjectSpec();
        os.obj = objRef;
        os.skip = false;
        os.skipSpecified = true;
        // The registry flag only picks the traversal; the property set is the same either way.
        // With the flag off, Folder yields a null selectSet and only the folder is read; with it
        // on, Folder gets the full CreateSelectionSpecs walk.
        if (Utilities.ReporterRegistrySettings.VMFolderNoExcludeState)
        {
            os.selectSet = CreateSelectionSpecsForNode_NoExclude_VMFolders(theType, apiVersion);
        }
        else
        {
            os.selectSet = CreateSelectionSpecsForNode(theType, apiVersion);
        }

        var pfs = new PropertyFilterSpec();
        pfs.propSet = CreatePropertySpecs(theType, apiVersion);
        pfs.objectSet = new ObjectSpec[] { os };

        var retval = new PropertyFilterSpec[] { pfs };

        return retval;
    }

    /// <summary>
    ///     Return Property filter spec combination which is used as parameter in
    ///     Creating PropertyCollector to retrieve entity host-to-parent tree
    /// </summary>
    public static PropertyFilterSpec[] GetSpecsForCollectionTree(ManagedObjectReference objRef)
    {
        if (objRef == null)
        {
            throw new ArgumentNullException("objRef");
        }

        var os = new ObjectSpec();
        os.obj = objRef;
        os.skip = false;
        os.skipSpecified = true;

        const string tFolderPathHostFolder = "childEntity";
        const string tDCPathHostfolder = "hostFolder";
        const string tClusterPathHost = "host";
        const string tCRPathHost = "host";

        // Create a traversal spec that starts from the 'root' objects
        var ss = VITraversalSpecBuilder.Create("Folder", tFolderPathHostFolder);
        // The loopback lets ss follow folders inside folders to any depth; it is the only entry in
        // selectSet.
        VITraversalSpecBuilder.MakeLoopback(ss);

        // Example path: root folder → childEntity → datacenter → tfC (hostFolder) → ss by name →
        // childEntity → cluster → tf4 (host).
        var tfC = VITraversalSpecBuilder.Create("Datacenter", tDCPathHostfolder);
        VITraversalSpecBuilder.MakeBind(tfC, ss);
        VITraversalSpecBuilder.MakeChild(ss, tfC);

        var tf3 = VITraversalSpecBuilder.Create("ComputeResource", tCRPathHost);
        VITraversalSpecBuilder.MakeChild(ss, tf3);

        var tf4 = VITraversalSpecBuilder.Create("ClusterComputeResource", tClusterPathHost);
        VITraversalSpecBuilder.MakeChild(ss, tf4);

        os.selectSet = new SelectionSpec[] { ss };

        var pfs = new PropertyFilterSpec();
        pfs.propSet = CreatePropertySpecsForCollectionTree();
        pfs.objectSet = new ObjectSpec[] { os };

        var retval = new PropertyFilterSpec[] { pfs };

        return retval;
    }

    /// <summary>
    /// Reads a fixed list of objects with no traversal: one ObjectSpec and one PropertySpec per
    /// reference. With null propertyNames every property is read. Otherwise the same name array is
    /// shared by all specs, and allSpecified=false leaves the all flag out of the request. Two
    /// references of one type yield two PropertySpecs for that type.
    /// </summary>
    public static PropertyFilterSpec[] GeneratePropertyFilerSpecForMultipleObjects(ManagedObjectReference[] objRefs, string[] propertyNames)
    {
        if (objRefs == null || objRefs.Length == 0)
        {
            throw new ArgumentNullException("objRefs");
        }

        var objSpecs = new List<ObjectSpec>();
        var propSpecs = new List<PropertySpec>();
        foreach (var objRef in objRefs)
        {
            var propSpec = new PropertySpec();
            propSpec.type = objRef.type;
            if (propertyNames != null)
            {
                propSpec.all = false;
                propSpec.allSpecified = false;
                propSpec.pathSet = propertyNames;
            }
            else
            {
                propSpec.all = true;
                propSpec.allSpecified = true;
            }

            propSpecs.Add(propSpec);

            var objSpec = new ObjectSpec();
            objSpec.obj = objRef;
            objSpecs.Add(objSpec);
        }

        var filterSpec = new PropertyFilterSpec();
        filterSpec.objectSet = objSpecs.ToArray();
        filterSpec.propSet = propSpecs.ToArray();
        return new PropertyFilterSpec[] { filterSpec };
    }

    /// <summary>
    /// Manager values and HostProfiles map to one fixed type name, and RootObject and CpuCount to
    /// their helper lists. Every other value takes a version-dependent list, with Is5 checked first
    /// so it wins when both version checks pass.
    /// </summary>
    private static IEnumerable<string> GetEntityTypesBySelection(SelectionType theType, CApiVersion apiVersion)
    {
        var entityTypes = new List<string>();
        if (theType == SelectionType.RootObject)
        {
            entityTypes.AddRange(VITypeHelper.RootObjectTraversalTypes);
        }
        else if (theType == SelectionType.CustomFieldManager)
        {
            entityTypes.Add("CustomFieldsManager");
        }
        else if (theType == SelectionType.OptionManager)
        {
            entityTypes.Add("OptionManager");
        }
        else if (theType == SelectionType.CpuCount)
        {
            entityTypes.AddRange(VITypeHelper.CpuCountTraversalTypes);
        }
        else if (theType == SelectionType.UserDirectory)
        {
            entityTypes.Add("UserDirectory");
        }
        else if (theType == SelectionType.AuthorizationManager)
        {
            entityTypes.Add("AuthorizationManager");
        }
        else if (theType == SelectionType.HostProfiles)
        {
            entityTypes.Add("HostProfile");
        }
        else if (apiVersion.Is5())
        {
            entityTypes.AddRange(VITypeHelper.TraversalTypes5);
        }
        else if (apiVersion.Is40Compatible())
        {
            entityTypes.AddRange(VITypeHelper.TraversalTypes4);
        }
        else
        {
            entityTypes.AddRange(VITypeHelper.TraversalTypes);
        }

        return entityTypes;
    }

    #endregion
}

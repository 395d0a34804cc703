using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cyleno.Retriever.HyperV;
using DataSets;
using Utilities;
using Xunit;

namespace Retriever.Tests;

/// <summary>
/// 107: the Hyper-V retriever against the WMI stand-in (data/wmi-retriever-repository.json): the failover cluster
/// hvclu01 with its node hvnode1.lab.local, whose VM app-01 is clustered and keeps its disk on the shared volume and
/// whose VM web-01 keeps its disk on the share \\fs01\VMs.
/// </summary>
public class HyperVRetrieverTests
{
    static HyperVRetrieverTests()
        => Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", Path.Combine(AppContext.BaseDirectory, "data", "wmi-retriever-repository.json"));

    private static readonly Credentials Creds = new(@"LAB\reporter", "P@ssw0rd");

    private static (List<DBObject> Objects, IDictionary<string, List<ObjectPropertyRow>> Links) Retrieve(
        string server, HyperVRootType rootType, List<string> excludedHosts = null)
    {
        using var retriever = HyperVDataRetriever.Create(server, 0, Creds, rootType, 1, excludedHosts);
        retriever.RetrieveData();
        // Objects and Links are read after the retriever is disposed at the end of this method.
        return (retriever.Objects, retriever.Links);
    }

    /// <summary>
    /// Assert.Single fails on none and on duplicates, so each lookup also proves the object is
    /// unique.
    /// </summary>
    private static DBObject Find(List<DBObject> objects, VIObjectType type, string name)
        => Assert.Single(objects, o => o.ObjRow.ObjectType == type && o.ObjRow.Name == name);

    private static string Value(DBObject obj, VIPropType property)
    {
        var row = obj.PropertyRows.Single(r => r.PropertyID == (int)property);
        // Text values come first, and integer properties fall back to IntValue as a string, so
        // every comparison is on strings.
        return row.Value ?? row.IntValue?.ToString();
    }

    /// <summary>
    /// Links are keyed by the child's object key; each row's Value is a parent key and its
    /// PropertyID the link type.
    /// </summary>
    private static bool Linked(IDictionary<string, List<ObjectPropertyRow>> links, DBObject parent, DBObject child, VIPropType link)
        => links.TryGetValue(child.ObjRow.ObjectKey, out var rows) &&
           rows.Any(r => r.Value == parent.ObjRow.ObjectKey && r.PropertyID == (int)link);

    [Fact]
    public void ClusterRootFillsTheDataSet()
    {
        var (objects, links) = Retrieve("hvclu01", HyperVRootType.FailOverCluster);

        // The cluster with its shared volume, its network and its node.
        var cluster = Find(objects, VIObjectType.HV_FailoverCluster, "hvclu01");
        var disk = Find(objects, VIObjectType.HV_ClusterDisk, "Cluster Disk 1");
        var volume = Find(objects, VIObjectType.HV_LogicalDisk, @"C:\ClusterStorage\Volume1");
        var network = Find(objects, VIObjectType.HV_ClusterNetwork, "Cluster Network 1");
        var node = Find(objects, VIObjectType.HV_Host, "hvnode1");
        Assert.Equal("10.0.0.50", cluster.PropertyRows.Single(r => r.PropertyID == (int)VIPropType.VIPROP_INTERFACE_IP).Value);
        // 1099511627776 bytes is 2^40, 1 TiB.
        Assert.Equal("1099511627776", Value(disk, VIPropType.VIPROP_CAPACITY));
        Assert.True(Linked(links, cluster, disk, VIPropType._LINK_HV_FailoverCluster_));
        Assert.True(Linked(links, disk, volume, VIPropType._LINK_HV_ClusterDisk_));
        Assert.True(Linked(links, cluster, network, VIPropType._LINK_HV_FailoverCluster_));
        Assert.True(Linked(links, cluster, node, VIPropType._LINK_HV_FailoverCluster_));

        // The node's disk drive with its logical disks, and its one controller without a drive.
        var drive = Find(objects, VIObjectType.HV_Storage, "DELL PERC H740P SCSI Disk Device");
        var d = Find(objects, VIObjectType.HV_LogicalDisk, "D:");
        Find(objects, VIObjectType.HV_Storage, "Intel(R) C620 SATA Controller");
        // Only the controller without a drive becomes a storage object; the PERC adapter holding
        // the drive does not appear.
        Assert.DoesNotContain(objects, o => o.ObjRow.Name == "PERC H740P Adapter");
        // 751619276800 bytes is 700 × 1073741824, 700 GiB.
        Assert.Equal("751619276800", Value(drive, VIPropType.DsFreeSpace));
        Assert.Equal("959656755200", Value(node, VIPropType.HVSizeAllocated));
        Assert.True(Linked(links, node, drive, VIPropType._LINK_HV_Host_));
        Assert.True(Linked(links, node, d, VIPropType._LINK_HV_Host_));

        // The node's switch reaches the cluster network through the node's vEthernet (External) interface.
        var hostSwitch = Find(objects, VIObjectType.HV_HostNetwork, "External");
        var adapter = Find(objects, VIObjectType.HV_HostNetworkAdapter, "Intel(R) Ethernet 10G");
        Assert.Equal("ExternalOnly", Value(hostSwitch, VIPropType.HVHostNetCreatingType));
        Assert.True(Linked(links, network, hostSwitch, VIPropType._LINK_HV_ClusterNetwork_));
        Assert.True(Linked(links, hostSwitch, adapter, VIPropType._LINK_HV_HostNetwork_));

        // The clustered VM belongs to the cluster and the node, the other one to the node only.
        var app = Find(objects, VIObjectType.HV_VirtualMachine, "app-01");
        var web = Find(objects, VIObjectType.HV_VirtualMachine, "web-01");
        Assert.True(Linked(links, cluster, app, VIPropType._LINK_HV_FailoverCluster_));
        Assert.True(Linked(links, node, app, VIPropType._LINK_HV_Host_));
        Assert.True(Linked(links, node, web, VIPropType._LINK_HV_Host_));
        Assert.False(Linked(links, cluster, web, VIPropType._LINK_HV_FailoverCluster_));
        var vmNetwork = Find(objects, VIObjectType.HV_VMNetwork, "Network Adapter");
        Assert.True(Linked(links, hostSwitch, vmNetwork, VIPropType._LINK_HV_HostNetwork_));
        Assert.True(Linked(links, app, vmNetwork, VIPropType._LINK_HV_VirtualMachine_));

        // web-01's disk lies on \\fs01\VMs: the share and its server, kept under the cluster, hold the drive and the VM.
        var webDrive = Assert.Single(objects, o => o.ObjRow.ObjectType == VIObjectType.HV_VirtualDrive &&
                                                   Linked(links, web, o, VIPropType._LINK_HV_VirtualMachine_));
        Assert.Equal(@"\\fs01\VMs\web-01\web-01.vhdx", Value(webDrive, VIPropType.HV_VD_Path));
        // 42949672960 bytes is 40 GiB.
        Assert.Equal("42949672960", Value(webDrive, VIPropType.VirtualControllerSize));
        var share = Find(objects, VIObjectType.HV_Share, "VMs");
        var shareHost = Find(objects, VIObjectType.HV_ShareHost, "fs01");
        // A share host's key joins the share server with the root, here the cluster. Under a host
        // root it carries the host name instead.
        Assert.Equal("HvShareHost_fs01_hvclu01", shareHost.ObjRow.ObjectKey);
        Assert.True(Linked(links, shareHost, share, VIPropType._LINK_HV_ShareHost_));
        Assert.True(Linked(links, share, webDrive, VIPropType._LINK_HV_Share_));
        Assert.True(Linked(links, share, web, VIPropType._LINK_HV_Share_));
        Assert.True(Linked(links, shareHost, web, VIPropType._LINK_HV_ShareHost_));
    }

    [Fact]
    public void HostRootKeepsSharesUnderTheHostAndSkipsAnExcludedHost()
    {
        // Exclusion matches object keys ("HvHost_" plus the name), not names. Excluding the root
        // itself leaves nothing.
        var excluded = Retrieve("hvnode1.lab.local", HyperVRootType.Host, new List<string> { "HvHost_hvnode1.lab.local" });
        Assert.Empty(excluded.Objects);

        var (objects, links) = Retrieve("hvnode1.lab.local", HyperVRootType.Host);
        var host = Find(objects, VIObjectType.HV_Host, "hvnode1.lab.local");
        Assert.DoesNotContain(objects, o => o.ObjRow.ObjectType == VIObjectType.HV_FailoverCluster);
        var app = Find(objects, VIObjectType.HV_VirtualMachine, "app-01");
        // A VM key joins the prefix, the VM's GUID and the host name.
        Assert.Equal("HvVirtualMachine_1B9F3C2A-4D5E-4F60-8A7B-9C0D1E2F3A4B_hvnode1.lab.local", app.ObjRow.ObjectKey);
        Assert.True(Linked(links, host, app, VIPropType._LINK_HV_Host_));
        var shareHost = Find(objects, VIObjectType.HV_ShareHost, "fs01");
        Assert.Equal("HvShareHost_fs01_hvnode1.lab.local", shareHost.ObjRow.ObjectKey);
    }

    [Fact]
    public void ConnectionTestTellsAClusterFromAHost()
    {
        Assert.True(HyperVDataRetriever.TestConnection("hvclu01", 0, HyperVRootType.FailOverCluster, Creds));
        Assert.True(HyperVDataRetriever.TestConnection("hvnode1.lab.local", 0, HyperVRootType.Host, Creds));
        // Assert.Throws wants the exact type: a plain Exception for the cluster check, an
        // ApplicationException for the host check.
        var notCluster = Assert.Throws<Exception>(() => HyperVDataRetriever.TestConnection("hvnode1.lab.local", 0, HyperVRootType.FailOverCluster, Creds));
        Assert.Equal("Specified server is not a Failover Cluster", notCluster.Message);
        var notHyperV = Assert.Throws<ApplicationException>(() => HyperVDataRetriever.TestConnection("hvclu01", 0, HyperVRootType.Host, Creds));
        Assert.Equal("Specified server is not a Hyper-V host", notHyperV.Message);
    }
}

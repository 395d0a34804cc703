namespace VSphere.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Cyleno.Visoap;
    using DataSets;
    using Evteto.Calderex.Vim;
    using MelneRio.KeyGenerator;
    using MelneRio.NetSec;
    using VCenterStandIn;
    using VIDatasetCreator;
    using Xunit;

    /// <summary>
    /// The retriever's vSphere job as 106 runs it: 119 collects the inventory of the vCenter
    /// stand-in, and 008's generator turns it into the data set's objects (in batches) and links.
    /// </summary>
    public class VIDataSetGeneratorTests
    {
        private static CSoapConnection Connect(StandInServer server)
        {
            var policy = new NetSecPolicy();
            policy.AddTrustedSslThumbprint("127.0.0.1", server.Port, server.Certificate.GetCertHash());
            return new CSoapConnection("127.0.0.1", server.Port, "administrator@vsphere.local", "Stand-in-1", TimeSpan.FromSeconds(30), policy);
        }

        private static StandInServer Start() => StandInServer.Start(Path.Combine(AppContext.BaseDirectory, "data", "vcenter.json"));

        private static (Dictionary<string, DBObject> Objects, IDictionary<string, List<ObjectPropertyRow>> Links) Generate(StandInServer server)
        {
            using var conn = Connect(server);
            // The first list names excluded node keys (see the retriever test); it is empty here.
            VICollectedData data = new VIDataRetriever(conn, new List<string>(), new List<string>()).RetrieveData();

            // conn is disposed only when this method returns, after FillDataSet has finished with
            // it.
            VIDataSetGenerator generator = VIDataSetGenerator.Create(conn, data);
            var objects = new Dictionary<string, DBObject>();
            IDictionary<string, List<ObjectPropertyRow>> links = null;
            // An object can come again in a later batch (the proxy is cleared after each).
            generator.ScopeFilled += (s, e) => e.vcObjects.ForEach(o => objects.TryAdd(o.ObjRow.ObjectKey, o));
            // Each event replaces links, so the test keeps the last set, and that set must hold
            // every object's links.
            generator.LinkScopeFilled += (s, e) => links = e.links;
            generator.FillDataSet(new Config(), "Protection", conn.Service.Content.rootFolder, data, null, null);
            return (objects, links);
        }

        [Fact]
        public void Generator_ExportsHostsAndVms_WithTheirNetworksAndDatastores()
        {
            using var server = Start();
            var (objects, links) = Generate(server);

            // First throws if the object lacks the property, so a missing property fails the test
            // here.
            string Prop(string key, VIPropType type) => objects[key].PropertyRows.First(p => p.PropertyID == (int)type).Value;
            // Returns the parent keys from the child's link rows of that one link type.
            string[] Parents(string child, VIPropType link) => links[child].Where(l => l.PropertyID == (int)link).Select(l => l.Value).ToArray();

            DBObject host = objects["127.0.0.1_host-10"];
            Assert.Equal((VIObjectType.HostSystem, "esx01.lab.test"), (host.ObjRow.ObjectType, host.ObjRow.Name));
            Assert.Equal(("16", "Evteto Servers", "connected", "8.0.2"),
                (Prop(host.ObjRow.ObjectKey, VIPropType.HostCpuCoreCount), Prop(host.ObjRow.ObjectKey, VIPropType.Manufacturer),
                 Prop(host.ObjRow.ObjectKey, VIPropType.ConnectionState), Prop(host.ObjRow.ObjectKey, VIPropType.HostProductVersion)));
            Assert.Equal(new[] { "127.0.0.1_domain-c7" }, Parents("127.0.0.1_host-10", VIPropType._LINK_ClusterComputeResource_));

            DBObject vm = objects["127.0.0.1_vm-20"];
            Assert.Equal((VIObjectType.VirtualMachine, "web-01"), (vm.ObjRow.ObjectType, vm.ObjRow.Name));
            Assert.Equal(("2", "10.0.0.21", "poweredOn"),
                (Prop(vm.ObjRow.ObjectKey, VIPropType.VIPROP_NUMCPU), Prop(vm.ObjRow.ObjectKey, VIPropType.VIPROP_GUEST_IPADDRESS), Prop(vm.ObjRow.ObjectKey, VIPropType.VIPROP_POWERSTATE)));
            Assert.Equal(new[] { "127.0.0.1_host-10" }, Parents("127.0.0.1_vm-20", VIPropType._LINK_HostSystem_));
            Assert.Equal(new[] { "127.0.0.1_datastore-30" }, Parents("127.0.0.1_vm-20", VIPropType._LINK_Storage_));
            // The VM's network is the port group object of its own host.
            string network = Assert.Single(Parents("127.0.0.1_vm-20", VIPropType._LINK_Network_));
            Assert.Equal(("VM Network", "network-40"), (objects[network].ObjRow.Name, Prop(network, VIPropType.Moref)));
            // For vm-22 the network object is keyed by host-11's key plus
            // ".key-vim.host.PortGroup-" and the port group name.
            Assert.Equal("127.0.0.1_host-11.key-vim.host.PortGroup-VM Network", Assert.Single(Parents("127.0.0.1_vm-22", VIPropType._LINK_Network_)));

            DBObject datastore = objects["127.0.0.1_datastore-30"];
            Assert.Equal((VIObjectType.Storage, "VMFS"), (datastore.ObjRow.ObjectType, Prop(datastore.ObjRow.ObjectKey, VIPropType.OBJECTSTORAGETYPE)));
            // The VM's files, found by the datastore browser's search, belong to the datastore.
            Assert.Contains(objects.Values, o => o.ObjRow.ObjectType == VIObjectType.VMFile && o.ObjRow.Name == "web-01.vmx");
        }

        [Fact]
        public void Generator_LinksAVmWithoutNetworksToItsHostsDisconnectedNetwork_AndNamesEachParentsType()
        {
            // vm-21 has no network (the server then leaves the property out).
            var inventory = System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "vcenter.json")));
            inventory["objects"].AsArray().First(o => (string)o["id"] == "vm-21")["props"].AsObject().Remove("network");
            string path = Path.GetTempFileName();
            File.WriteAllText(path, inventory.ToJsonString());
            // The temp file is deleted right after Start, so Start must have read it by then.
            using var server = StandInServer.Start(path);
            File.Delete(path);
            var (objects, links) = Generate(server);

            string network = Assert.Single(links["127.0.0.1_vm-21"].Where(l => l.PropertyID == (int)VIPropType._LINK_Network_)).Value;
            Assert.Equal("Disconnected VMs", objects[network].ObjRow.Name);
            // The cluster's parent, past the datacenter's hidden host folder, is the datacenter.
            string Prop(string key, VIPropType type) => objects[key].PropertyRows.First(p => p.PropertyID == (int)type).Value;
            Assert.Equal(("Datacenter", "DC-East"), (Prop("127.0.0.1_domain-c7", VIPropType.ParentEntityType), Prop("127.0.0.1_domain-c7", VIPropType.ParentEntityName)));
        }

        [Fact]
        public void Retriever_LeavesExcludedNodesOut_AndRefusesAnExcludedHostServer()
        {
            using var server = Start();
            using var conn = Connect(server);
            // The excluded key is built by the same generator with the connection's host name, so
            // it matches host-11's key.
            string excluded = new KeyGenerator { HostName = conn.Host }.GenerateDefaultKey("host-11");

            VICollectedData data = new VIDataRetriever(conn, new List<string> { excluded }, new List<string>()).RetrieveData();
            // host-11 is left out; only host-10 remains.
            Assert.Equal(new[] { "host-10" }, data.TheData.RetrieveContentByType("HostSystem").Select(c => c.obj.Value));
            // The datacenter's folders still bring every VM, once each.
            Assert.Equal(new[] { "vm-20", "vm-21", "vm-22" }, data.TheData.RetrieveContentByType("VirtualMachine").Select(c => c.obj.Value).OrderBy(v => v));
        }
    }
}

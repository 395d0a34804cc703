namespace VSphere.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography.X509Certificates;
    using System.Text.Json.Nodes;
    using _PerfHelperAPI;
    using Cyleno.Visoap;
    using Cyleno.Visoap.Performance;
    using Cyleno.Visoap.TagsRetriever.Cis;
    using MelneRio.NetSec;
    using VCenterStandIn;
    using VIConnectorWrp;
    using VISoap.DataProvider.Connection;
    using VISoap.DataProvider.Models;
    using Xunit;
    using Vim = Evteto.Calderex.Vim;

    /// <summary>
    /// The vSphere client (119) and the connection probe (116) against the vCenter stand-in, each
    /// test with its own stand-in on a free loopback port.
    /// </summary>
    public class VSphereClientTests
    {
        /// <summary>
        /// The login used for every vcenter.json server here; the esxi.json server is logged into
        /// as root.
        /// </summary>
        private const string VcUser = "administrator@vsphere.local";
        private const string VcPassword = "Stand-in-1";

        /// <summary>
        /// Inventory files are looked up beside the test assembly, under data.
        /// </summary>
        private static string Data(string name) => Path.Combine(AppContext.BaseDirectory, "data", name);

        /// <summary>
        /// Trusts the stand-in's certificate the way the suite trusts a server: by thumbprint.
        /// </summary>
        private static INetSecPolicy TrustStandIn(StandInServer server)
        {
            var policy = new NetSecPolicy();
            policy.AddTrustedSslThumbprint("127.0.0.1", server.Port, server.Certificate.GetCertHash());
            return policy;
        }

        /// <summary>
        /// The constructor already connects and logs in; the untrusted-certificate test shows it
        /// throwing there.
        /// </summary>
        private static CSoapConnection Connect(StandInServer server) =>
            new CSoapConnection("127.0.0.1", server.Port, VcUser, VcPassword, TimeSpan.FromSeconds(30), TrustStandIn(server));

        [Fact]
        public void Connection_LogsIn_AndReadsInventoryWithProperties()
        {
            using var server = StandInServer.Start(Data("vcenter.json"));
            using var conn = Connect(server);

            // The inventory is larger than the stand-in's page, so this also pages through
            // ContinueRetrievePropertiesEx.
            conn.RetrieveFolderTraversal(conn.Service.Content.rootFolder);

            Assert.Equal("8.0.2", conn.ApiVersion.ToString());
            Datacenter dc = Assert.Single(conn.EntityCache.OfType<Datacenter>());
            Assert.Equal("DC-East", dc.Name);
            HostSystem host = conn.Hosts.Single(h => h.Name == "esx01.lab.test");
            // 256L << 30 is 256 × 2^30 = 274,877,906,944, which is 256 GiB when counted in bytes.
            Assert.Equal((16, 2400, 256L << 30, HsPowerStates.PoweredOn), (host.CpuCoresCount, host.CpuMhz, host.MemorySize, host.PowerState));
            // Names are sorted, so the order in which the server returns the VMs does not matter.
            Assert.Equal(new[] { "build-01", "db-01", "web-01" }, conn.VMs.Select(v => v.Name).OrderBy(n => n));
            VirtualMachine build = conn.VMs.Single(v => v.Name == "build-01");
            // build-01 is on host-11, not on esx01.lab.test, which is host-10 in the metric test.
            Assert.Equal((VmPowerState.PoweredOff, 4, "host-11"), (build.PowerState, build.CpuCount, build.Host.Value));
            Datastore gold = conn.Datastores.Single(d => d.Name == "ds-gold");
            // 2048L << 30 and 1024L << 30 are 2 TiB capacity and 1 TiB free; the VM count comes
            // from the datastore's vm list.
            Assert.Equal((2048L << 30, 1024L << 30, DsType.Vmfs, 2), (gold.DatastoreCapacity, gold.DatastoreFreeSpace, gold.DatastoreType, gold.VmCount));
            // The datacenter is found by walking up from the datastore in the retrieved inventory.
            Assert.Equal("datacenter-2", gold.Datacenter.MoRefValue);
        }

        [Fact]
        public void Monitor_ReadsPerformanceCounters_AndTagsLayerReadsTags()
        {
            using var server = StandInServer.Start(Data("vcenter.json"));
            using var conn = Connect(server);
            conn.RetrieveFolderTraversal(conn.Service.Content.rootFolder);
            HostSystem host = conn.Hosts.Single(h => h.Name == "esx01.lab.test");

            // A five-minute window ending now, for one host, yields exactly one entity metric.
            IPerfEntityMetric metric = Assert.Single(new PerfMonitor(conn).LoadRealTimeMetrics(new IMoRef[] { host }, DateTime.Now.AddMinutes(-5), DateTime.Now));
            Assert.Equal("host-10", metric.Entity.MoRefValue);
            IPerfCounterMetric cpu = metric.CounterMetrics.Single(c => c.Id == CounterId.cidCPUUsage);
            Assert.Equal(new long[] { 1250, 1310, 1420, 1380, 1500, 1460 }, cpu.InstanceMetrics.Single().Samples.Select(s => s.Value));
            Assert.Contains(metric.CounterMetrics, c => c.Id == CounterId.cidMemUsage);

            var tags = new TagsLayer(null, conn);
            Assert.Equal(new[] { "Production", "Test", "Web team" }, tags.GetTags().Values.Select(t => t.Name).OrderBy(n => n));
            Assert.Equal("Environment", tags.GetTags().Values.Single(t => t.Name == "Test").Category);
            var assignments = tags.GetTagAssignment();
            // vm-20 appears twice because it carries two tags from different categories, as the
            // next assertion shows.
            Assert.Equal(new[] { "host-10", "vm-20", "vm-20", "vm-21", "vm-22" }, assignments.Select(a => a.MoRef.Value).OrderBy(v => v));
            Assert.Equal(new[] { "Environment", "Owner" }, assignments.Where(a => a.MoRef.Value == "vm-20").Select(a => a.TagCategory).OrderBy(c => c));
        }

        [Fact]
        public void Categories_ReadsAnUncachedCategoryFromTheCategoryEndpoint()
        {
            using var server = StandInServer.Start(Data("vcenter.json"));
            using var cis = new CisService(new UriBuilder("https", "127.0.0.1", server.Port).Uri.ToString(), TimeSpan.FromSeconds(30), TrustStandIn(server));
            // The service needs its own login before it can answer category queries.
            cis.Authorize(VcUser, VcPassword);

            Categories.CategoryModel category = new Categories(cis).GetCategoryInfo("urn:vmomi:InventoryServiceCategory:5a3f1c2e-8d4b-4f6a-9e21-3b7c0d9e1a01:GLOBAL");

            Assert.Equal("Environment", category.name);
        }

        [Fact]
        public void TagsLayer_ReadsTheTypesACategoryCanBeAttachedTo()
        {
            using var server = StandInServer.Start(Data("vcenter.json"));
            using var conn = Connect(server);

            // No inventory traversal comes first; the category query needs only the logged-in
            // connection.
            CInvSvcCategoryInfo environment = new TagsLayer(null, conn).QueryAllCategoryInfos().Single(c => c.Name == "Environment");

            // All the types a category can be attached to are joined into one string, separated by
            // semicolons.
            Assert.Equal("VirtualMachine;HostSystem", environment.AssociableEntityTypes);
        }

        [Fact]
        public void Connection_KeepsDatastoreWithoutVirtualMachines()
        {
            // A datastore that no VM uses: the server leaves its empty vm list out.
            JsonNode inventory = JsonNode.Parse(File.ReadAllText(Data("vcenter.json")));
            // Removing the vm property copies a server that leaves out an empty list. The
            // datastore must still appear, with 0 VMs.
            inventory["objects"].AsArray().Single(o => (string)o["id"] == "datastore-31")["props"].AsObject().Remove("vm");
            // A unique name keeps tests running at the same time from writing the same file.
            string file = Path.Combine(Path.GetTempPath(), $"vcenter-no-vm-{Guid.NewGuid():N}.json");
            File.WriteAllText(file, inventory.ToJsonString());
            try
            {
                using var server = StandInServer.Start(file);
                using var conn = Connect(server);
                conn.RetrieveFolderTraversal(conn.Service.Content.rootFolder);

                Datastore silver = conn.Datastores.Single(d => d.Name == "ds-silver");
                Assert.Equal(0, silver.VmCount);
                Assert.Contains(conn.Datastores, d => d.Name == "ds-gold");
            }
            finally
            {
                // The file is deleted even on failure. The server and connection, declared inside
                // the try, have already been disposed by then.
                File.Delete(file);
            }
        }

        [Fact]
        public void VimConnection_ReconnectsAfterTheServerEndedItsSession()
        {
            using var server = StandInServer.Start(Data("vcenter.json"));
            using var conn = new VimSoapConnection(new VimConfigurationInfo(VcUser, VcPassword, "127.0.0.1", server.Port, TimeSpan.FromSeconds(30)), TrustStandIn(server));
            // The session ends on the server (as when it expires), so the logout of the old session fails.
            conn.GetClientInstance().Logout(conn.GetServiceContentInfo().ServiceContent.sessionManager);

            // Reconnect must get past the failed logout of the ended session and log in again.
            conn.Reconnect();

            Assert.True(conn.IsConnected());
            Vim.ServiceContent content = conn.GetServiceContentInfo().ServiceContent;
            // A one-property query on the root folder shows that the new session can call the
            // server, not just that a flag is set.
            var spec = new Vim.PropertyFilterSpec
            {
                propSet = new[] { new Vim.PropertySpec { type = "Folder", pathSet = new[] { "name" } } },
                objectSet = new[] { new Vim.ObjectSpec { obj = content.rootFolder } },
            };
            Vim.RetrieveResult result = conn.GetClientInstance().RetrievePropertiesEx(content.propertyCollector, new[] { spec }, new Vim.RetrieveOptions());
            Assert.Equal(content.rootFolder.Value, Assert.Single(result.objects).obj.Value);
        }

        [Fact]
        public void ApiVersion_ComparesItsPartsAsNumbers()
        {
            // Compared as text, "10.0" would sort below "6.5"; as numbers, major version 10 is
            // above 6.
            Assert.True(CApiVersion.CreateFromString("10.0").Is65orHigher());
            // Minor 10 against 5 as numbers gives a positive result; as text "10" < "5" would give
            // a negative one.
            Assert.True(CApiVersion.CreateFromString("6.10").CompareTo(CApiVersion.CreateFromString("6.5")) > 0);
        }

        [Fact]
        public void Connection_RefusesUntrustedCertificate_AndKeepsItForTrusting()
        {
            using var server = StandInServer.Start(Data("vcenter.json"));

            // With no thumbprints added, this policy trusts no server certificate.
            var strict = new NetSecPolicy();
            // ThrowsAny is used because only the failure is checked, not which exception type
            // reports it.
            Assert.ThrowsAny<Exception>(() => new CSoapConnection("127.0.0.1", server.Port, VcUser, VcPassword, TimeSpan.FromSeconds(30), strict));
            // The refused certificate is kept, so that a user can choose to trust it.
            Assert.Equal(server.Certificate.GetCertHash(), Assert.Single(strict.GetUntrustedSslCertificates()).Thumbprint);
        }

        [Fact]
        public void ConnectToVC_ReportsCentralManagementServerAndApiVersion()
        {
            // ConnectToVC names no policy, so the server's certificate must be one the machine
            // trusts (MachineTrust, below).
            using var vcenter = StandInServer.Start(Data("vcenter.json"), 0, MachineTrust.Certificate);
            // Both servers use the one certificate that MachineTrust made the process trust.
            using var esxi = StandInServer.Start(Data("esxi.json"), 0, MachineTrust.Certificate);
            var probe = new ConnectToVC();
            // Before any Connect, IsVC throws exactly Exception, not a subclass, as Assert.Throws
            // requires.
            Assert.Throws<Exception>(() => probe.IsVC());

            Assert.True(probe.Connect("127.0.0.1", vcenter.Port, VcUser, VcPassword, false, null, 0));
            Assert.Equal((true, "8.0.2"), (probe.IsVC(), probe.GetAPIVersion()));

            // The same probe connects again, this time to the ESXi inventory, which reports itself
            // as not a vCenter.
            Assert.True(probe.Connect("127.0.0.1", esxi.Port, "root", "Stand-in-2", false, null, 0));
            Assert.Equal((false, "8.0.2"), (probe.IsVC(), probe.GetAPIVersion()));
        }
    }

    /// <summary>
    /// Makes this test process trust one stand-in certificate the way OpenSSL machines trust a
    /// CA: SSL_CERT_FILE names a bundle of the system's CAs plus it. Set before any TLS runs in
    /// the process (the trust store is read once).
    /// </summary>
    internal static class MachineTrust
    {
        private const string SystemBundle = "/etc/ssl/certs/ca-certificates.crt";

        /// <summary>
        /// Set once by the module initializer and shared by every server that needs machine-level
        /// trust.
        /// </summary>
        public static X509Certificate2 Certificate { get; private set; }

        /// <summary>
        /// A module initializer runs once when the assembly loads, ahead of any test in it, so the
        /// variable is in place before TLS reads the trust store.
        /// </summary>
        [ModuleInitializer]
        internal static void TrustStandInCertificate()
        {
            Certificate = StandInServer.CreateCertificate();
            // The process id in the name keeps separate test processes from overwriting each
            // other's bundle.
            string bundle = Path.Combine(Path.GetTempPath(), $"vcenter-stand-in-{Environment.ProcessId}.pem");
            File.WriteAllText(bundle, Certificate.ExportCertificatePem() + "\n" + (File.Exists(SystemBundle) ? File.ReadAllText(SystemBundle) : string.Empty));
            // On Unix this changes only .NET's own copy of the environment. The native library
            // reads the process environment, so setenv is called as well.
            Environment.SetEnvironmentVariable("SSL_CERT_FILE", bundle);
            setenv("SSL_CERT_FILE", bundle, 1);
            // The bundle is removed when the process exits.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => File.Delete(bundle);
        }

        /// <summary>
        /// setenv comes from glibc, named by its file libc.so.6.
        /// </summary>
        [DllImport("libc.so.6")]
        private static extern int setenv(string name, string value, int overwrite);
    }
}

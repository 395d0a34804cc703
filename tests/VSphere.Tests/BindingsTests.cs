/*
 * Runs the generated vim25 and vSAN SOAP clients against what they send and read, with no vCenter
 * behind them. The binding test checks the clients' built-in endpoint settings. The two call tests
 * each start an HttpListener on a free loopback port that answers one request with a fixed
 * envelope, then check the request and the typed result. The last test runs XmlSerializer alone
 * over two vSAN spec types. FreePort is the only shared helper.
 */
namespace VSphere.Tests
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Text;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using Evteto.Calderex.Vim;
    using Xunit;

    public class BindingsTests
    {
        [Fact]
        public void EndpointConfigurations_UseHttpsWithCookiesAndUnlimitedMessages()
        {
            // The addresses are never contacted; only the bindings that the endpoint
            // configurations build are read.
            var vim = new VimPortTypeClient(VimPortTypeClient.EndpointConfiguration.VimPort, "https://vc.test/sdk");
            var vsan = new VsanhealthPortTypeClient(VsanhealthPortTypeClient.EndpointConfiguration.VsanhealthPort, "https://vc.test/vsanHealth");

            foreach (var binding in new[] { (BasicHttpBinding)vim.Endpoint.Binding, (BasicHttpBinding)vsan.Endpoint.Binding })
            {
                // The vim session lives in the vmware_soap_session cookie, so a binding without
                // cookies would lose the login after the first call.
                Assert.Equal(BasicHttpSecurityMode.Transport, binding.Security.Mode);
                Assert.True(binding.AllowCookies);
                // int.MaxValue lifts the binding's default cap on received message size, which
                // large property results would pass.
                Assert.Equal(int.MaxValue, binding.MaxReceivedMessageSize);
            }
            // An endpoint configuration number that the client does not know is refused when the
            // client is built, not when it first calls.
            Assert.Throws<InvalidOperationException>(() => new VimPortTypeClient((VimPortTypeClient.EndpointConfiguration)7, "https://vc.test/sdk"));
        }

        [Fact]
        public async Task RetrievePropertiesEx_SendsVim25ActionAndTypesAnyTypeValues()
        {
            // There are four xsi:type kinds, since val is typed as anything: an array of
            // references, an array of strings, a complex type and an enum. The xsi prefix is
            // declared only on the envelope built below.
            const string values =
                "<propSet><name>vm</name><val xsi:type='ArrayOfManagedObjectReference'><ManagedObjectReference type='VirtualMachine'>vm-1</ManagedObjectReference><ManagedObjectReference type='VirtualMachine'>vm-2</ManagedObjectReference></val></propSet>" +
                "<propSet><name>tags</name><val xsi:type='ArrayOfString'><string>a</string><string>b</string></val></propSet>" +
                "<propSet><name>session</name><val xsi:type='UserSession'><key>k1</key><userName>root</userName></val></propSet>" +
                "<propSet><name>status</name><val xsi:type='ManagedEntityStatus'>green</val></propSet>";
            // These are set on the server task and read only after `await server`, which also
            // rethrows anything that failed there.
            string action = null, request = null;
            int port = FreePort();
            using var listener = new HttpListener();
            // HttpListener prefixes must end in a slash; /sdk/ matches the client's /sdk address.
            listener.Prefixes.Add($"http://127.0.0.1:{port}/sdk/");
            listener.Start();
            // The server runs on its own task because RetrievePropertiesEx below blocks until it
            // has its answer. It serves exactly one request.
            Task server = Task.Run(async () =>
            {
                var ctx = await listener.GetContextAsync();
                action = ctx.Request.Headers["SOAPAction"];
                // The whole body is kept so that the serialized request can be matched as text.
                request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] body = Encoding.UTF8.GetBytes(
                    "<soapenv:Envelope xmlns:soapenv='http://schemas.xmlsoap.org/soap/envelope/' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'><soapenv:Body>" +
                    "<RetrievePropertiesExResponse xmlns='urn:vim25'><returnval><objects><obj type='HostSystem'>host-1</obj>" + values +
                    "</objects></returnval></RetrievePropertiesExResponse></soapenv:Body></soapenv:Envelope>");
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                // Closing the response ends the HTTP exchange, so the blocked client call can
                // return.
                ctx.Response.Close();
            });

            // This uses plain http with no security mode, unlike the Transport mode of the
            // built-in configurations, because the listener speaks no TLS.
            var client = new VimPortTypeClient(new BasicHttpBinding(), new EndpointAddress($"http://127.0.0.1:{port}/sdk"));
            var spec = new PropertyFilterSpec
            {
                propSet = new[] { new PropertySpec { type = "HostSystem", pathSet = new[] { "vm", "tags" } } },
                objectSet = new[] { new ObjectSpec { obj = new ManagedObjectReference { type = "HostSystem", Value = "host-1" } } },
            };
            RetrieveResult result = client.RetrievePropertiesEx(new ManagedObjectReference { type = "PropertyCollector", Value = "propertyCollector" }, new[] { spec }, new RetrieveOptions());
            await server;

            // The SOAPAction header comes as a quoted string naming the vim25 namespace and the
            // release.
            Assert.Equal("\"urn:vim25/8.0.2.0\"", action);
            // The repeated pathSet elements come one per path with no wrapper, and _this carries
            // the reference type as an attribute.
            Assert.Contains("<RetrievePropertiesEx xmlns=\"urn:vim25\"><_this type=\"PropertyCollector\">propertyCollector</_this><specSet><propSet><type>HostSystem</type><pathSet>vm</pathSet><pathSet>tags</pathSet></propSet>", request);
            DynamicProperty[] props = result.objects[0].propSet;
            // Index 1 is the second reference in the first propSet, so this checks that the whole
            // array was read, not just its first item.
            Assert.Equal("vm-2", Assert.IsType<ManagedObjectReference[]>(props[0].val)[1].Value);
            Assert.Equal(new[] { "a", "b" }, Assert.IsType<string[]>(props[1].val));
            Assert.Equal("root", Assert.IsType<UserSession>(props[2].val).userName);
            Assert.Equal(ManagedEntityStatus.green, Assert.IsType<ManagedEntityStatus>(props[3].val));
        }

        [Fact]
        public async Task QueryVsanPerfTopEntities_ReadsTheTopEntitiesOfTheMetric()
        {
            int port = FreePort();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/vsanHealth/");
            listener.Start();
            // There are two empty entities elements, so the count can be checked without filling
            // any fields.
            Task server = Task.Run(async () =>
            {
                var ctx = await listener.GetContextAsync();
                // The top entities' fields come in the vsan namespace, as the other vSAN types' do; the metric id's in vim25.
                byte[] body = Encoding.UTF8.GetBytes(
                    "<soapenv:Envelope xmlns:soapenv='http://schemas.xmlsoap.org/soap/envelope/'><soapenv:Body>" +
                    "<QueryVsanPerfTopEntitiesResponse xmlns='urn:vsan'><returnval><metricId><label xmlns='urn:vim25'>iopsRead</label></metricId>" +
                    "<entities/><entities/></returnval></QueryVsanPerfTopEntitiesResponse></soapenv:Body></soapenv:Envelope>");
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });

            var client = new VsanhealthPortTypeClient(new BasicHttpBinding(), new EndpointAddress($"http://127.0.0.1:{port}/vsanHealth"));
            // The arguments are the performance manager, the cluster and a spec naming the entity
            // kind and metric.
            var result = client.QueryVsanPerfTopEntities(
                new ManagedObjectReference { type = "VsanPerformanceManager", Value = "vsan-performance-manager" },
                new ManagedObjectReference { type = "ClusterComputeResource", Value = "domain-c8" },
                new VsanPerfTopQuerySpec { entity = "virtual-machine", metricId = "iopsRead" });
            await server;

            // One returnval element gives one array item of the declared type.
            var top = Assert.IsType<VsanPerfTopEntities>(Assert.Single(result));
            Assert.Equal("iopsRead", top.metricId.label);
            // Two empty elements still give two array items.
            Assert.Equal(2, top.entities.Length);
        }

        [Fact]
        public void VsanSpecs_SerializeTheirFieldsUnderTheSchemaNames()
        {
            // The helper roots the value as a spec element in the vsan namespace, so the test sees
            // the child element names that a request body would carry.
            static string Xml<T>(T value)
            {
                var writer = new StringWriter();
                // As a request sends it: the spec element in the vsan namespace.
                new XmlSerializer(typeof(T), new XmlRootAttribute("spec") { Namespace = "urn:vsan" }).Serialize(writer, value);
                return writer.ToString();
            }

            // The property is Reverse in C#, but the element must be reverse, as the schema spells
            // it.
            Assert.Contains("<reverse>true</reverse>", Xml(new VsanIperfClientSpec { Reverse = true }));
            // DurationSecSpecified must be true. XmlSerializer writes an optional value-type field
            // only when its matching Specified flag is set, so durationSec would otherwise be left
            // out.
            string spec = Xml(new VsanClusterNetworkPerfTaskSpec
            {
                Cluster = new ManagedObjectReference { type = "ClusterComputeResource", Value = "domain-c8" },
                DurationSec = 30,
                DurationSecSpecified = true,
            });
            // The check takes only the element's end, because the reference's type attribute comes
            // before the value.
            Assert.Contains(">domain-c8</cluster>", spec);
            Assert.Contains("<durationSec>30</durationSec>", spec);
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port. The listener is stopped at once,
            // so only the number is kept for the test to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}

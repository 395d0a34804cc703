using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using EvteTo.vCloud.Api.Schema;
using MelneRio.EvteTo.vCloud.Api;
using VCloudStandIn;
using Xunit;

namespace DataProviders.Tests
{
    /// <summary>
    /// The vCloud API client (072) against the vCloud stand-in.
    /// </summary>
    public class EvteTovCloudApiTests
    {
        [Fact]
        public async Task AFailedSignInAgainKeepsTheCredentials_SoTheNextRequestSignsIn()
        {
            string data = Path.Combine(AppContext.BaseDirectory, "data", "vcloud.json");
            // These are declared outside the first server's scope because the client and port must
            // outlive it.
            Client client;
            int port;
            using (var first = StandInServer.Start(data))
            {
                port = first.Port;
                client = new Client(new Uri($"http://127.0.0.1:{port}"));
                // The last listed supported version is used for the login.
                var version = (await client.GetSupportedVersionAsync()).VersionInfo.Last();
                await client.LoginAsync(version, "administrator@System", "Standin-1", false);
            }

            // The server restarted knows no session: the 401 makes the client sign in again, which fails once.
            using var second = StandInServer.Start(data, port);
            // Disabling the account makes the client's automatic sign-in fail.
            var admin = second.Data.Users.Single(u => u.Name == "administrator");
            admin.IsEnabled = false;
            // The failed sign-in surfaces as ApiException, but the client keeps the credentials.
            await Assert.ThrowsAsync<ApiException>(() => client.GetOrganizationsAsync());

            admin.IsEnabled = true;
            Assert.Equal(3, (await client.GetOrganizationsAsync()).Org.Count);
            client.Dispose();
        }

        [Fact]
        public void CreateVdcParams_SendsNetworkingTenancyTheCallerTurnedOff()
        {
            var writer = new StringWriter();
            // An explicit false must be written.
            new XmlSerializer(typeof(CreateVdcParamsType)).Serialize(writer, new CreateVdcParamsType { NetworkingTenancyEnabled = false });
            Assert.Contains(">false</NetworkingTenancyEnabled>", writer.ToString());

            writer = new StringWriter();
            // Left unset, the element is omitted, so an explicit false stays distinct from unset.
            new XmlSerializer(typeof(CreateVdcParamsType)).Serialize(writer, new CreateVdcParamsType());
            Assert.DoesNotContain("NetworkingTenancyEnabled", writer.ToString());
        }
    }
}

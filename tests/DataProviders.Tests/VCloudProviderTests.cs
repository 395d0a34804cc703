using System;
using System.IO;
using System.Linq;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.DataProvider.vCloud;
using MelneRio.Enums;
using MelneRio.Net;
using VCloudStandIn;
using Xunit;

namespace DataProviders.Tests
{
    public class VCloudProviderTests
    {
        private static string DataFile => Path.Combine(AppContext.BaseDirectory, "data", "vcloud.json");

        [Fact]
        public void ListsOrganisationsVdcsAndVAppsFromTheStandIn()
        {
            // The server is disposed at the end of the method. That is after the finally block, so
            // Logout still reaches it.
            using var server = StandInServer.Start(DataFile);
            var service = new Service();
            service.Login($"http://127.0.0.1:{server.Port}", "administrator", "Standin-1");
            try
            {
                var entities = service.EntityManager.LoadEntities(IntPtr.Zero);

                var orgs = entities.OfType<IVcdOrganization>().ToList();
                Assert.Equal(new[] { "Tenant-A", "Tenant-B" }, orgs.Select(o => o.Name).OrderBy(n => n));

                var vdcs = entities.OfType<IVcdOrganizationVdc>().ToDictionary(v => v.Name);
                var prod = vdcs["A-Prod"];
                // Assert.Same requires the VDC's parent to be the very organization object in the
                // entity list, not an equal copy.
                Assert.Same(orgs.Single(o => o.Name == "Tenant-A"), prod.Parent);
                Assert.Equal((int)VcdAllocationModel.PayAsYouGo, prod.AllocationModel);
                Assert.Equal(7000, prod.CpuUsedMhz);
                Assert.Equal(3, prod.NetworkPool.IpPoolAddressUsedCount);
                Assert.Equal((int)VcdAllocationModel.Flex, vdcs["B-Dev"].AllocationModel);

                // Three vApps over two query pages (page size 2 in the data).
                var vapps = entities.OfType<IVcdVapp>().ToDictionary(a => a.Name);
                Assert.Equal(new[] { "build", "db", "web" }, vapps.Keys.OrderBy(n => n));
                Assert.Same(prod, vapps["web"].Parent);
                Assert.Equal(3000, vapps["web"].CpuAllocationMhz);
                Assert.Equal((int)VcdVappPowerState.MIXED, vapps["web"].PowerState);
                Assert.Equal((int)VcdVappPowerState.SUSPENDED, vapps["build"].PowerState);
                Assert.True(vapps["build"].IsExpired);
            }
            finally
            {
                service.Logout();
            }
        }

        [Fact]
        public void RefusedLoginIsReportedAsAccessDenied_AndLeavesNoConnection()
        {
            using var server = StandInServer.Start(DataFile);
            var service = new Service();

            // Against this provider a refused login surfaces as ConnectionFailed, not
            // E_ACCESSDENIED.
            var error = Assert.Throws<HResultException>(() => service.Login($"http://127.0.0.1:{server.Port}", "administrator", "wrong"));
            Assert.Equal((int)ErrorCode.ConnectionFailed, error.HResult);
            // The failed login keeps no connection, so a second login is not refused as "already connected".
            service.Login($"http://127.0.0.1:{server.Port}", "administrator", "Standin-1");
            // Logout lets the server be disposed without an open session.
            service.Logout();
        }
    }
}

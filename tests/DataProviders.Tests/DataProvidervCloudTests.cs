using System;
using System.IO;
using System.Linq;
using VCloudStandIn;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.DataProvider.Api.EntityInterfaces.vCloud;
using MelneRio.DataProvider.vCloud;
using Xunit;

namespace DataProviders.Tests
{
    /// <summary>
    /// The vCloud provider (061) against the vCloud stand-in.
    /// </summary>
    public class DataProvidervCloudTests
    {
        [Fact]
        public void ALocalAccountMappedToATenantUserGetsPermissionOnTheTenantsVms()
        {
            using var server = StandInServer.Start(Path.Combine(AppContext.BaseDirectory, "data", "vcloud.json"));
            var service = new Service();
            service.Login($"http://127.0.0.1:{server.Port}", "administrator", "Standin-1");
            try
            {
                // The impersonation is disposed before Logout, so it ends inside the session.
                using var user = ((IEntityManagerVcloud)service.EntityManager).ImpersonateLocalVcdUser(@"LAB\jdoe", "Tenant-A", "jdoe", "Standin-2");
                var vms = service.EntityManager.LoadEntities(IntPtr.Zero).OfType<IVcdVm>();
                // The local account must show as a user on exactly the tenant's three VMs,
                // compared sorted by name.
                Assert.Equal(new[] { "db-01", "web-01", "web-02" },
                    vms.Where(v => v.Users.Any(p => p.Username == @"LAB\jdoe")).Select(v => v.Name).OrderBy(n => n));
            }
            finally
            {
                service.Logout();
            }
        }
    }
}

// Stand-in for a vCloud Director server: the data file (cells, users, LDAP settings, vCenters, provider VDCs, network pools, organisations with their VDCs, vApps and VMs) and the figures derived from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace VCloudStandIn
{
    public sealed class CloudData
    {
        public List<string> ApiVersions { get; set; } = new List<string>();

        /// <summary>
        /// Most records in one query page; the rest come through the page's nextPage link.
        /// </summary>
        public int PageSize { get; set; } = 25;

        public List<Cell> Cells { get; set; } = new List<Cell>();

        public List<User> Users { get; set; } = new List<User>();

        public LdapSettings Ldap { get; set; } = new LdapSettings();

        public List<VirtualCenter> VirtualCenters { get; set; } = new List<VirtualCenter>();

        public List<ProviderVdc> ProviderVdcs { get; set; } = new List<ProviderVdc>();

        public List<NetworkPool> NetworkPools { get; set; } = new List<NetworkPool>();

        public List<Org> Orgs { get; set; } = new List<Org>();

        public static CloudData Load(string path)
        {
            var data = JsonSerializer.Deserialize<CloudData>(File.ReadAllText(path),
                new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip });
            foreach (var org in data.Orgs)
                foreach (var vdc in org.Vdcs)
                {
                    vdc.Org = org;
                    foreach (var vapp in vdc.VApps)
                    {
                        vapp.Vdc = vdc;
                        foreach (var vm in vapp.Vms)
                            vm.VApp = vapp;
                    }
                }
            return data;
        }

        public Org SystemOrg => Orgs.First(o => string.Equals(o.Name, "System", StringComparison.OrdinalIgnoreCase));

        public IEnumerable<Vdc> Vdcs => Orgs.SelectMany(o => o.Vdcs);

        public IEnumerable<VApp> VApps => Vdcs.SelectMany(v => v.VApps);

        public IEnumerable<Vm> Vms => VApps.SelectMany(a => a.Vms);

        public Org FindOrg(string id) => Orgs.FirstOrDefault(o => o.Id == id);

        public Vdc FindVdc(string id) => Vdcs.FirstOrDefault(v => v.Id == id);
    }

    public sealed class Cell
    {
        public string Name { get; set; }
        public string Version { get; set; }
    }

    public sealed class User
    {
        public string Name { get; set; }
        public string Org { get; set; }
        public string Password { get; set; }
        public bool IsEnabled { get; set; } = true;
        public bool IsLdapUser { get; set; }
    }

    public sealed class LdapSettings
    {
        public string ConnectorType { get; set; }
        public string SearchBase { get; set; }
    }

    public sealed class VirtualCenter
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string Uuid { get; set; }
    }

    public sealed class ResourcePool
    {
        public string Vc { get; set; }
        public string Moref { get; set; }
    }

    public sealed class ProviderVdc
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public long CpuLimitMhz { get; set; }
        public long MemoryLimitMB { get; set; }
        public long StorageLimitMB { get; set; }
        public List<ResourcePool> ResourcePools { get; set; } = new List<ResourcePool>();
    }

    public sealed class NetworkPool
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int NumberOfBacking { get; set; }
    }

    public sealed class Org
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsEnabled { get; set; } = true;
        /// <summary>
        /// NONE, SYSTEM or CUSTOM.
        /// </summary>
        public string LdapMode { get; set; } = "NONE";
        public string CustomUsersOu { get; set; }
        public List<Vdc> Vdcs { get; set; } = new List<Vdc>();
    }

    public sealed class Vdc
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ProviderVdc { get; set; }
        public string NetworkPool { get; set; }
        public string AllocationModel { get; set; } = "AllocationPool";
        public long CpuAllocationMhz { get; set; }
        public long CpuLimitMhz { get; set; }
        public long MemoryAllocationMB { get; set; }
        public long MemoryLimitMB { get; set; }
        public long StorageLimitMB { get; set; }
        public int Networks { get; set; }
        public List<VApp> VApps { get; set; } = new List<VApp>();

        public Org Org { get; set; }

        // Used figures are what the vApps' VMs take.
        public long CpuUsedMhz => VApps.Sum(a => a.CpuAllocationMhz);
        public long MemoryUsedMB => VApps.Sum(a => a.MemoryAllocationMB);
        public long StorageUsedMB => VApps.Sum(a => a.StorageKB) / 1024;
    }

    public sealed class VApp
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsExpired { get; set; }
        public string Owner { get; set; }
        public List<Vm> Vms { get; set; } = new List<Vm>();

        public Vdc Vdc { get; set; }

        public int CpuAllocationMhz => Vms.Sum(v => v.CpuMhz);
        public int MemoryAllocationMB => Vms.Sum(v => v.MemoryMB);
        public long StorageKB => Vms.Sum(v => v.StorageKB);

        /// <summary>
        /// The vApp's status from its VMs': all on, all off, all suspended, or MIXED.
        /// </summary>
        public string Status
        {
            get
            {
                var states = Vms.Select(v => v.Status).Distinct().ToList();
                if (states.Count == 0) return "RESOLVED";
                return states.Count == 1 ? states[0] : "MIXED";
            }
        }
    }

    public sealed class Vm
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Vc { get; set; }
        public string Moref { get; set; }
        /// <summary>
        /// POWERED_ON, POWERED_OFF or SUSPENDED.
        /// </summary>
        public string Status { get; set; } = "POWERED_OFF";
        public int CpuMhz { get; set; }
        public int MemoryMB { get; set; }
        public long StorageKB { get; set; }

        public VApp VApp { get; set; }
    }
}

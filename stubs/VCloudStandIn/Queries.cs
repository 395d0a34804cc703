// Stand-in for a vCloud Director server: the query service (/api/query, records format): the records of each query type computed from the data, "==" filters, and paging with nextPage links.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace VCloudStandIn
{
    public sealed class Queries
    {
        /// <summary>
        /// Query types that this server knows and for which the data holds no objects: they answer with no records.
        /// </summary>
        private static readonly HashSet<string> EmptyTypes = new HashSet<string>(StringComparer.Ordinal)
        {
            "adminTask", "task", "adminEvent", "blockingTask", "strandedItem", "condition", "host", "datastore",
            "adminOrgVdcStorageProfile", "datastoreProviderVdcRelation", "orgVdcStorageProfile",
        };

        // The allocation model codes of the admin VDC records.
        private static readonly Dictionary<string, int> AllocationModels = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            ["AllocationPool"] = 0, ["PayAsYouGo"] = 1, ["Flex"] = 2, ["ReservationPool"] = 3,
        };

        private readonly CloudData _data;
        private readonly Documents _docs;

        public Queries(CloudData data, Documents docs)
        {
            _data = data;
            _docs = docs;
        }

        public static bool IsAdminType(string type) =>
            type.StartsWith("admin", StringComparison.Ordinal) || type is "cell" or "providerVdc" or "virtualCenter"
                or "providerVdcResourcePoolRelation" or "networkPool" or "blockingTask" or "strandedItem" or "condition"
                or "host" or "datastore" or "datastoreProviderVdcRelation";

        /// <summary>
        /// The records of a query type as (element name, attributes); null for a type this server does not know.
        /// Tenant types are limited to the session's organisation unless it is the System organisation.
        /// </summary>
        public List<(string Element, Dictionary<string, string> Attributes)> Records(string type, Org sessionOrg)
        {
            bool all = sessionOrg == _data.SystemOrg;
            IEnumerable<Vdc> orgVdcs = _data.Vdcs.Where(v => all || v.Org == sessionOrg);
            switch (type)
            {
                case "cell":
                    return _data.Cells.Select(c => R("CellRecord", ("name", c.Name), ("version", c.Version), ("isActive", "1"))).ToList();
                case "providerVdc":
                    return _data.ProviderVdcs.Select(p =>
                    {
                        var vdcs = _data.Vdcs.Where(v => v.ProviderVdc == p.Id).ToList();
                        return R("VMWProviderVdcRecord", ("href", _docs.ProviderVdcHref(p.Id)), ("name", p.Name), ("isEnabled", "true"),
                            ("cpuAllocationMhz", N(vdcs.Sum(v => v.CpuAllocationMhz))), ("cpuLimitMhz", N(p.CpuLimitMhz)), ("cpuUsedMhz", N(vdcs.Sum(v => v.CpuUsedMhz))),
                            ("memoryAllocationMB", N(vdcs.Sum(v => v.MemoryAllocationMB))), ("memoryLimitMB", N(p.MemoryLimitMB)), ("memoryUsedMB", N(vdcs.Sum(v => v.MemoryUsedMB))),
                            ("storageAllocationMB", N(vdcs.Sum(v => v.StorageLimitMB))), ("storageLimitMB", N(p.StorageLimitMB)), ("storageUsedMB", N(vdcs.Sum(v => v.StorageUsedMB))),
                            ("numberOfVdcs", N(vdcs.Count)));
                    }).ToList();
                case "virtualCenter":
                    return _data.VirtualCenters.Select(vc => R("VirtualCenterRecord", ("href", _docs.VirtualCenterHref(vc.Id)), ("name", vc.Name),
                        ("url", vc.Url), ("uuid", vc.Uuid), ("isEnabled", "true"), ("status", "READY"))).ToList();
                case "providerVdcResourcePoolRelation":
                    return _data.ProviderVdcs.SelectMany(p => p.ResourcePools.Select(rp => R("ProviderVdcResourcePoolRelationRecord",
                        ("name", rp.Moref), ("providerVdc", _docs.ProviderVdcHref(p.Id)), ("vc", _docs.VirtualCenterHref(rp.Vc)),
                        ("vcName", _data.VirtualCenters.FirstOrDefault(vc => vc.Id == rp.Vc)?.Name ?? ""), ("resourcePoolMoref", rp.Moref),
                        ("isEnabled", "true")))).ToList();
                case "adminUser":
                    return _data.Users.Select(u => R("AdminUserRecord", ("href", _docs.UserHref(u)), ("name", u.Name),
                        ("org", _docs.OrgHref(_data.Orgs.First(o => string.Equals(o.Name, u.Org, StringComparison.OrdinalIgnoreCase)))),
                        ("isEnabled", B(u.IsEnabled)), ("isLdapUser", B(u.IsLdapUser)))).ToList();
                case "networkPool":
                    // Used: the networks of the VDCs that take their networks from the pool.
                    return _data.NetworkPools.Select(np => R("NetworkPoolRecord", ("href", _docs.NetworkPoolHref(np.Id)), ("name", np.Name),
                        ("numberOfUsed", N(_data.Vdcs.Where(v => v.NetworkPool == np.Id).Sum(v => v.Networks))),
                        ("numberOfBacking", N(np.NumberOfBacking)))).ToList();
                case "adminOrgVdc":
                case "orgVdc":
                    return orgVdcs.Select(v => R(type == "orgVdc" ? "OrgVdcRecord" : "AdminVdcRecord",
                        ("href", type == "orgVdc" ? _docs.VdcHref(v) : _docs.AdminVdcHref(v)), ("name", v.Name), ("orgName", v.Org.Name),
                        ("providerVdc", _docs.ProviderVdcHref(v.ProviderVdc)),
                        ("networkPool", v.NetworkPool == null ? null : _docs.NetworkPoolHref(v.NetworkPool)),
                        ("allocationModel", AllocationModels.TryGetValue(v.AllocationModel, out int model) ? N(model) : "4"),
                        ("cpuAllocationMhz", N(v.CpuAllocationMhz)), ("cpuLimitMhz", N(v.CpuLimitMhz)), ("cpuUsedMhz", N(v.CpuUsedMhz)),
                        ("memoryAllocationMB", N(v.MemoryAllocationMB)), ("memoryLimitMB", N(v.MemoryLimitMB)), ("memoryUsedMB", N(v.MemoryUsedMB)),
                        ("storageAllocationMB", N(v.StorageLimitMB)), ("storageLimitMB", N(v.StorageLimitMB)), ("storageUsedMB", N(v.StorageUsedMB)),
                        ("numberOfVApps", N(v.VApps.Count)), ("isEnabled", "true"))).ToList();
                case "adminVApp":
                case "vApp":
                    return orgVdcs.SelectMany(v => v.VApps).Select(a => R(type == "vApp" ? "VAppRecord" : "AdminVAppRecord",
                        ("href", _docs.VAppHref(a)), ("name", a.Name), ("vdc", _docs.VdcHref(a.Vdc)), ("vdcName", a.Vdc.Name),
                        ("org", _docs.OrgHref(a.Vdc.Org)), ("ownerName", a.Owner ?? ""), ("status", a.Status), ("isExpired", B(a.IsExpired)),
                        ("cpuAllocationMhz", N(a.CpuAllocationMhz)), ("memoryAllocationMB", N(a.MemoryAllocationMB)),
                        ("storageKB", N(a.StorageKB)), ("numberOfVMs", N(a.Vms.Count)))).ToList();
                case "adminVM":
                case "vm":
                    return orgVdcs.SelectMany(v => v.VApps).SelectMany(a => a.Vms).Select(vm => R(type == "vm" ? "VMRecord" : "AdminVMRecord",
                        ("href", _docs.VmHref(vm)), ("name", vm.Name), ("container", _docs.VAppHref(vm.VApp)), ("containerName", vm.VApp.Name),
                        ("vc", _docs.VirtualCenterHref(vm.Vc)), ("moref", vm.Moref), ("status", vm.Status), ("isVAppTemplate", "false"),
                        ("memoryMB", N(vm.MemoryMB)))).ToList();
                case "organization":
                    return _data.Orgs.Where(o => all || o == sessionOrg).Select(o => R("OrgRecord", ("href", _docs.OrgHref(o)),
                        ("name", o.Name), ("displayName", o.Name), ("isEnabled", B(o.IsEnabled)), ("numberOfVdcs", N(o.Vdcs.Count)))).ToList();
                default:
                    return EmptyTypes.Contains(type) ? new List<(string, Dictionary<string, string>)>() : null;
            }
        }

        /// <summary>
        /// Filters "(a==x;b==y)" (all must hold) on the records' attributes. Returns false for other filter forms.
        /// </summary>
        public static bool TryFilter(List<(string Element, Dictionary<string, string> Attributes)> records, string filter,
            out List<(string Element, Dictionary<string, string> Attributes)> result)
        {
            result = records;
            if (string.IsNullOrEmpty(filter))
                return true;
            string body = filter.Trim();
            if (body.StartsWith('(') && body.EndsWith(')'))
                body = body.Substring(1, body.Length - 2);
            var conditions = new List<(string, string)>();
            foreach (string term in body.Split(';'))
            {
                int eq = term.IndexOf("==", StringComparison.Ordinal);
                if (eq <= 0 || term.IndexOf('=', eq + 2) >= 0)
                    return false;
                conditions.Add((term.Substring(0, eq), term.Substring(eq + 2)));
            }
            result = records.Where(r => conditions.All(c => r.Attributes.TryGetValue(c.Item1, out string v) && v == c.Item2)).ToList();
            return true;
        }

        /// <summary>
        /// One page of the records, with the nextPage link while records remain.
        /// </summary>
        public XDocument Page(string type, string format, List<(string Element, Dictionary<string, string> Attributes)> records,
            int page, int pageSize, string filter)
        {
            string Url(int p) => _docs.Href($"/api/query?type={type}&format={format}&page={p}&pageSize={pageSize}"
                + (string.IsNullOrEmpty(filter) ? "" : "&filter=" + Uri.EscapeDataString(filter)));

            var root = new XElement(Documents.Api + "QueryResultRecords",
                new XAttribute("href", Url(page)), new XAttribute("type", "application/vnd.evteto.vcloud.query.records+xml"),
                new XAttribute("name", type), new XAttribute("page", page), new XAttribute("pageSize", pageSize),
                new XAttribute("total", records.Count));
            if (page * pageSize < records.Count)
                root.Add(new XElement(Documents.Api + "Link", new XAttribute("rel", "nextPage"), new XAttribute("href", Url(page + 1)),
                    new XAttribute("type", "application/vnd.evteto.vcloud.query.records+xml")));
            foreach (var record in records.Skip((page - 1) * pageSize).Take(pageSize))
                root.Add(new XElement(Documents.Api + record.Element,
                    record.Attributes.Where(a => a.Value != null).Select(a => new XAttribute(a.Key, a.Value))));
            return new XDocument(root);
        }

        private static (string, Dictionary<string, string>) R(string element, params (string Name, string Value)[] attributes) =>
            (element, attributes.ToDictionary(a => a.Name, a => a.Value));

        private static string N(long value) => value.ToString(System.Globalization.CultureInfo.InvariantCulture);

        private static string B(bool value) => value ? "true" : "false";
    }
}

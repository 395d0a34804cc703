/*
 * Builds URLs for the general query endpoint and reads the list of query types it offers.
 * GetXsdAsync reads api/query as XML through the client's authenticated GET. BuildRequestUrl puts
 * the format and the object type into query parameters, followed by the Query's suffix. The
 * ObjectType constants are the type values callers pass in.
 */
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EvteTo.vCloud.Api.Schema;

namespace MelneRio.EvteTo.vCloud.Api
{
    public class QueryService : QueryServiceBase
    {
        internal QueryService(Client client) : base(client)
        {
        }

        public async Task<QueryListType> GetXsdAsync(CancellationToken cancel = default)
        {
            // Goes through the same retry and re-login path as every other authenticated read, and
            // expects 200 OK.
            return await _client.GetXsdAsync<QueryListType>($"{_client.BaseUrl}api/query", HttpStatusCode.OK, cancel);
        }

        protected override string BuildRequestUrl(string objectType, string objectFormat, Query query)
        {
            // Unlike the extension URLs, the type is a parameter rather than a path segment. For
            // example, Vm with references and a page size of 25 gives
            // {BaseUrl}api/query?format=references&type=vm&pageSize=25, and a null Query adds
            // nothing.
            return $"{_client.BaseUrl}api/query?format={objectFormat}&type={objectType}{query?.Build()}";
        }

        /// <summary>
        /// The string is what the URL carries, not the C# name, and their casing differs in places:
        /// AdminVm sends adminVM, AdminShadowVm sends adminShadowVM, PortGroup sends portgroup and
        /// AdminVmDiskRelation sends adminVMDiskRelation.
        /// </summary>
        public static class ObjectType
        {
            public const string Organization = "organization";
            public const string OrgVdc = "orgVdc";
            public const string Media = "media";
            public const string VAppTemplate = "vAppTemplate";
            public const string VApp = "vApp";
            public const string Vm = "vm";
            public const string Catalog = "catalog";
            public const string AdminOrgVdc = "adminOrgVdc";
            public const string ProviderVdc = "providerVdc";
            public const string ExternalNetwork = "externalNetwork";
            public const string StrandedUser = "strandedUser";
            public const string Role = "role";
            public const string Event = "event";
            public const string ResourcePool = "resourcePool";
            public const string Datastore = "datastore";
            public const string NetworkPool = "networkPool";
            public const string PortGroup = "portgroup";
            public const string DvSwitch = "dvSwitch";
            public const string Cell = "cell";
            public const string VirtualCenter = "virtualCenter";
            public const string Host = "host";
            /// <summary>
            /// Many types come in pairs, such as AdminVApp beside VApp and AdminTask beside Task,
            /// and each member of a pair is its own value with its own string.
            /// </summary>
            public const string AdminVApp = "adminVApp";
            public const string Right = "right";
            public const string AdminVm = "adminVM";
            /// <summary>
            /// Relation types are passed like any other value; the names of both related sides are
            /// joined into one type string.
            /// </summary>
            public const string OrgVdcResourcePoolRelation = "orgVdcResourcePoolRelation";
            public const string ProviderVdcResourcePoolRelation = "providerVdcResourcePoolRelation";
            public const string DatastoreProviderVdcRelation = "datastoreProviderVdcRelation";
            public const string AdminUser = "adminUser";
            public const string AdminGroup = "adminGroup";
            public const string AdminVAppNetwork = "adminVAppNetwork";
            public const string AdminCatalog = "adminCatalog";
            public const string AdminCatalogItem = "adminCatalogItem";
            public const string AdminMedia = "adminMedia";
            public const string AdminVAppTemplate = "adminVAppTemplate";
            public const string AdminShadowVm = "adminShadowVM";
            public const string Task = "task";
            public const string AdminTask = "adminTask";
            public const string BlockingTask = "blockingTask";
            public const string Disk = "disk";
            public const string AdminDisk = "adminDisk";
            public const string AdminVmDiskRelation = "adminVMDiskRelation";
            public const string Condition = "condition";
            public const string AdminEvent = "adminEvent";
            public const string StrandedItem = "strandedItem";
            public const string AdminService = "adminService";
            public const string Service = "service";
            public const string ServiceLink = "serviceLink";
            public const string AdminOrgVdcStorageProfile = "adminOrgVdcStorageProfile";
            public const string ProviderVdcStorageProfile = "providerVdcStorageProfile";
            public const string ApiFilter = "apiFilter";
            public const string AdminApiDefinition = "adminApiDefinition";
            public const string ApiDefinition = "apiDefinition";
            public const string AdminFileDescriptor = "adminFileDescriptor";
            public const string FileDescriptor = "fileDescriptor";
            public const string ResourceClassAction = "resourceClassAction";
            public const string AclRule = "aclRule";
            public const string ResourceClass = "resourceClass";
            public const string ServiceResource = "serviceResource";
            public const string EdgeGateway = "edgeGateway";
            public const string OrgVdcNetwork = "orgVdcNetwork";
            public const string VAppOrgVdcNetworkRelation = "vAppOrgVdcNetworkRelation";
            public const string ExternalLocalization = "externalLocalization";
            public const string ResourcePoolVmList = "resourcePoolVmList";
            public const string ToCloudTunnel = "toCloudTunnel";
            public const string FromCloudTunnel = "fromCloudTunnel";
            /// <summary>
            /// VmGroupVms and VmGroups differ only by a trailing Vms in both name and value, so the
            /// two are easy to confuse.
            /// </summary>
            public const string VmGroupVms = "vmGroupVms";
            public const string VmGroups = "vmGroups";
            public const string AdminRole = "adminRole";
            public const string AdminOrgVdcTemplate = "adminOrgVdcTemplate";
            public const string OrgVdcTemplate = "orgVdcTemplate";
        }
    }
}

/*
 * Builds query URLs under the admin extension path. objectType goes into the path, objectFormat
 * into the format parameter, and the Query's Build output, which starts with &, follows it. For
 * example, orgVdcs with references and a page size of 25 gives
 * {BaseUrl}api/admin/extension/orgVdcs/query?format=references&pageSize=25.
 */
namespace MelneRio.EvteTo.vCloud.Api
{
    public class ExtensionQueryService : QueryServiceBase
    {
        internal ExtensionQueryService(Client client) : base(client)
        {
        }

        protected override string BuildRequestUrl(string objectType, string objectFormat, Query query)
        {
            return $"{_client.BaseUrl}api/admin/extension/{objectType}/query?format={objectFormat}{query?.Build()}";
        }

        /// <summary>
        /// Path segment values for the objectType argument of BuildRequestUrl.
        /// </summary>
        public static class ObjectType
        {
            public const string HostReferences = "hostReferences";
            public const string Datastores = "datastores";
            public const string ExternalNetworkReferences = "externalNetworkReferences";
            public const string NetworkPoolReferences = "networkPoolReferences";
            public const string ProviderVdcReferences = "providerVdcReferences";
            public const string VimServerReferences = "vimServerReferences";
            public const string OrgNetworks = "orgNetworks";
            public const string OrgVdcs = "orgVdcs";
            public const string VApps = "vapps";
        }
    }
}

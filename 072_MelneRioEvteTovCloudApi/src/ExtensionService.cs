/*
 * Reads admin extension resources as XML through the client's authenticated GET. Each method fixes
 * a path under api/admin/extension and the schema type it deserializes into, and the query service
 * created here reuses the same client.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EvteTo.vCloud.Api.Schema;
using EvteTo.vCloud.Api.Schema.Extension;

namespace MelneRio.EvteTo.vCloud.Api
{
    public class ExtensionService
    {
        private readonly Client _client;

        public ExtensionQueryService QueryService { get; }

        internal ExtensionService(Client client)
        {
            _client = client ?? throw new ArgumentNullException(nameof(client));
            QueryService = new ExtensionQueryService(_client);
        }

        public async Task<VMWExtensionType> GetAsync(CancellationToken cancel = default)
        {
            // All these calls expect 200 OK and go through Client.GetXsdAsync, so they share its
            // retry and re-login handling.
            return await _client.GetXsdAsync<VMWExtensionType>($"{_client.BaseUrl}api/admin/extension", HttpStatusCode.OK, cancel);
        }

        public async Task<SystemSettingsType> GetSystemSettingsAsync(CancellationToken cancel = default)
        {
            return await _client.GetXsdAsync<SystemSettingsType>($"{_client.BaseUrl}api/admin/extension/settings", HttpStatusCode.OK, cancel);
        }

        public async Task<VirtualCenterReferences> GetVirtualCenterReference(CancellationToken cancel = default)
        {
            // This is the URL ExtensionQueryService would build for vimServerReferences with
            // format references and no Query, but the result is read into a fixed references type.
            return await _client.GetXsdAsync<VirtualCenterReferences>($"{_client.BaseUrl}api/admin/extension/vimServerReferences/query?format=references", HttpStatusCode.OK, cancel);
        }

        public async Task<AdminVdcReferences> GetOrganizationVdcReferences(CancellationToken cancel = default)
        {
            return await _client.GetXsdAsync<AdminVdcReferences>($"{_client.BaseUrl}api/admin/extension/orgVdcs/query?format=references", HttpStatusCode.OK, cancel);
        }

        public async Task<VMWNetworkPoolReferencesType> GetVmwNetworkPoolAsync(CancellationToken cancel = default)
        {
            // Unlike the two methods above, this path has no query segment or format parameter.
            return await _client.GetXsdAsync<VMWNetworkPoolReferencesType>($"{_client.BaseUrl}api/admin/extension/networkPoolReferences", HttpStatusCode.OK, cancel);
        }
    }
}

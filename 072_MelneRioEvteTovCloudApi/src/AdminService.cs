/*
 * Exposes the admin root resource. GetAsync reads api/admin under the client's base URL as XML
 * through the client's authenticated GET, and the extension service built here shares the same
 * client.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using EvteTo.vCloud.Api.Schema;

namespace MelneRio.EvteTo.vCloud.Api
{
    public class AdminService
    {
        private readonly Client _client;

        public ExtensionService ExtensionService { get; }

        internal AdminService(Client client)
        {
            _client = client ?? throw new ArgumentNullException(nameof(client));
            ExtensionService = new ExtensionService(_client);
        }

        public async Task<VCloudType> GetAsync(CancellationToken cancel = default)
        {
            return await _client.GetXsdAsync<VCloudType>($"{_client.BaseUrl}api/admin", HttpStatusCode.OK, cancel);
        }
    }
}

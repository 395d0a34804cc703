/*
 * Wraps a SOAP client and one service-instance reference, both fixed at construction, so every
 * call targets that same remote object. Each call is handed to the inherited ExecuteWithRetry,
 * together with its own method name as a label.
 */
using System;
using VISoap.DataProvider.Models;
using Evteto.Calderex.Vim;

namespace VISoap.DataProvider.Clients
{
    /// <inheritdoc />
    public class BaseSoapContentClient : BaseSoapClient<VimPortTypeClient>
    {
        private readonly ManagedObjectReference _serviceInstance;
        private readonly VimPortTypeClient _client;

        public BaseSoapContentClient(ManagedObjectReference serviceInstance, VimPortTypeClient soapClient)
        {
            _serviceInstance = serviceInstance;
            _client = soapClient;
        }

        public ServiceContent RetrieveServiceContent()
        {
            return ExecuteWithRetry(() => _client.RetrieveServiceContent(_serviceInstance), nameof(RetrieveServiceContent));
        }

        public DateTime CurrentTime() => ExecuteWithRetry(() => _client.CurrentTime(_serviceInstance), nameof(CurrentTime));
    }
}

/*
 * Produces a handshake token for a server identified by host, port and certificate thumbprint, and
 * stores its raw bytes under the handshake token key. It implements ITask directly rather than
 * deriving from DeploymentTaskBase. So it fetches no execution context, runs with no cancellation
 * token and writes no exception message to the store on failure.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using MelneRio.Agent.Deployment.Distribution.Implementations;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;

internal class GenerateHandshakeTokenTask : ITask
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly string _hostKey;
    private readonly string _portKey;
    private readonly string _serverCertificateThumbprintKey;
    private readonly string _tokenLifetimeHoursKey;
    private readonly string _handshakeTokenKey;

    public GenerateHandshakeTokenTask(Guid guid, string hostKey, string portKey, string serverCertificateThumbprintKey,
        string tokenLifetimeHoursKey, string handshakeTokenKey, ILoggerFactory loggerFactory)
    {
        Guid = guid;

        _hostKey = hostKey;
        _portKey = portKey;
        _serverCertificateThumbprintKey = serverCertificateThumbprintKey;
        _tokenLifetimeHoursKey = tokenLifetimeHoursKey;
        _handshakeTokenKey = handshakeTokenKey;

        _loggerFactory = loggerFactory;
    }

    public async Task Start(ITaskSharedStore store)
    {
        var host = (string)store.Get(_hostKey);
        // Store values are unboxed directly, so the port and the lifetime must be stored as int; a
        // long or string value throws InvalidCastException.
        var port = (int)store.Get(_portKey);
        var serverCertificateThumbprint = (string)store.Get(_serverCertificateThumbprintKey);
        var tokenLifetimeHours = (int)store.Get(_tokenLifetimeHoursKey);

        var token = await GenerateHandshakeTokenAsync(host, port, serverCertificateThumbprint, tokenLifetimeHours);

        // The token is stored as a byte array, which is the form GenerateAgentSetupConfigTask and
        // InjectHandshakeTokenInMsiPackageTask read back.
        store.Set(_handshakeTokenKey, token);
    }

    public Guid Guid { get; }

    private async Task<byte[]> GenerateHandshakeTokenAsync(string host, int port, string serverCertificateThumbprint,
        int tokenLifetimeHours)
    {
        var handshakeTokenFactory = HandshakeTokenFactoryCreator.CreateHandshakeTokenFactory(serverCertificateThumbprint,
            host, port, tokenLifetimeHours, _loggerFactory);
        HandshakeToken handshakeToken = await handshakeTokenFactory.CreateAsync(CancellationToken.None);

        return handshakeToken.GetTokenBytes();
    }
}

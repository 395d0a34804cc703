/*
 * Creates a handshake token asynchronously, and the cancellation token lets callers abort the
 * creation.
 */
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Security.Interfaces;

using System.Threading;
using System.Threading.Tasks;

public interface IHandshakeTokenFactory
{
    Task<HandshakeToken> CreateAsync(CancellationToken cancellationToken);
}

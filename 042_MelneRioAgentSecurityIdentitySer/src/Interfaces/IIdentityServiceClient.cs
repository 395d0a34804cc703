/*
 * Contract for anything that can fetch an identity service token asynchronously.
 */
using MelneRio.Agent.Security.IdentityService.Models;

namespace MelneRio.Agent.Security.IdentityService.Interfaces;

public interface IIdentityServiceClient
{
    Task<IdentityServiceToken> GetTokenAsync(CancellationToken cancellationToken);
}

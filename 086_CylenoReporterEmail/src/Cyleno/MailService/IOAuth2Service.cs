using System.Threading;
using System.Threading.Tasks;
using Cyleno.MailService.MailApi;

namespace Cyleno.MailService;

public interface IOAuth2Service
{
    /// <summary>
    /// Builds the provider's sign-in address; the provider later redirects back with the request
    /// id as state.
    /// </summary>
    Task<PrepareSignInResponse> PrepareSignInAsync(PrepareSignInRequest request, CancellationToken cancel = default);

    /// <summary>
    /// Exchanges the code from the provider's redirect for tokens.
    /// </summary>
    Task<CompleteSignInResult> CompleteSignInAsync(string stateRequestId, string code, string error, string errorDescription, CancellationToken cancel = default);
}

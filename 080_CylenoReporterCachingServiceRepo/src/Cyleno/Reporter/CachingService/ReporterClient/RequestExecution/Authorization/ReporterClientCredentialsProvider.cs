/*
 * Supplies credentials for one reporter client by asking the reporter authorization manager to
 * issue a token for the stored reporter id, then wrapping that token as token credentials.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;

namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization;

using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

public class ReporterClientCredentialsProvider : IRestCredentialsProvider
{
    private readonly IReporterAuthorizationManager _reporterAuthorizationManager;
    private readonly string _reporterId;

    public ReporterClientCredentialsProvider(IReporterAuthorizationManager reporterAuthorizationManager, string reporterId)
    {
        _reporterAuthorizationManager = reporterAuthorizationManager;
        _reporterId = reporterId;
    }

    public async Task<IRestAccessCredentials> GetCredentials()
    {
        // No token is kept in this class, so each call goes back to the manager.
        return new TokenCredentials(await _reporterAuthorizationManager.IssueAuthorizationTokenForReporterClient(_reporterId));
    }
}

using System;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;

/// <summary>
///     Reporter authentication and authorization manager
/// </summary>
public interface IReporterAuthorizationManager
{
    /// <summary>
    ///     Checks whether the token is valid
    /// </summary>
    /// <param name="jwtToken">JWT token</param>
    Task<AuthorizationResult> AuthorizeReporter(string jwtToken);

    /// <summary>
    ///     Issues a JWT for the specified Reporter's identifier
    /// </summary>
    /// <param name="reporterId">Reporter id</param>
    /// <returns>JWT token</returns>
    Task<string> IssueAuthorizationTokenForReporterClient(string reporterId);
    
    /// <summary>
    ///     Issues a JWT with permission to create Reporter instance
    /// </summary>
    /// <param name="reporterId">Reporter id</param>
    /// <returns>JWT token</returns>
    Task<string> IssueAuthorizationTokenForDelayedConnection(Guid reporterId);
}

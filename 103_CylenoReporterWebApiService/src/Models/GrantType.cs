namespace Cyleno.Reporter.WebApiService.Models;

/// <summary>
/// The grant_type values the token endpoint (AuthenticationController) handles; Swagger lists
/// their names as the allowed values of TokenRequest.GrantType.
/// </summary>
public enum GrantType
{
    password,
    refresh_token,
    communication_token,
    cross_app_token,
    share_token,
}

namespace MelneRio.Agent.Http.Models;

/// <summary>
/// A bearer token for a REST service, with the refresh token that renews it.
/// </summary>
public record AuthorizationToken(string AccessToken, string RefreshToken);

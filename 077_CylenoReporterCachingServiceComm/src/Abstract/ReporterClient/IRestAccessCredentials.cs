namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

/// <summary>
///     Credentials a REST client signs in to the Reporter with (a token, a user name and password).
/// </summary>
public interface IRestAccessCredentials
{
}

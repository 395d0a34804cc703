/*
 * Supplies username and password credentials from the values given at construction; every call
 * returns a new credentials object holding the same pair, already completed.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization;

public class UsernamePasswordCredentialProvider : IRestCredentialsProvider
{
    private readonly string _username;
    private readonly string _password;

    public UsernamePasswordCredentialProvider(string username, string password)
    {
        _username = username;
        _password = password;
    }

    public Task<IRestAccessCredentials> GetCredentials()
    {
        return Task.FromResult((IRestAccessCredentials)new UsernamePasswordCredentials(_username, _password));
    }
}

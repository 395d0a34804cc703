/*
 * Fluent builder for the updater REST client. The constructor derives the REST base address from
 * the given service address. WithJwtTokenAuthorization and EnableRetries record settings and
 * return the same builder for chaining. Build wraps the HttpClient returned by GetHttpClient in a
 * new CylenoUpdaterClient.
 */
using System;
using MelneRio.Agent.Deployment.Updater.Adapters.v10_0;
using MelneRio.Agent.Http.Implementations;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Deployment.Updater;

public partial class CylenoUpdaterClientBuilder
{
    private readonly Uri _updaterRestBaseAddress;
    private readonly IHttpClientProvider _httpClientProvider;
    private readonly ICertificateValidationCallback _certificateValidationCallback;
    /// <summary>
    /// Each builder gets its own options object, which EnableRetries changes in place.
    /// </summary>
    private readonly HttpClientOptions _clientOptions = new();
    /// <summary>
    /// Null unless WithJwtTokenAuthorization has been called.
    /// </summary>
    private IAuthorizationTokenProvider _jwtTokenProvider;

    public CylenoUpdaterClientBuilder(String baseAddress, IHttpClientProvider httpClientProvider, ICertificateValidationCallback certificateValidationCallback)
    {
        _updaterRestBaseAddress = GetUpdaterRestApiAddress(baseAddress);
        _httpClientProvider = httpClientProvider;
        _certificateValidationCallback = certificateValidationCallback;
    }

    public CylenoUpdaterClientBuilder WithJwtTokenAuthorization(IAuthorizationTokenProvider jwtTokenProvider)
    {
        _jwtTokenProvider = jwtTokenProvider;

        return this;
    }

    public CylenoUpdaterClientBuilder EnableRetries(Boolean enable)
    {
        _clientOptions.EnableRetries = enable;
        return this;
    }


    /// <summary>
    /// Every call creates a new client.
    /// </summary>
    public ICylenoUpdaterClient Build()
    {
        var httpClient = GetHttpClient();
        return new CylenoUpdaterClient(httpClient);
    }

    /// <summary>
    /// A null or empty address throws ArgumentException, whose message is the parameter name. A
    /// relative address makes the Uri constructor throw UriFormatException.
    /// </summary>
    private static Uri GetUpdaterRestApiAddress(String baseAddress)
    {
        if (String.IsNullOrEmpty(baseAddress))
        {
            throw new ArgumentException(nameof(baseAddress));
        }

        return new Uri(new Uri(baseAddress), "/updater/");
    }
}

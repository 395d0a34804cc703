using System;
using System.Net.Http;
using MelneRio.Agent.Http.Implementations;
using MelneRio.Agent.Interface.HostInterfaces;

namespace MelneRio.Agent.Http.Interfaces;

/// <summary>
/// Creates the HTTP clients the agent uses for REST services: the server certificate is checked by the given
/// callback, and requests carry the token provider's bearer token when one is given.
/// </summary>
public interface IHttpClientProvider
{
    /// <summary>
    /// The caller owns the returned client and disposes it.
    /// </summary>
    HttpClient CreateHttpClient(Uri baseAddress, ICertificateValidationCallback certificateValidationCallback,
        IAuthorizationTokenProvider? authorizationTokenProvider, HttpClientOptions options);
}

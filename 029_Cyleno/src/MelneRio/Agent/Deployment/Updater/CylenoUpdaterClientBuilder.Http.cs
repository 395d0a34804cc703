using System;
using System.Net.Http;

namespace MelneRio.Agent.Deployment.Updater;

public partial class CylenoUpdaterClientBuilder
{
    /// <summary>
    /// A fresh HttpClient for the updater's REST root, checking the server certificate with the callback and
    /// sending the JWT token provider's token when one was given.
    /// </summary>
    private HttpClient GetHttpClient()
    {
        return _httpClientProvider.CreateHttpClient(_updaterRestBaseAddress, _certificateValidationCallback, _jwtTokenProvider, _clientOptions);
    }
}

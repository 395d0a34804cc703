using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SelvoVio;
using Cyleno.Reporter.Shared.Dtos.Chatbot;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Chatbot;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Chatbot;

namespace Cyleno.Reporter.Service.Services.Chatbot
{
    /// <summary>
    /// The client of the Cyleno Intelligence (chatbot) service at the address of the common setting
    /// ChatbotApiUrl. A user signs in to it (POST auth) with the product, its licence and a hash of the user's
    /// SID, merged into the request template the client sends; the answer may be kept per user for the time the
    /// request asks. The button's script is downloaded from it for the product and version (GET javascript).
    /// An answer of 503 means the service is under maintenance; any other failure is passed on with its body.
    /// </summary>
    public class ChatbotService(IReporterConfiguration reporterConfiguration, ILicenseInformationService licenseService) : IChatbotService
    {
        private readonly HttpClient _client = new();
        /// <summary>
        /// Answers are kept per user SID, each with its expiry time in UTC.
        /// </summary>
        private readonly ConcurrentDictionary<string, (DateTime Expires, JToken Response)> _cache = new();

        public async Task<ChatbotAuthenticateResponseInfo> AuthenticateAsync(ChatbotAuthenticateRequest request, string userSid, CancellationToken cancellationToken)
        {
            var key = userSid ?? string.Empty;
            // Only ReturnFromCacheOrCreate reads the cache, and only an entry whose expiry is
            // still ahead.
            if (request.CachePolicy == CachePolicy.ReturnFromCacheOrCreate && _cache.TryGetValue(key, out var cached) && cached.Expires > DateTime.UtcNow)
            {
                return new ChatbotAuthenticateResponseInfo { Source = ResponseSource.Cache, Response = cached.Response };
            }

            var license = await licenseService.GetLicenseInfo(cancellationToken);
            // The template is the base. The product, licence and user hash are merged over it, so
            // a template property of the same name is replaced.
            var body = request.RequestTemplate == null ? new JObject() : JObject.FromObject(request.RequestTemplate);
            body.Merge(JObject.FromObject(new ChatbotAuthRequestDto
            {
                ProductName = reporterConfiguration.GetProductName(),
                ProductVersion = reporterConfiguration.GetProductVersion(),
                License = license.LicenseType.ToString(),
                UserHash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key)))
            }));

            using var content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json");
            using var response = await _client.PostAsync(Address("auth"), content, cancellationToken);
            await ThrowIfFailed(response, cancellationToken);
            var answer = JToken.Parse(await response.Content.ReadAsStringAsync(cancellationToken));
            // Every policy but NoCache stores the answer, so a policy that skips the cache read
            // still refreshes the entry.
            if (request.CachePolicy != CachePolicy.NoCache)
            {
                // E.g. a CacheTtlSec of 300 keeps the answer for five minutes.
                _cache[key] = (DateTime.UtcNow.AddSeconds(request.CacheTtlSec), answer);
            }

            return new ChatbotAuthenticateResponseInfo { Source = ResponseSource.Direct, Response = answer };
        }

        public async Task<ChatbotJavaScriptComponentDto> DownloadJavaScriptComponentAsync(string userSid, CancellationToken cancellationToken)
        {
            var file = new ChatbotDownloadJavaScriptFileRequestDto { Product = reporterConfiguration.GetProductName(), Version = reporterConfiguration.GetProductVersion() };
            // A null product or version is sent as an empty value.
            var address = Address($"javascript?product={Uri.EscapeDataString(file.Product ?? string.Empty)}&version={Uri.EscapeDataString(file.Version ?? string.Empty)}");
            using var response = await _client.GetAsync(address, cancellationToken);
            await ThrowIfFailed(response, cancellationToken);
            return new ChatbotJavaScriptComponentDto { JavaScript = await response.Content.ReadAsStringAsync(cancellationToken) };
        }

        public async Task<ChatbotServiceInfoDto> GetServiceInfoAsync(CancellationToken requestCancel)
        {
            var configuration = await reporterConfiguration.GetChatbotConfiguration(requestCancel);
            return new ChatbotServiceInfoDto
            {
                ChatbotApiUrl = CommonSettings.ChatbotApiUrl,
                ChatbotEnabled = configuration.Enabled,
                ChatbotMode = configuration.Mode,
                ProductName = reporterConfiguration.GetProductName(),
                ProductVersion = reporterConfiguration.GetProductVersion()
            };
        }

        public void Dispose()
        {
            _client.Dispose();
        }

        /// <summary>
        /// The trailing slash is forced so the path is added after the last segment. A base ending
        /// in "/api" without it would have "api" replaced by the path.
        /// </summary>
        private static Uri Address(string path) => new(new Uri(CommonSettings.ChatbotApiUrl.TrimEnd('/') + "/"), path);

        private static async Task ThrowIfFailed(HttpResponseMessage response, CancellationToken cancellationToken)
        {
            if (response.IsSuccessStatusCode)
            {
                return;
            }

            // Maintenance is reported without reading the body.
            if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
            {
                throw new ChatbotMaintenanceException();
            }

            var text = await response.Content.ReadAsStringAsync(cancellationToken);
            JObject error = null;
            // A body that cannot be parsed as a JSON object leaves error null, and then the reason
            // phrase is the message.
            try
            {
                error = JObject.Parse(text);
            }
            catch (JsonReaderException)
            {
            }

            // The "detail" property of the JSON body is the message when it is present.
            throw new ChatbotErrorException((int)response.StatusCode, error?["detail"]?.ToString() ?? response.ReasonPhrase, error);
        }
    }
}

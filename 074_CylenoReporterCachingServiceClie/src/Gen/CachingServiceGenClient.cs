#pragma warning disable 1591 // Disable "Missing XML Comment" warning

using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    /// <summary>
    /// Client of the caching service's REST API (083's routes under /api/v1 and /api/oauth2/token).
    /// Every request carries the current access token of the token holder and the API hash; an answer
    /// with an error status becomes an <see cref="ApiException{Error}"/> when the body is an Error,
    /// otherwise an <see cref="ApiException"/>.
    /// </summary>
    internal class CachingServiceGenClient : IRestAuthorizationAdapter
    {
        /// <summary>
        /// Web defaults write camel-case property names and match names ignoring case on read. The
        /// models bind to the service's JSON through these options.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

        private readonly HttpClient _httpClient;
        private readonly IRestTokenHolder _tokenHolder;
        private readonly string _apiHash;

        public CachingServiceGenClient(HttpClient httpClient, IRestTokenHolder tokenHolder, string apiHash)
        {
            _httpClient = httpClient;
            _tokenHolder = tokenHolder;
            _apiHash = apiHash;
        }

        public Task<GetAboutResponse> GetAboutAsync(CancellationToken cancellationToken)
            => SendAsync<GetAboutResponse>(HttpMethod.Get, "api/v1/about", null, cancellationToken);

        public Task<DataSetInfoResponseModel> GetDataSetsAsync(CancellationToken cancellationToken)
            => SendAsync<DataSetInfoResponseModel>(HttpMethod.Get, "api/v1/data/datasets", null, cancellationToken);

        public Task<DataSetResponseModel> QueryDataSetAsync(Guid sessionId, Guid resourceId, string dataSetName, DataSetRequestModel request, CancellationToken cancellationToken)
            => SendAsync<DataSetResponseModel>(HttpMethod.Post,
                $"api/v1/data/queryDataSet/{sessionId}/{resourceId}/{Uri.EscapeDataString(dataSetName)}", Json(request), cancellationToken);

        public Task<ForwardQueryResponse> CreateForwardQueryAsync(ForwardQueryRequest request, CancellationToken cancellationToken)
            => SendAsync<ForwardQueryResponse>(HttpMethod.Post, "api/v1/data/forwardQuery/create", Json(request), cancellationToken);

        public Task<DataSetResponseModel> ReadForwardQueryAsync(Guid queryId, int batch, CancellationToken cancellationToken)
            => SendAsync<DataSetResponseModel>(HttpMethod.Get, $"api/v1/data/forwardQuery/{queryId}/read/{batch}", null, cancellationToken);

        public Task ReleaseForwardQueryAsync(Guid queryId, CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Delete, $"api/v1/data/forwardQuery/{queryId}/release", null, cancellationToken);

        public Task<AsyncTaskResponse> CreateReportResourceAsync(CreateReportResourceRequest request, CancellationToken cancellationToken)
            => SendAsync<AsyncTaskResponse>(HttpMethod.Post, "api/v1/data/createReportResourceAsync", Json(request), cancellationToken);

        public Task ReleaseResourceAsync(Guid resourceId, CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Delete, $"api/v1/data/releaseResource/{resourceId}", null, cancellationToken);

        public Task ReleaseResourceScopeAsync(Guid scopeId, CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Delete, $"api/v1/data/releaseResourceScope/{scopeId}", null, cancellationToken);

        public Task ExtendResourceLifeTimeAsync(Guid resourceId, CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Post, $"api/v1/data/extendResourceLifeTime/{resourceId}", null, cancellationToken);

        public Task StartCollectMultipliersAsync(CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Delete, "api/v1/data/startCollectMultipliers", null, cancellationToken);

        public Task<AsyncTaskResponse> GetAsyncTaskAsync(Guid taskId, CancellationToken cancellationToken)
            => SendAsync<AsyncTaskResponse>(HttpMethod.Get, $"api/v1/asyncTasks/{taskId}", null, cancellationToken);

        public Task CancelAsyncTaskAsync(Guid taskId, CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Delete, $"api/v1/asyncTasks/cancel/{taskId}", null, cancellationToken);

        public Task<TaskSessionPageResponse> GetTaskSessionsAsync(SortAndFindQueryModel query, CancellationToken cancellationToken)
            => SendAsync<TaskSessionPageResponse>(HttpMethod.Get, "api/v1/eventLog/taskSessions" + Query(query), null, cancellationToken);

        public Task<JobSessionPageResponse> GetJobSessionsAsync(Guid taskSessionId, SortAndFindQueryModel query, CancellationToken cancellationToken)
            => SendAsync<JobSessionPageResponse>(HttpMethod.Get, $"api/v1/eventLog/{taskSessionId}/jobSessions" + Query(query), null, cancellationToken);

        public Task<JobSessionDetailsPageResponse> GetJobSessionDetailsAsync(Guid taskSessionId, Guid jobSessionId, SortAndFindQueryModel query, CancellationToken cancellationToken)
            => SendAsync<JobSessionDetailsPageResponse>(HttpMethod.Get, $"api/v1/eventLog/{taskSessionId}/jobSessions/{jobSessionId}/events" + Query(query), null, cancellationToken);

        public Task<DatabaseStateResponse> GetDatabaseStateAsync(CancellationToken cancellationToken)
            => SendAsync<DatabaseStateResponse>(HttpMethod.Get, "api/v1/maintenance/databaseState", null, cancellationToken);

        public Task<ConnectionParams> GetConnectionStringAsync(CancellationToken cancellationToken)
            => SendAsync<ConnectionParams>(HttpMethod.Get, "api/v1/maintenance/connectionString", null, cancellationToken);

        public Task PostConnectionStringAsync(ConnectionStringRequest request, CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Post, "api/v1/maintenance/connectionString", Json(request), cancellationToken);

        public Task<TestConnectionStringResponse> TestConnectionStringAsync(ConnectionParams request, CancellationToken cancellationToken)
            => SendAsync<TestConnectionStringResponse>(HttpMethod.Post, "api/v1/maintenance/connectionString/test", Json(request), cancellationToken);

        public Task ClearCacheAsync(CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Post, "api/v1/maintenance/clearCache", null, cancellationToken);

        public Task CleanupTaskStartAsync(StartCleanupRequest request, CancellationToken cancellationToken)
            => SendAsync<object>(HttpMethod.Post, "api/v1/maintenance/cleanupTask/start", Json(request), cancellationToken);

        /// <summary>
        /// Signs in with a JWT issued by the Reporter (grant type authorization_code).
        /// </summary>
        public Task<TokenResponse> AuthorizeWithJwtAsync(string jwt, CancellationToken ct)
            => CreateTokenAsync(new Dictionary<string, string> { ["grant_type"] = "authorization_code", ["code"] = jwt }, ct);

        public Task<TokenResponse> AuthorizeWithRefreshTokenAsync(string refreshToken, CancellationToken ct)
            => CreateTokenAsync(new Dictionary<string, string> { ["grant_type"] = "refresh_token", ["refresh_token"] = refreshToken }, ct);

        /// <summary>
        /// The token endpoint takes a form-encoded body, not JSON. Only the access and refresh
        /// tokens of the answer are kept.
        /// </summary>
        private async Task<TokenResponse> CreateTokenAsync(Dictionary<string, string> form, CancellationToken cancellationToken)
        {
            // This goes through SendAsync like any other call, so a token already held is sent as
            // the bearer even while a new one is requested.
            var token = await SendAsync<TokenModel>(HttpMethod.Post, "api/oauth2/token", new FormUrlEncodedContent(form), cancellationToken);
            return new TokenResponse(token.Access_token, token.Refresh_token);
        }

        /// <summary>
        /// Serializing by the runtime type writes every property of the object actually passed, not
        /// only those of the declared type.
        /// </summary>
        private static HttpContent Json(object body)
            => new StringContent(JsonSerializer.Serialize(body, body.GetType(), JsonOptions), Encoding.UTF8, "application/json");

        private static string Query(SortAndFindQueryModel query)
        {
            // With no query, nothing is appended, not even the "?".
            if (query == null)
            {
                return string.Empty;
            }

            var parameters = new List<string>();
            void Add(string name, object value)
            {
                // Null values are left out. The rest are formatted in the invariant culture, so
                // numbers never take a locale's separators, and then escaped. For example, Offset
                // 20, Limit 10, NoTotalCount true and the rest null give
                // "?offset=20&limit=10&noTotalCount=true".
                if (value != null)
                {
                    parameters.Add(name + "=" + Uri.EscapeDataString(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)!));
                }
            }

            Add("offset", query.Offset);
            Add("limit", query.Limit);
            Add("filter", query.Filter);
            Add("sort", query.Sort);
            Add("select", query.Select);
            Add("groupBy", query.GroupBy);
            // bool.ToString gives "True", so it is lowered to the "true" the query expects.
            Add("noTotalCount", query.NoTotalCount?.ToString().ToLowerInvariant());
            return parameters.Count == 0 ? string.Empty : "?" + string.Join("&", parameters);
        }

        private async Task<T> SendAsync<T>(HttpMethod method, string url, HttpContent content, CancellationToken cancellationToken)
        {
            using var request = new HttpRequestMessage(method, url) { Content = content };
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // The hash header is sent only when a hash was given.
            if (!string.IsNullOrEmpty(_apiHash))
            {
                request.Headers.Add("x-api-hash", _apiHash);
            }

            // Without a held token the request goes out with no Authorization header, as the first
            // authorization_code sign-in does.
            if (_tokenHolder.AccessToken != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _tokenHolder.AccessToken.Value);
            }

            // ResponseContentRead buffers the whole body before returning. The cancellation token
            // covers the download too, and the read below comes from memory.
            using var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseContentRead, cancellationToken);
            var status = (int)response.StatusCode;
            var responseText = await response.Content.ReadAsStringAsync(cancellationToken);

            // For T of object, or an empty body, nothing is parsed and default is returned. The
            // untyped methods discard the result anyway.
            if (status == 200 || status == 201)
            {
                return typeof(T) == typeof(object) || string.IsNullOrEmpty(responseText)
                    ? default!
                    : JsonSerializer.Deserialize<T>(responseText, JsonOptions)!;
            }

            // 202 and 204 return default without looking at the body, so a typed method answers
            // null here.
            if (status == 204 || status == 202)
            {
                return default!;
            }

            var headers = response.Headers.Concat(response.Content.Headers).ToDictionary(h => h.Key, h => h.Value);
            Error error = null;
            // A body that is not JSON leaves error null and ends in the plain ApiException below.
            // A JSON object of any shape still becomes an Error, possibly with null fields.
            try
            {
                error = string.IsNullOrEmpty(responseText) ? null : JsonSerializer.Deserialize<Error>(responseText, JsonOptions);
            }
            catch (JsonException)
            {
            }

            // The error answers the service describes (400, 401, 403, 404, 500, 503) carry an Error body.
            if (error != null && status is 400 or 401 or 403 or 404 or 500 or 503)
            {
                // When the Error has no message, the text falls back to the status, e.g. "The
                // service answered 404.".
                throw new ApiException<Error>(error.Message ?? "The service answered " + status + ".", status, responseText, headers, error, null);
            }

            // This covers every other status, such as a redirect or 409, and any listed status
            // whose body was not an Error.
            throw new ApiException("The HTTP status code of the response was not expected (" + status + ").", status, responseText, headers, null);
        }
    }
}

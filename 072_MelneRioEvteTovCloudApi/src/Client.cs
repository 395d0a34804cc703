/*
 * Holds one HTTP connection to the server and the session state for it. LoginAsync posts Basic
 * credentials to a login URL and keeps the returned token as a header. Every authenticated read
 * goes through GetXsdAsync, SendAsync and GetAuthHeader, which add that header and log in again
 * from the stored credentials whenever it has been cleared. A single-slot semaphore guards the
 * header and credentials across login, logout, header reads and token invalidation. Failed
 * requests are retried up to RetryCount times, and a 401 clears the token that was sent so the
 * next attempt signs in afresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using EvteTo.vCloud.Api.Schema;
using EvteTo.vCloud.Api.Schema.Version;

namespace MelneRio.EvteTo.vCloud.Api
{
    public class Client : IDisposable
    {
        /// <summary>
        /// The login response carries the token in one of these two headers. For the XML flow the
        /// same header name is sent back on each request, while the REST token goes out as a Bearer
        /// Authorization value.
        /// </summary>
        private const string XsdHttpAuthHeaderName = "x-vcloud-authorization";
        private const string RestHttpAuthHeaderName = "X-EVTETO-VCLOUD-ACCESS-TOKEN";

        private bool _disposed;
        private VersionInfoType _version;
        /// <summary>
        /// Username, password and provider flag are kept after login so GetAuthHeader can sign in
        /// again without the caller's help.
        /// </summary>
        private string _username;
        private string _password;
        private bool _asProvider;
        /// <summary>
        /// Header name and value added to authenticated requests; null means there is no live
        /// token, which makes the next authenticated request log in.
        /// </summary>
        private KeyValuePair<string, string>? _authHeader;
        /// <summary>
        /// True when the login URL contained /cloudapi/, which switches the Accept type to JSON,
        /// the token to a Bearer header, and the logout URL.
        /// </summary>
        private bool _authViaRestApi;
        private readonly HttpClient _client;
        /// <summary>
        /// Serializes login, logout, GetAuthHeader and InvalidateAuthToken. It is not reentrant, so
        /// code that already holds it must call LoginAsyncImpl rather than LoginAsync.
        /// </summary>
        private readonly SemaphoreSlim _lock = new SemaphoreSlim(1, 1);

        public Uri BaseUrl { get; }

        public TimeSpan Timeout
        {
            get => _client.Timeout;
            set => _client.Timeout = value;
        }

        /// <summary>
        /// The property initializer runs before the constructor body, so the HttpClient created
        /// there is built on this handler.
        /// </summary>
        public HttpClientHandler HttpClientHandler { get; } = new HttpClientHandler();

        /// <summary>
        /// Extra attempts after the first failure; with 3, SendAsync makes at most 4 attempts.
        /// </summary>
        public int RetryCount { get; set; } = 3;

        public AdminService AdminService { get; }

        public QueryService QueryService { get; }

        public Action<string> LogInfo { get; set; }

        public Action<string> LogError { get; set; }

        public Client(Uri baseUrl)
        {
            _client = new HttpClient(HttpClientHandler);

            // A trailing slash is needed because URLs are built by appending paths such as
            // api/org: a base path /x becomes /x/, giving /x/api/org instead of /xapi/org.
            if (!baseUrl.ToString().EndsWith("/", StringComparison.Ordinal))
                baseUrl = new Uri($"{baseUrl}/");

            BaseUrl = baseUrl;
            AdminService = new AdminService(this);
            QueryService = new QueryService(this);
        }

        public void Dispose()
        {
            // Repeat calls do nothing; public methods that check _disposed then throw
            // ObjectDisposedException.
            if (_disposed)
                return;

            _disposed = true;
            _client.Dispose();
            GC.SuppressFinalize(this);
        }

        public async Task<SupportedVersionsType> GetSupportedVersionAsync(CancellationToken cancel = default)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Client));

            // Sent anonymously, with no auth or Accept header, so it works before any login has
            // set _version.
            return await GetXsdAsync<SupportedVersionsType>($"{BaseUrl}api/versions", HttpStatusCode.OK, cancel, true);
        }

        public async Task LoginAsync(
            VersionInfoType version, string username, string password, bool asProvider, CancellationToken cancel = default)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Client));

            // A username without '@' is rejected before the lock is taken or any state changes.
            if (username.IndexOf('@') == -1)
                throw new ArgumentException("Invalid username format", nameof(username));

            await _lock.WaitAsync(cancel);
            try
            {
                await LoginAsyncImpl(version, username, password, asProvider, cancel);
            }
            finally
            {
                _lock.Release();
            }
        }

        private async Task LoginAsyncImpl(
            VersionInfoType version, string username, string password, bool asProvider, CancellationToken cancel)
        {
            try
            {
                // The header is cleared first, so a failed login leaves the client with no header;
                // the credentials are kept so that a later request can sign in again.
                _authViaRestApi = false;
                _version = version;
                _username = username;
                _password = password;
                _asProvider = asProvider;
                _authHeader = null;

                string userLoginUrl;
                if (asProvider)
                {
                    // Provider logins prefer the provider URL and fall back to the user URL. The
                    // fixed fallback only supplies the path, because scheme, host and port are
                    // replaced below.
                    userLoginUrl = version.ProviderLoginUrl ?? version.LoginUrl ?? "https://host/api/sessions";
                }
                else
                {
                    userLoginUrl = version.LoginUrl ?? "https://host/api/sessions";
                }

                // Only the path of the advertised URL is kept; scheme, host and port come from
                // BaseUrl, so the login goes to the server the client was built for.
                var builder = new UriBuilder(userLoginUrl)
                {
                    Scheme = BaseUrl.Scheme,
                    Host = BaseUrl.Host,
                    Port = BaseUrl.Port
                };

                string url = builder.ToString();

                // A path such as /cloudapi/1.0.0/sessions selects the REST flow, while
                // /api/sessions selects the XML flow.
                _authViaRestApi = url.IndexOf("/cloudapi/", StringComparison.OrdinalIgnoreCase) != -1;

                using (var request = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    request.Headers.Add("Accept", _authViaRestApi
                        ? "application/json;version=" + version.Version
                        : "application/*+xml;version=" + version.Version);

                    // The Basic credential is the Base64 of the UTF-8 text username:password.
                    string authToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + password));
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", authToken);

                    using (HttpResponseMessage response = await _client.SendAsync(
                        request, HttpCompletionOption.ResponseHeadersRead, cancel))
                    {
                        await ApiException.ThrowIfErrorAsync(response, HttpStatusCode.OK);

                        // GetValues throws when the expected token header is absent, and the catch
                        // below logs and rethrows that just as it does a failed status.
                        string value = response.Headers
                            .GetValues(_authViaRestApi ? RestHttpAuthHeaderName : XsdHttpAuthHeaderName)
                            .First();

                        _authHeader = _authViaRestApi
                            ? new KeyValuePair<string, string>("Authorization", "Bearer " + value)
                            : new KeyValuePair<string, string>(XsdHttpAuthHeaderName, value);

                        _version = version;
                        _username = username;
                        _password = password;
                        _asProvider = asProvider;
                    }
                }
            }
            catch
            {
                // Every failure, including cancellation, is logged, and then the exception is
                // rethrown unchanged.
                LogError?.Invoke($"Failed to login to {BaseUrl.Host} as {username} (api:{version.Version})");
                throw;
            }

            LogInfo?.Invoke($"Logged in to {BaseUrl.Host} as {username} (api:{version.Version})");
        }

        public async Task LogoutAsync(CancellationToken cancel = default, bool ignoreUnauthorized = true)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Client));

            await _lock.WaitAsync(cancel);
            try
            {
                // Without a token nothing is sent, and the stored version and credentials are left
                // as they are.
                if (!_authHeader.HasValue)
                    return;

                // The session is deleted at the endpoint that matches the login flow, and success
                // is expected as 204 No Content.
                string url = _authViaRestApi
                    ? $"{BaseUrl}cloudapi/1.0.0/sessions/current"
                    : $"{BaseUrl}api/session";

                try
                {
                    using (var request = new HttpRequestMessage(HttpMethod.Delete, url))
                    {
                        request.Headers.Add("Accept", _authViaRestApi
                            ? "application/json;version=" + _version.Version
                            : "application/*+xml;version=" + _version.Version);
                        // _authHeader is read directly because this method already holds the lock.
                        request.Headers.Add(_authHeader.Value.Key, _authHeader.Value.Value);

                        using (HttpResponseMessage response = await _client.SendAsync(
                            request, HttpCompletionOption.ResponseHeadersRead, cancel))
                        {
                            await ApiException.ThrowIfErrorAsync(response, HttpStatusCode.NoContent);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // With ignoreUnauthorized set, a 401 returns quietly, before the fields below
                    // are reset.
                    if (ignoreUnauthorized)
                    {
                        var apiException = ex as ApiException;
                        if (apiException != null && apiException.StatusCode == HttpStatusCode.Unauthorized)
                            return;
                    }

                    throw;
                }

                // Clearing the version and credentials ends the session, so a new LoginAsync is
                // needed before further authenticated reads.
                _authViaRestApi = false;
                _version = null;
                _authHeader = null;
                _username = null;
                _password = null;
            }
            finally
            {
                _lock.Release();
            }
        }

        public async Task<OrgListType> GetOrganizationsAsync(CancellationToken cancel = default)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Client));

            return await GetXsdAsync<OrgListType>($"{BaseUrl}api/org", HttpStatusCode.OK, cancel);
        }

        public async Task<TEntity> GetEntityByIdAsync<TEntity>(string id, CancellationToken cancel = default)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Client));

            // The id is placed into the path as given.
            return await GetXsdAsync<TEntity>($"{BaseUrl}api/entity/{id}", HttpStatusCode.OK, cancel);
        }

        public async Task<LeaseSettingsSectionType> GetLeaseSettingsSection(ReferenceType vAppRef, CancellationToken cancel = default)
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Client));

            // The section URL is derived from the reference href and then rebased onto BaseUrl, as
            // the login URL is.
            string url = $"{vAppRef.href}/leaseSettingsSection/";
            var builder = new UriBuilder(url)
            {
                Scheme = BaseUrl.Scheme,
                Host = BaseUrl.Host,
                Port = BaseUrl.Port
            };

            url = builder.ToString();
            return await GetXsdAsync<LeaseSettingsSectionType>(url, HttpStatusCode.OK, cancel);
        }

        public async Task<TResource> GetResourceByReferenceAsync<TResource>(ReferenceType reference, CancellationToken cancel = default)
            where TResource : ResourceType
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(Client));

            // Only the href's path and query survive; scheme, host and port come from BaseUrl.
            var builder = new UriBuilder(reference.href)
            {
                Scheme = BaseUrl.Scheme,
                Host = BaseUrl.Host,
                Port = BaseUrl.Port
            };

            string url = builder.ToString();
            return await GetXsdAsync<TResource>(url, HttpStatusCode.OK, cancel);
        }

        internal async Task<T> GetXsdAsync<T>(
            string url, HttpStatusCode successCode, CancellationToken cancel, bool anonymous = false)
        {
            // Authenticated requests need a login first, because _version is null until a login
            // is tried, and again after a logout.
            string acceptHeader = anonymous ? null : "application/*+xml;version=" + _version.Version;
            using (Stream stream = await SendAsync(HttpMethod.Get, url, successCode, cancel, anonymous, acceptHeader))
            {
                // DtdProcessing.Ignore skips a DOCTYPE in the body instead of letting XmlReader
                // throw on it.
                var settings = new XmlReaderSettings {DtdProcessing = DtdProcessing.Ignore};
                using (XmlReader xmlReader = XmlReader.Create(stream, settings))
                {
                    var serializer = new XmlSerializer(typeof(T));
                    return (T) serializer.Deserialize(xmlReader);
                }
            }
        }

        private async Task<Stream> SendAsync(HttpMethod method, string url, HttpStatusCode successCode,
            CancellationToken cancel, bool anonymous = false, string acceptHeader = null)
        {
            int retry = 0;

            while (true)
            {
                // Checked at the top of each attempt, so a cancelled caller stops between retries.
                cancel.ThrowIfCancellationRequested();

                KeyValuePair<string, string>? authHeader = null;
                // Fetched outside the try, so a failed re-login propagates at once and is not
                // retried.
                if (anonymous == false)
                    authHeader = await GetAuthHeader(cancel);

                try
                {
                    using (var request = new HttpRequestMessage(method, url))
                    {
                        if (anonymous == false)
                            request.Headers.Add(authHeader.Value.Key, authHeader.Value.Value);

                        if (acceptHeader != null)
                            request.Headers.Add("Accept", acceptHeader);

                        // ResponseContentRead buffers the whole body before returning, so the
                        // stream handed back reads from that buffer.
                        HttpResponseMessage response = await _client.SendAsync(request,
                            HttpCompletionOption.ResponseContentRead, cancel);

                        await ApiException.ThrowIfErrorAsync(response, successCode);

                        return await response.Content.ReadAsStreamAsync();
                    }
                }
                catch (Exception ex)
                {
                    bool isTimeoutException = false;
                    // HttpClient reports its own Timeout as a cancellation. When the caller's
                    // token is not cancelled, the exception is treated as a timeout and wrapped.
                    if (ex is OperationCanceledException)
                    {
                        if (cancel.IsCancellationRequested)
                            throw;

                        isTimeoutException = true;
                        ex = new TimeoutException("HTTP request timeout", ex);
                    }

                    // Every failure is retried until the limit, not only a 401 or a timeout. With
                    // RetryCount 3, failures at retry 0, 1 and 2 loop again, and the fourth
                    // failure, at retry 3, throws.
                    if (retry >= RetryCount)
                    {
                        // A bare throw keeps the original exception and its stack; the timeout
                        // case throws the wrapped TimeoutException instead.
                        if (!isTimeoutException)
                            throw;
                        else
                            throw ex;
                    }

                    // A 401 drops the token that was sent, so the next pass through GetAuthHeader
                    // logs in again.
                    if (authHeader != null)
                    {
                        var apiException = ex as ApiException;
                        if (apiException != null && apiException.StatusCode == HttpStatusCode.Unauthorized)
                            await InvalidateAuthToken(authHeader.Value.Value, cancel);
                    }

                    retry++;
                }
            }
        }

        private async Task<KeyValuePair<string, string>> GetAuthHeader(CancellationToken cancel)
        {
            await _lock.WaitAsync(cancel);
            try
            {
                // Concurrent callers queue on the lock, and only the first of them finds the
                // header empty and logs in; the rest reuse its token.
                if (!_authHeader.HasValue)
                    await LoginAsyncImpl(_version, _username, _password, _asProvider, cancel);

                return _authHeader.Value;
            }
            finally
            {
                _lock.Release();
            }
        }

        private async Task InvalidateAuthToken(string authToken, CancellationToken cancel)
        {
            await _lock.WaitAsync(cancel);
            try
            {
                // The token is compared so that only the one that failed is dropped; if another
                // request has already logged in again, its newer token stays.
                if (_authHeader?.Value == authToken)
                    _authHeader = null;
            }
            finally
            {
                _lock.Release();
            }
        }
    }
}

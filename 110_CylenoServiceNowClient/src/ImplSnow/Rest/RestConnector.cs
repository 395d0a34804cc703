using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Cyleno.ServiceNow.Client.ImplSnow.Rest
{
	/// <summary>
	/// Sends table API requests as JSON over the HttpClient whose primary handler is RestHttpMessageHandler.
	/// Each attempt has RestTimeout; a connection failure is tried again RestRetriesCount times, RestRetryDelay
	/// apart. HTTP error statuses are answered, not thrown, except 401, which is an authentication error.
	/// </summary>
	internal class RestConnector : IRestConnector
	{
		private readonly HttpClient _httpClient;
		private readonly SNowClientOptions _clientOptions;
		private readonly ILogger _log;

		public RestConnector(HttpClient httpClient, SNowClientOptions clientOptions, ILogger<RestConnector> log)
		{
			_httpClient = httpClient;
			// RestTimeout applies per attempt instead.
			_httpClient.Timeout = Timeout.InfiniteTimeSpan;
			_clientOptions = clientOptions;
			_log = log;
		}

		public async Task<RestResponse<T>> SendAsync<T>(RestRequest request, CancellationToken cancel)
		{
			// Attempt 0 is the first send, so RestRetriesCount 2 allows up to three sends.
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					// Only SNowConnectionException is retried; once the retries are used up or the
					// caller cancels, it reaches the caller.
					return await SendOnceAsync<T>(request, cancel).ConfigureAwait(false);
				}
				catch (SNowConnectionException ex) when (attempt < _clientOptions.RestRetriesCount && !cancel.IsCancellationRequested)
				{
					_log.Warn(ex, $"{request.Method} {request.UriRelative?.AbsolutePath} failed, retry {attempt + 1} of {_clientOptions.RestRetriesCount}");
					// Cancelling during the wait throws OperationCanceledException instead of the
					// connection error.
					await Task.Delay(_clientOptions.RestRetryDelay, cancel).ConfigureAwait(false);
				}
			}
		}

		private async Task<RestResponse<T>> SendOnceAsync<T>(RestRequest request, CancellationToken cancel)
		{
			// Either the caller's token or the per-attempt timeout stops both the send and the
			// body read.
			using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(cancel);
			timeoutCts.CancelAfter(_clientOptions.RestTimeout);
			using var message = new HttpRequestMessage(request.Method, request.UriRelative);
			message.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
			if (request.Content != null)
				message.Content = new StringContent(request.Content.ToString(Formatting.None), Encoding.UTF8, "application/json");

			_log.Trace(() => $"{request.Method} {request.UriRelative}" + _log.IfTrace(() => request.Content?.ToString(Formatting.None) ?? ""));
			HttpResponseMessage response;
			try
			{
				response = await _httpClient.SendAsync(message, timeoutCts.Token).ConfigureAwait(false);
			}
			catch (OperationCanceledException ex) when (!cancel.IsCancellationRequested)
			{
				// Cancelled without the caller asking means RestTimeout ran out; as a connection
				// failure, SendAsync retries it.
				throw new SNowConnectionException($"No answer from ServiceNow within {_clientOptions.RestTimeout}", ex);
			}

			using (response)
			{
				string text = await response.Content.ReadAsStringAsync(timeoutCts.Token).ConfigureAwait(false);
				_log.Trace(() => $"{(int)response.StatusCode} {text}");
				JObject body = null;
				try
				{
					// A body that is not JSON, or not a JSON object, leaves body null and the
					// status alone decides.
					body = string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text) as JObject;
				}
				catch (JsonReaderException)
				{
				}

				var ret = new RestResponse<T> { StatusCode = response.StatusCode, TotalCount = response.Headers.GetXTotalCount() };
				if (response.IsSuccessStatusCode)
				{
					// A success with no "result" gives default(T).
					ret.Value = body?["result"] is { } result ? result.ToObject<T>() : default;
					return ret;
				}

				var error = body?["error"];
				// For example "message: detail", or "404 Not Found" when the body has no "error".
				ret.Error = error != null
					? error.TryGetString("message") + error.TryGetString("detail").IfNotEmpty(d => ": " + d)
					: $"{(int)response.StatusCode} {response.ReasonPhrase}";
				// 401 is thrown, not returned, and is not retried.
				if (response.StatusCode == HttpStatusCode.Unauthorized)
					throw new SNowAuthenticationException(httpCode: (int)response.StatusCode, innerException: new InvalidOperationException(ret.Error));

				return ret;
			}
		}
	}
}

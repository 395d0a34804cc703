using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Cyleno.ServiceNow.Client.ImplSnow.Rest
{
	/// <summary>
	/// The primary handler of the client's HttpClient: TLS as the options set it (protocols, revocation check,
	/// the server certificate callback), Basic authentication with the instance's login (given, or read
	/// through GetStoredCredentialCallback), and transport failures turned into SNowCertificateException
	/// (the server certificate was refused) or SNowConnectionException.
	/// </summary>
	internal class RestHttpMessageHandler : HttpClientHandler
	{
		/// <summary>
		/// Carries the refused certificate from the validation callback to the catch in SendAsync
		/// of the same request.
		/// </summary>
		private static readonly HttpRequestOptionsKey<X509Certificate2> RejectedCertificateKey = new("SNow.RejectedCertificate");

		private readonly SNowClientOptions _clientOptions;
		private readonly ILogger _log;

		public RestHttpMessageHandler(SNowClientOptions clientOptions, ILogger<RestHttpMessageHandler> log)
		{
			_clientOptions = clientOptions;
			_log = log;
			if (clientOptions.SslProtocols is { } protocols)
				SslProtocols = protocols;
			CheckCertificateRevocationList = clientOptions.CheckCertificateRevocationList;
			ServerCertificateCustomValidationCallback = ValidateServerCertificate;
		}

		private bool ValidateServerCertificate(HttpRequestMessage request, X509Certificate2 certificate, X509Chain chain, SslPolicyErrors errors)
		{
			// A configured callback decides alone; without one, only a chain with no policy errors
			// passes.
			bool accepted = _clientOptions.ServerCertificateValidationCallback?.Invoke(request, certificate, chain, errors)
			                ?? errors == SslPolicyErrors.None;
			if (!accepted && certificate != null)
				request.Options.Set(RejectedCertificateKey, new X509Certificate2(certificate));
			return accepted;
		}

		private SNowBasicCredentials GetCredentials()
		{
			// Given credentials win over stored ones; with neither, no Authorization header is
			// sent.
			if (_clientOptions.InstanceBasicCredentials != null)
				return _clientOptions.InstanceBasicCredentials;
			// Stored credentials without a reading callback throw on every send.
			if (_clientOptions.InstanceStoredCredentials is { } stored)
				return (_clientOptions.GetStoredCredentialCallback ?? throw new SNowConfigurationException("No callback reads the stored credentials"))
					.Invoke(stored.CredentialId);
			return null;
		}

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// Read on each request, so changed stored credentials apply to the next send.
			if (GetCredentials() is { } credentials)
			{
				// Basic value is base64 of the UTF-8 bytes of "login:password".
				string pair = $"{credentials.Login}:{credentials.Password.GetString()}";
				request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(pair)));
			}

			try
			{
				return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
			}
			catch (HttpRequestException ex)
			{
				var uri = request.RequestUri!;
				// Only a refused certificate becomes SNowCertificateException; any other failure
				// is a SNowConnectionException, which RestConnector retries.
				if (request.Options.TryGetValue(RejectedCertificateKey, out var certificate))
				{
					_log.Warn(ex, $"Server certificate of {uri.Host}:{uri.Port} is not trusted");
					throw new SNowCertificateException(certificate, certificate.Subject, uri.Host, uri.Port, innerException: ex);
				}

				throw new SNowConnectionException(innerException: ex);
			}
		}
	}
}

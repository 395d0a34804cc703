using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Backup.Identity.Client;
using MelneRio.Agent.Security.IdentityService;
using MelneRio.Agent.Security.IdentityService.Interfaces;
using MelneRio.Agent.Security.IdentityService.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Agent.Tests;

public class IdentityServiceTests
{
    private const string TokenJson =
        "{\"token_type\":\"Bearer\",\"scope\":\"rest\",\"access_token\":\"a.b.c\",\"refresh_token\":\"r-1\",\"expires_in\":900}";

    /// <summary>
    /// Each call builds its own provider, so no client or handler is shared between tests.
    /// </summary>
    private static IIdentityServiceClientFactory Factory() => new ServiceCollection()
        .AddSingleton<ILoggerFactory>(NullLoggerFactory.Instance)
        .RegisterIdentityServiceServices()
        .BuildServiceProvider()
        .GetRequiredService<IIdentityServiceClientFactory>();

    [Fact]
    public async Task GetToken_SendsOsCredentialsForm_AndReturnsTheServiceToken()
    {
        using var endpoint = new TokenEndpoint(200, TokenJson);
        // The password holds '&' and a space so the form check below proves URL encoding; an
        // unencoded '&' would start a new field.
        var client = Factory().CreateRemoteIdentityServiceClient(endpoint.Address, endpoint.Thumbprint, "cyleno-rest", @"HOST\admin", "p&ss word");

        var token = await client.GetTokenAsync(CancellationToken.None);
        // The second call is made only to count the requests it sends.
        await client.GetTokenAsync(CancellationToken.None);

        Assert.Equal(new IdentityServiceToken("Bearer", "rest", "a.b.c", "r-1", 900), token);
        // One connect, then one token request per call over the same client.
        Assert.Equal(new[] { "GET", "POST", "POST" }, endpoint.Requests.Select(r => r.Method));
        // This parse works only because values arrive URL-encoded: an '&' or '=' inside a value is
        // escaped, so the splits fall on field boundaries.
        var form = endpoint.Requests.Last().Body.Split('&').Select(p => p.Split('='))
            .ToDictionary(p => p[0], p => WebUtility.UrlDecode(p[1]));
        Assert.Equal("os_credentials", form["grant_type"]);
        Assert.Equal("cyleno-one", form["client_id"]);
        Assert.Equal("cyleno-rest", form["resource"]);
        Assert.Equal(@"HOST\admin", form["username"]);
        Assert.Equal("p&ss word", form["password"]);
    }

    /// <summary>
    /// The status decides the exception type, and the server's error body must reach its message.
    /// </summary>
    [Theory]
    [InlineData(401, typeof(IdentityBaseException))]
    [InlineData(503, typeof(IdentityConnectionException))]
    public async Task GetToken_ErrorAnswer_RaisesIdentityException(int status, Type expected)
    {
        using var endpoint = new TokenEndpoint(status, "{\"error\":\"invalid_grant\"}");
        var client = Factory().CreateRemoteIdentityServiceClient(endpoint.Address, endpoint.Thumbprint, "cyleno-rest", "admin", "wrong");

        var error = await Assert.ThrowsAsync(expected, () => client.GetTokenAsync(CancellationToken.None));

        Assert.Contains("invalid_grant", error.Message);
    }

    [Fact]
    public async Task GetToken_OtherPinnedThumbprintIsRefused_NoThumbprintOnLoopbackIsAccepted()
    {
        using var endpoint = new TokenEndpoint(200, TokenJson);
        var pinned = Factory().CreateRemoteIdentityServiceClient(endpoint.Address, new string('0', 40), "cyleno-rest", "admin", "pw");
        var unpinned = Factory().CreateRemoteIdentityServiceClient(endpoint.Address, string.Empty, "cyleno-rest", "admin", "pw");

        var refused = await Assert.ThrowsAsync<HttpRequestException>(() => pinned.GetTokenAsync(CancellationToken.None));

        // A thumbprint mismatch fails the TLS handshake, which surfaces as an HttpRequestException
        // wrapping an AuthenticationException.
        Assert.IsAssignableFrom<AuthenticationException>(refused.InnerException);
        Assert.Equal("a.b.c", (await unpinned.GetTokenAsync(CancellationToken.None)).AccessToken);
    }

    /// <summary>
    /// A tiny HTTPS endpoint on 127.0.0.1 with a self-signed certificate: answers GET with an empty 200 and
    /// every POST with the given status and body, and records what it received.
    /// </summary>
    private sealed class TokenEndpoint : IDisposable
    {
        /// <summary>
        /// Port 0 lets the OS choose a free port; Address reads the chosen one back after Start.
        /// </summary>
        private readonly TcpListener _listener = new(IPAddress.Loopback, 0);
        private readonly X509Certificate2 _certificate;
        private readonly int _status;
        private readonly string _answer;

        public TokenEndpoint(int status, string answer)
        {
            _status = status;
            _answer = answer;
            using var key = RSA.Create(2048);
            // Valid from a day before to a day after creation, so the certificate is within its
            // validity period while the test runs.
            _certificate = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
            _listener.Start();
            // The accept loop runs in the background and ends when Dispose stops the listener and
            // AcceptTcpClientAsync throws.
            _ = AcceptAsync();
        }

        public ConcurrentQueue<(string Method, string Body)> Requests { get; } = new();

        public string Address => $"https://127.0.0.1:{((IPEndPoint)_listener.LocalEndpoint).Port}";

        public string Thumbprint => _certificate.Thumbprint;

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient connection;
                try { connection = await _listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                // Each connection is served on its own, so a kept-alive connection does not block
                // new ones.
                _ = ServeAsync(connection);
            }
        }

        private async Task ServeAsync(TcpClient connection)
        {
            using (connection)
            using (var ssl = new SslStream(connection.GetStream()))
            {
                try
                {
                    await ssl.AuthenticateAsServerAsync(_certificate);
                    string requestLine;
                    // Several requests may come over one connection; end of stream (null) or an
                    // empty line ends it.
                    while (!string.IsNullOrEmpty(requestLine = await ReadLineAsync(ssl)))
                    {
                        var length = 0;
                        // Headers run until the blank line; only Content-Length is read, and
                        // without it the body is empty. "Content-Length:" is 15 characters, hence
                        // Substring(15).
                        for (var line = await ReadLineAsync(ssl); line != ""; line = await ReadLineAsync(ssl))
                            if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                length = int.Parse(line.Substring(15).Trim());
                        var body = new byte[length];
                        // Throws if the connection closes before the announced number of body
                        // bytes arrives.
                        await ssl.ReadExactlyAsync(body);
                        var method = requestLine.Split(' ')[0];
                        Requests.Enqueue((method, Encoding.UTF8.GetString(body)));

                        // GET always gets an empty 200, whatever status was configured; that is
                        // the connect request the first test counts.
                        var (status, answer) = method == "GET" ? (200, "") : (_status, _answer);
                        var bytes = Encoding.UTF8.GetBytes(answer);
                        await ssl.WriteAsync(Encoding.ASCII.GetBytes(
                            $"HTTP/1.1 {status} Answer\r\nContent-Type: application/json\r\nContent-Length: {bytes.Length}\r\n\r\n"));
                        await ssl.WriteAsync(bytes);
                    }
                }
                catch (Exception)
                {
                    // The client went away or refused the certificate.
                }
            }
        }

        /// <summary>
        /// Reads one byte at a time so nothing past the headers is consumed before the body read;
        /// bytes are cast straight to char, so only ASCII headers come out right. Returns null at
        /// end of stream and "" for a blank line.
        /// </summary>
        private static async Task<string> ReadLineAsync(Stream stream)
        {
            var line = new StringBuilder();
            var one = new byte[1];
            while (await stream.ReadAsync(one) == 1)
            {
                if (one[0] == '\n')
                    return line.ToString().TrimEnd('\r');
                line.Append((char)one[0]);
            }
            return null;
        }

        public void Dispose()
        {
            // Stopping the listener ends the accept loop.
            _listener.Stop();
            _certificate.Dispose();
        }
    }
}

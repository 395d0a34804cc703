using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Cyleno.Reporter.CachingService.Common.Models.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.ReporterClient;
using Xunit;

namespace CachingService.Tests;

/// <summary>
/// Exercises the 401 sign-in path: the first data-set request carries no token, the client signs in
/// at /api/token, then repeats the request.
/// </summary>
public class ReporterClientTests
{
    private sealed class ReporterAuthorization : IReporterAuthorizationManager
    {
        public Task<string> IssueAuthorizationTokenForReporterClient(string reporterId) => Task.FromResult("cross-app-jwt-for-" + reporterId);
        /// <summary>
        /// This path only uses the token-issuing member; the other two throw so any call to them
        /// fails the test.
        /// </summary>
        public Task<AuthorizationResult> AuthorizeReporter(string jwtToken) => throw new NotSupportedException();
        public Task<string> IssueAuthorizationTokenForDelayedConnection(Guid reporterId) => throw new NotSupportedException();
    }

    private sealed class ApiHash : IApiHashProvider
    {
        public string GetApiHash() => "entity-hash";
    }

    /// <summary>
    /// Builds an unsigned token in base64url form (padding stripped, '+' and '/' replaced by '-'
    /// and '_') with an empty signature part. exp is now plus 3600 seconds in Unix time.
    /// </summary>
    private static string Jwt(string subject)
    {
        static string B64(string json) => Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        long exp = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();
        return B64("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + B64("{\"sub\":\"" + subject + "\",\"exp\":" + exp + "}") + ".";
    }

    [Fact]
    public async Task DataSetRequest_SignsInOn401WithTheCrossAppToken_ThenSendsBearerAndParsesTheTask()
    {
        int port;
        // Port 0 makes the OS pick a free port. The probe is released so HttpListener can bind the
        // same port.
        using (var probe = new TcpListener(IPAddress.Loopback, 0))
        {
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
        }

        string accessToken = Jwt("access");
        Guid templateUid = Guid.NewGuid(), taskUid = Guid.NewGuid(), resourceUid = Guid.NewGuid();
        var seen = new List<(string Path, string Auth, string Hash, string Body)>();

        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        var server = Task.Run(async () =>
        {
            // Serves exactly three requests: the unauthenticated data-set request, the token
            // request and the retry. A fourth would get no answer.
            for (int i = 0; i < 3; i++)
            {
                var context = await listener.GetContextAsync();
                string body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
                string path = context.Request.Url!.AbsolutePath;
                string auth = context.Request.Headers["Authorization"];
                // The server task writes this list, so additions are locked.
                lock (seen) seen.Add((path, auth, context.Request.Headers["x-api-hash"], body));

                string reply;
                if (path == "/api/token")
                {
                    reply = "{\"access_token\":\"" + accessToken + "\",\"refresh_token\":\"" + Jwt("refresh") + "\",\"token_type\":\"bearer\",\"expires_in\":3600}";
                }
                else if (auth != "Bearer " + accessToken)
                {
                    // Any non-token request without the expected bearer gets a bodiless 401.
                    // continue skips the JSON reply below.
                    context.Response.StatusCode = 401;
                    context.Response.Close();
                    continue;
                }
                else
                {
                    reply = "{\"id\":\"" + taskUid + "\",\"state\":\"Completed\",\"result\":{\"success\":true,\"data\":{\"resourceId\":\"" + resourceUid + "\"}}}";
                }

                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        });

        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["ReporterClient:HttpClientTimeout"] = "00:00:30",
            ["ReporterClient:DefaultRequestTimeout"] = "00:00:30",
            ["ReporterClient:GetDataSetRequestTimeout"] = "00:00:30",
        }).Build();
        var services = new ServiceCollection();
        // Open generic registration, so every ILogger<T> resolves to NullLogger<T>.
        services.AddSingleton(typeof(ILogger<>), typeof(NullLogger<>));
        services.AddSingleton<IReporterAuthorizationManager, ReporterAuthorization>();
        services.AddSingleton<IApiHashProvider, ApiHash>();
        services.AddReporterClient(configuration);
        using var provider = services.BuildServiceProvider();
        using var scope = provider.CreateScope();

        var client = scope.ServiceProvider.GetRequiredService<IReporterClientFactory>().GetClient(
            new RegisteredReporterInfo(Guid.NewGuid(), "cr-app-1", "jwk", "jwk-encrypted", $"http://127.0.0.1:{port}/", "AB12"));
        var request = new DataSetRequest(Guid.NewGuid(), Guid.Empty, templateUid, "Jobs",
            new[] { new KeyValuePair<string, string>("Period", "Week") });

        var status = await client.StartReportDataCollectingTaskAsync(request, Guid.NewGuid(), CancellationToken.None);
        // Throws TimeoutException if fewer than three requests reach the server within 10 seconds.
        await server.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal(taskUid, status.Id);
        Assert.Equal(RestTaskState.Completed, status.State);
        Assert.True(status.Result!.Success);
        Assert.Equal(resourceUid, status.Result.ResourceId);

        // Built from the template uid and the data-set name "Jobs" given in the request.
        string dataSetPath = $"/api/v2.3/cor/report/tasks/{templateUid}/dataset/Jobs/start";
        Assert.Equal(dataSetPath, seen[0].Path);
        Assert.Null(seen[0].Auth);
        Assert.Equal("/api/token", seen[1].Path);
        Assert.Contains("grant_type=cross_app_token", seen[1].Body);
        // The cross-app token is the one ReporterAuthorization issues for "cr-app-1", the second
        // argument of RegisteredReporterInfo.
        Assert.Contains("jwt_token=cross-app-jwt-for-cr-app-1", seen[1].Body);
        Assert.Equal(dataSetPath, seen[2].Path);
        Assert.Equal("Bearer " + accessToken, seen[2].Auth);
        Assert.Equal("entity-hash", seen[2].Hash);
        Assert.Contains("\"name\":\"Period\"", seen[2].Body);
    }
}

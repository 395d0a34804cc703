using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Communication.TypeProvider;
using Cyleno.SPP.Communication;
using ProtoBuf;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The ProtoMember numbers are the field numbers on the wire and must match on both ends.
/// </summary>
[ProtoContract]
public class Greeting
{
    [ProtoMember(1)]
    public string Name { get; set; }

    [ProtoMember(2)]
    public int Count { get; set; }
}

[TypeContractDeclaration(Name = "vcf://test/IGreeter")]
public interface IGreeter : IRemoteContract
{
    [MethodDeclaration(Name = nameof(Greet))]
    Greeting Greet(Greeting greeting);

    [MethodDeclaration(Name = nameof(EchoAsync))]
    Task<string> EchoAsync(string text, CancellationToken cancel);

    [MethodDeclaration(Name = nameof(Fail))]
    void Fail(string message);

    [MethodDeclaration(Name = nameof(CountBytesAsync))]
    Task<long> CountBytesAsync(RpcUserStream stream);

    [MethodDeclaration(Name = nameof(Download))]
    Task<RpcUserStream> Download(int size, CancellationToken cancel);

    [MethodDeclaration(Name = nameof(Range))]
    List<int> Range(int count);
}

/// <summary>
/// This contract is never published, so calling it must fail on the host.
/// </summary>
[TypeContractDeclaration(Name = "vcf://test/IUnpublished")]
public interface IUnpublished : IRemoteContract
{
    [MethodDeclaration(Name = nameof(Ping))]
    void Ping();
}

public class Greeter : IGreeter
{
    public string Pier { get; set; } = "host";

    public Greeting Greet(Greeting greeting)
        => new Greeting { Name = $"Hello {greeting.Name} from {Pier}", Count = greeting.Count + 1 };

    public async Task<string> EchoAsync(string text, CancellationToken cancel)
    {
        await Task.Yield();
        // The context is read after an await, so it has to carry across the continuation. "?" is
        // returned when the caller sent no "Who" tag.
        return text + " from " + InvocationContext.Current.EndPoint.Tags.GetValueOrDefault("Who", "?");
    }

    public void Fail(string message) => throw new InvalidOperationException(message);

    public async Task<long> CountBytesAsync(RpcUserStream stream)
    {
        var buffer = new byte[8192];
        long total = 0;
        int read;
        // A read of 0 marks the end of the stream, which the client signals with an empty write.
        while ((read = await stream.ReadAsync(buffer)) > 0)
            total += read;
        return total;
    }

    public async Task<RpcUserStream> Download(int size, CancellationToken cancel)
    {
        var stream = new RpcUserStream();
        // The stream is returned before writing starts. Disposing it after the write ends the
        // stream so the reader's copy finishes.
        _ = Task.Run(async () =>
        {
            await using (stream)
                await stream.WriteAsync(new byte[size]);
        });
        return stream;
    }

    /// <summary>
    /// A count of 0 yields an empty list, and the test expects it to arrive empty.
    /// </summary>
    public List<int> Range(int count) => Enumerable.Range(1, count).ToList();
}

public class ChannelLayerTests : IDisposable
{
    /// <summary>
    /// The port is freed before the host binds to it, and every restart within a test reuses it.
    /// </summary>
    private readonly int _port = FreePort();
    private readonly ConcurrentBag<ChannelHostBase> _started = new();

    public void Dispose()
    {
        // The host and every connector started in a test are stopped here, even when an assert
        // failed.
        foreach (var host in _started)
            host.Stop();
    }

    [Fact]
    public async Task ContractIsCalledAcrossSocket()
    {
        await StartHostAsync(new Greeter());
        var client = await StartConnectorAsync("client", tags: ("Who", "client-1"));
        var greeter = client.GetProxy<IGreeter>();

        var answer = greeter.Greet(new Greeting { Name = "agent", Count = 41 });

        Assert.Equal("Hello agent from host", answer.Name);
        // The host adds one to the count: 41 + 1.
        Assert.Equal(42, answer.Count);
        Assert.Equal("ping from client-1", await greeter.EchoAsync("ping", CancellationToken.None));
        Assert.Equal(new[] { 1, 2 }, greeter.Range(2));
        Assert.Empty(greeter.Range(0));
    }

    [Fact]
    public async Task RemoteErrorsArriveAsTheirTypes()
    {
        await StartHostAsync(new Greeter());
        var client = await StartConnectorAsync("client");

        var error = Assert.Throws<InvalidOperationException>(() => client.GetProxy<IGreeter>().Fail("boom"));
        Assert.Equal("boom", error.Message);
        Assert.Throws<InternalException>(() => client.GetProxy<IUnpublished>().Ping());
        // No pier named "nobody" is connected.
        await Assert.ThrowsAsync<NamedPierNotFound>(() => client.GetProxyAsync<IGreeter>("nobody"));
    }

    [Fact]
    public async Task ConnectorReconnectsAfterHostRestart()
    {
        var host = await StartHostAsync(new Greeter { Pier = "first" });
        var attached = new SemaphoreSlim(0);
        var detached = new SemaphoreSlim(0);
        var client = await StartConnectorAsync("client", observer: new Observer(attached, detached), reconnect: true);
        var greeter = client.GetProxy<IGreeter>();
        // The test waits for the first attach before stopping the host, so the detach that follows
        // is a real one.
        Assert.True(await attached.WaitAsync(TimeSpan.FromSeconds(10)));

        host.Stop();
        Assert.True(await detached.WaitAsync(TimeSpan.FromSeconds(10)));
        // While detached, a call fails at once instead of waiting for a reconnect.
        Assert.Throws<EndpointShutdownException>(() => greeter.Greet(new Greeting()));

        await StartHostAsync(new Greeter { Pier = "second" });
        // The same semaphore is released a second time by the reconnect.
        Assert.True(await attached.WaitAsync(TimeSpan.FromSeconds(10)));
        // A proxy taken before the restart reaches the new host.
        Assert.Equal("Hello x from second", greeter.Greet(new Greeting { Name = "x" }).Name);
        Assert.True(client.IsRunning);
    }

    [Fact]
    public async Task StreamsCarryDataBothWays()
    {
        await StartHostAsync(new Greeter());
        var greeter = (await StartConnectorAsync("client")).GetProxy<IGreeter>();

        await using var upload = new RpcUserStream();
        var counting = greeter.CountBytesAsync(upload);
        await upload.WriteAsync(new byte[200_000]);
        // The empty write marks the end of the upload, which lets CountBytesAsync return.
        await upload.WriteAsync(ReadOnlyMemory<byte>.Empty);
        Assert.Equal(200_000, await counting);

        await using var download = await greeter.Download(150_000, CancellationToken.None);
        using var received = new MemoryStream();
        await download.CopyToAsync(received);
        Assert.Equal(150_000, received.Length);
    }

    [Fact]
    public async Task CallsReachOtherPiersThroughHostAndBack()
    {
        var attached = new SemaphoreSlim(0);
        var host = await StartHostAsync(new Greeter(), new Observer(attached, null));
        var a = await StartConnectorAsync("A");
        var b = await StartConnectorAsync("B", publish: new Greeter { Pier = "B" });
        // One attach is expected for each connector.
        Assert.True(await attached.WaitAsync(TimeSpan.FromSeconds(10)));
        Assert.True(await attached.WaitAsync(TimeSpan.FromSeconds(10)));

        // The lowercase name finds the pier "B", so pier names are matched regardless of case.
        var viaHost = await a.GetProxyAsync<IGreeter>("b");
        Assert.Equal("Hello A from B", viaHost.Greet(new Greeting { Name = "A" }).Name);
        // The stream is relayed through the host from B to A.
        await using var relayed = await viaHost.Download(100_000, CancellationToken.None);
        using var received = new MemoryStream();
        await relayed.CopyToAsync(received);
        Assert.Equal(100_000, received.Length);
        // The host can also call into a connector that published a contract.
        var fromHost = await host.GetProxyAsync<IGreeter>("B");
        Assert.Equal("Hello host from B", fromHost.Greet(new Greeting { Name = "host" }).Name);
    }

    [Fact]
    public async Task HandshakeSecuresChannelRefusesStrangersAndSetsInterceptor()
    {
        using var certificate = CreateCertificate();
        var host = new ChannelHost(_port, new HostConfiguration { PierName = "host", IPListeningStrategy = new IPv6LoopbackV4Strategy() })
        {
            EndPointHandshake = new TagCheckingHandshake(certificate)
        };
        host.PublishSingleton(new Greeter());
        await host.StartAsync(CancellationToken.None);
        _started.Add(host);

        var refused = new ChannelConnector("127.0.0.1", _port, new ConnectorConfig { PierName = "stranger" })
        {
            // This connector accepts any server certificate, yet is still refused because it sends
            // no "Allowed" tag.
            EndPointHandshake = new HybridSslClientHandshake { CertificateValidationCallback = (_, _, _, _) => true }
        };
        var refusal = await Assert.ThrowsAsync<SPPException>(() => refused.StartAsync(CancellationToken.None));
        // The message of the host's handshake exception reaches the connector inside SPPException.
        Assert.Contains("Unknown client type", refusal.Message);
        Assert.False(refused.IsRunning);

        var known = new ChannelConnector("127.0.0.1", _port, new ConnectorConfig { PierName = "known", Tags = { ["Allowed"] = "yes" } })
        {
            // The client pins the host certificate by its hash.
            EndPointHandshake = new HybridSslClientHandshake { CertificateValidationCallback = (_, cert, _, _) => cert.GetCertHashString() == certificate.GetCertHashString() }
        };
        await known.StartAsync(CancellationToken.None);
        _started.Add(known);
        Assert.True(known.Endpoint.IsSecureChannel);
        Assert.Equal(1, known.GetProxy<IGreeter>().Greet(new Greeting()).Count);
        // The interceptor denies Fail before the method runs, so InvokeDeniedException arrives
        // instead of InvalidOperationException.
        Assert.Throws<InvokeDeniedException>(() => known.GetProxy<IGreeter>().Fail("x"));
    }

    private async Task<ChannelHost> StartHostAsync(object contract, IHostObserver<ChannelHostStateEvent> observer = null)
    {
        var host = new ChannelHost(_port, new HostConfiguration { PierName = "host", IPListeningStrategy = new IPv6LoopbackV4Strategy() });
        host.PublishSingleton(contract);
        if (observer != null)
            host.Subscribe(observer);
        await host.StartAsync(CancellationToken.None);
        _started.Add(host);
        return host;
    }

    private async Task<ChannelConnector> StartConnectorAsync(
        string pier, IHostObserver<ChannelHostStateEvent> observer = null, bool reconnect = false,
        object publish = null, (string Key, string Value)? tags = null)
    {
        var config = new ConnectorConfig
        {
            PierName = pier,
            ReconnectPolicy = { Enable = reconnect },
            ConnectionRetrySettings = new ConnectionRetrySettings { RetryCount = 100, RetryDelay = TimeSpan.FromMilliseconds(100) }
        };
        if (tags != null)
            config.Tags[tags.Value.Key] = tags.Value.Value;
        var connector = new ChannelConnector("localhost", _port, config);
        if (publish != null)
            connector.PublishSingleton(publish);
        if (observer != null)
            connector.Subscribe(observer);
        await connector.StartAsync(CancellationToken.None);
        _started.Add(connector);
        return connector;
    }

    private static int FreePort()
    {
        // Port 0 lets the system choose a free port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static X509Certificate2 CreateCertificate()
    {
        using var rsa = RSA.Create(2048);
        var request = new CertificateRequest("CN=localhost", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
        // Reloading from PFX gives a certificate with its own private key that stays usable after
        // the RSA key is disposed.
        return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
    }

    private sealed class Observer(SemaphoreSlim attached, SemaphoreSlim detached) : IHostObserver<ChannelHostStateEvent>
    {
        public void Notify(ChannelHostStateEvent subject)
        {
            if (subject is ChannelHostAttachChannel)
                attached?.Release();
            else if (subject is ChannelHostDetachChannel)
                detached?.Release();
        }
    }

    private sealed class TagCheckingHandshake(X509Certificate2 certificate) : HybridSslServerHandshake(certificate)
    {
        protected override void PerformHandshake(Stream stream, ChannelEndPoint endpoint)
        {
            // The connection is refused unless TLS was established and the client sent an
            // "Allowed" tag.
            if (!endpoint.IsSecureChannel || !endpoint.Tags.ContainsKey("Allowed"))
                throw new InvalidOperationException("Unknown client type");
            // The interceptor is set for each endpoint, so it applies only to connections that
            // passed this check.
            endpoint.IncomingCallInterceptor = new NoFailInterceptor();
        }
    }

    private sealed class NoFailInterceptor : IIncomingCallInterceptor
    {
        public async Task<MethodCallResult> OnInvoke(IIncomingCall call)
        {
            if (call.MethodName == nameof(IGreeter.Fail))
                throw new InvokeDeniedException($"{call.ContractName}.{call.MethodName} is not allowed");
            // All other calls pass through unchanged.
            return await call.Invoke();
        }
    }
}

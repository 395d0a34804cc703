using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security;
using MelneRio.Agent.Security.Certificates.Deployment;
using MelneRio.Agent.Security.Certificates.Generators;
using MelneRio.Agent.Security.Config;
using MelneRio.Agent.Security.EfCore;
using MelneRio.Agent.Security.EfCore.Extensions;
using MelneRio.Agent.Security.EfCore.Repository;
using MelneRio.Agent.Security.Handshake;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Agent.Tests;

public class AgentSecurityTests : IDisposable
{
    /// <summary>
    /// Each test gets its own temporary folder, which serves as the storage folder for both the
    /// Windows and the Linux path.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("agent-security-").FullName;

    /// <summary>
    /// The recursive delete also removes the PEM files the key provider writes into the folder.
    /// </summary>
    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public void EncryptionKey_IsCipheredWithAGeneratedCertificateStoredAsPemFiles_AndReadBackByANewContainer()
    {
        var keyStore = new MemoryKeyStore();
        // Each call builds and disposes a new container that shares the same key store, so the
        // second call takes the path that loads the existing key.
        byte[] GetKey()
        {
            using var sp = Services().AddSingleton<IEncryptionKeyStore>(keyStore).RegisterSecurityServicesForSatellite().BuildServiceProvider();
            return sp.GetRequiredService<IEncryptionKeyProvider>().GetKey().Data;
        }

        var key = GetKey();
        var stored = keyStore.Key;

        // 32 bytes is the size of an AES-256 key.
        Assert.Equal(32, key.Length);
        // An RSA OAEP ciphertext is always as long as the modulus: 4096 / 8 = 512 bytes.
        Assert.Equal(512, stored.EncryptedKeyData.Length); // RSA-4096 OAEP ciphertext of the key
        // The encryption hint is the file name of the certificate; the private key sits beside it
        // with a "_key" suffix.
        var certificateFile = Path.Combine(_folder, stored.EncryptionHint + ".pem");
        // Only the owner may read and write, mode 0600. File.GetUnixFileMode is not supported on
        // Windows, so this test runs only on Unix.
        Assert.Equal(UnixFileMode.UserRead | UnixFileMode.UserWrite, File.GetUnixFileMode(certificateFile));
        Assert.Equal(UnixFileMode.UserRead | UnixFileMode.UserWrite, File.GetUnixFileMode(Path.Combine(_folder, stored.EncryptionHint + "_key.pem")));
        // The new container loads the certificate from the files and deciphers the same key; no new key is saved.
        Assert.Equal(key, GetKey());
        // The same reference shows the store was not overwritten with a new descriptor.
        Assert.Same(stored, keyStore.Key);
    }

    [Fact]
    public void EncryptedProperty_IsStoredAsAesCiphertext_AndReadBackAsPlainBytes()
    {
        // An in-memory SQLite database lives only while this connection stays open. The connection
        // is a singleton, so both scopes and the raw query below see the same data.
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        using var sp = Services().AddSingleton(connection).AddEncryptionKeyStore<SecretDb>()
            .RegisterSecurityServicesForSatellite().BuildServiceProvider();
        var plain = "top secret value"u8.ToArray();

        using (var scope = sp.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<IEncryptionKeyDbContext<SecretDb>>().Context;
            db.Database.EnsureCreated();
            sp.GetRequiredService<IEncryptionKeyProvider>().GetKey(); // made once at start-up, kept by the key store
            db.Secrets.Add(new SecretEntity { Id = 1, Secret = plain });
            db.SaveChanges();
        }

        using var command = connection.CreateCommand();
        command.CommandText = "SELECT Secret FROM Secrets";
        var raw = (byte[])command.ExecuteScalar();
        // For the 16-byte value this is 12 (nonce) + 16 (ciphertext) + 16 (tag) = 44 bytes.
        Assert.Equal(plain.Length + 28, raw.Length); // nonce + ciphertext + tag
        // The 12 nonce bytes are skipped, so the ciphertext is compared with the plain value at
        // the same length.
        Assert.NotEqual(plain, raw.Skip(12).Take(plain.Length));

        using (var scope = sp.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<IEncryptionKeyDbContext<SecretDb>>().Context;
            // A new scope gives a new context, so the value comes back through decryption rather
            // than from a tracked entity.
            Assert.Equal(plain, db.Secrets.AsNoTracking().Single().Secret);
            // The key descriptor is stored in the same database, in the table registered by
            // AddEncryptionKeyStore.
            Assert.Equal(EncryptionType.Certificate, db.EncryptionKeys.Single().EncryptionType);
        }
    }

    [Fact]
    public async Task HandshakeToken_RoundTripsThroughItsEncodedForm_AndADamagedOneIsRejected()
    {
        var server = await Server.StartAsync(Services());
        var token = await server.CreateTokenAsync();

        var read = HandshakeToken.FromEncodedString(token.ToEncodedString());

        Assert.Equal(token.JwtToken, read.JwtToken);
        // The host name and port come from Server.GetAgentHostInfoAsync.
        Assert.Equal(("server.local", 2805), (read.ConnectionSettings.HostName, read.ConnectionSettings.Port));
        Assert.Equal(server.Config.CertificateThumbprint, read.ServerCertificateThumbprint);
        var damaged = token.GetTokenBytes();
        // XOR with a non-zero byte always changes the byte, so the token is damaged in exactly one
        // place.
        damaged[damaged.Length / 2] ^= 0x5A;
        // Assert.Throws passes only if the thrown type is exactly System.Exception, not a
        // subclass.
        Assert.Throws<Exception>(() => HandshakeToken.FromEncodedString(Convert.ToBase64String(damaged)));
    }

    [Fact]
    public async Task Server_LetsInAgentsSignedByItsRootOrCarryingAValidToken_AndRegistersTheirCertificates()
    {
        var server = await Server.StartAsync(Services());
        var token = await server.CreateTokenAsync();
        var validator = server.Provider.GetRequiredService<IServerCertificateValidationCallbackProvider>()
            .Get(server.Config.CertificateThumbprint, "agent.local");
        // The chain is null and no policy errors are reported, so the decision rests on the
        // certificate's content alone.
        bool LetsIn(X509Certificate2 certificate) => validator.CertificateValidationCallback(this, certificate, null, SslPolicyErrors.None);
        // A self-signed agent certificate that carries the given access token, or no token when it
        // is null.
        X509Certificate2 SelfSigned(byte[] accessToken) =>
            new AgentCertificateGenerator(Guid.NewGuid(), accessToken, "agent.local").GenerateCertificate(null);

        // Only the end of the token is replaced, which lies in its signature segment, so the
        // header and payload still read correctly.
        var forged = token.JwtToken[..^40] + new string('A', 40);
        var signedInstance = new AgentInstanceId(Guid.NewGuid());
        var exported = await server.Provider.GetRequiredService<IAgentCertificateFactory>().CreateAsync(
            new AgentInfo(Guid.NewGuid(), signedInstance, "agent.local", new Version(1, 0)), CancellationToken.None);
        var signed = server.Manager.ImportCertificate(exported);

        Assert.True(LetsIn(SelfSigned(token.GetJwtTokenBytes())));
        Assert.False(LetsIn(SelfSigned(null)));
        Assert.False(LetsIn(SelfSigned(System.Text.Encoding.UTF8.GetBytes(forged))));
        Assert.True(LetsIn(signed));
        // The list keeps insertion order. Only the accepted certificates were recorded, so the two
        // rejected self-signed ones added nothing.
        Assert.Equal(new[] { AgentCertificateType.SelfSignedWithToken, AgentCertificateType.SignedByRootCertificate },
            server.AgentCertificates.Select(c => c.CertificateType));
        Assert.Equal(signed.Thumbprint, server.AgentCertificates.Single(c => c.AgentInstanceId == signedInstance).Thumbprint);
    }

    /// <summary>
    /// The storage folder points at the test's temporary folder on both platforms.
    /// </summary>
    private IServiceCollection Services() => new ServiceCollection()
        .AddSingleton<ILoggerFactory>(NullLoggerFactory.Instance)
        .AddSingleton(typeof(ILogger<>), typeof(Logger<>))
        .AddSingleton<IStorageFoldersProvider>(new Folders(new CrossPlatformPath(_folder, _folder)));

    private sealed record Folders(CrossPlatformPath? StorageFolder) : IStorageFoldersProvider;

    /// <summary>
    /// Holds a single descriptor, which is null until the first save.
    /// </summary>
    private sealed class MemoryKeyStore : IEncryptionKeyStore
    {
        public EncryptionKeyDescriptor Key { get; private set; }
        public EncryptionKeyDescriptor GetEncryptionKey() => Key;
        public void SaveEncryptionKey(EncryptionKeyDescriptor key) => Key = key;
        public void RemoveEncryptionKey() => Key = null;
    }

    /// <summary>Server role: root certificate made and installed, agent certificate records in memory.</summary>
    private sealed class Server : List<AgentCertificateInfo>, IOneAgentHostServerConfigProvider, IAgentCertificatesRepository, IAgentHostInfoProvider
    {
        /// <summary>
        /// UpdateCertificateThumbprint fills in the certificate thumbprint here when the root
        /// certificate is installed.
        /// </summary>
        public OneAgentHostServerConfig Config { get; } = new();
        public IServiceProvider Provider { get; private set; }
        public IServerCertificateManager Manager => Provider.GetRequiredService<IServerCertificateManager>();
        public List<AgentCertificateInfo> AgentCertificates => this;

        public static async Task<Server> StartAsync(IServiceCollection services)
        {
            var server = new Server();
            // The server object itself serves as the config provider and the certificate
            // repository, so the security services read and write its state.
            server.Provider = AgentSecurityIoc.RegisterSecurityServicesForServer(services
                .AddSingleton<IOneAgentHostServerConfigProvider>(server)
                .AddSingleton<IAgentCertificatesRepository>(server)).BuildServiceProvider();
            // The root certificate must be installed before any token is made, because the token
            // carries the thumbprint stored in Config.
            await server.Manager.InstallCertificateAsync(server.Manager.CreateCertificate(null), CancellationToken.None);
            return server;
        }

        public Task<HandshakeToken> CreateTokenAsync() => new HandshakeTokenFactory(new HandshakeTokenSettings(), this, Manager,
            NullLoggerFactory.Instance).CreateAsync(CancellationToken.None);

        public OneAgentHostServerConfig GetConfig() => Config;
        public void UpdateCertificateThumbprint(string certificateThumbprint) => Config.CertificateThumbprint = certificateThumbprint;
        /// <summary>
        /// A fixed host name and port, which the token test expects to find in the decoded
        /// settings.
        /// </summary>
        public Task<AgentHostInfo> GetAgentHostInfoAsync(CancellationToken cancellation) => Task.FromResult(new AgentHostInfo("server.local", 2805));

        public Task AddAsync(AgentCertificateInfo agentCertificate, CancellationToken cancellationToken)
        {
            Add(agentCertificate);
            return Task.CompletedTask;
        }

        public Task<AgentCertificateInfo> FindAsync(AgentInstanceId agentInstanceId, string thumbprint, CancellationToken cancellationToken) =>
            Task.FromResult(this.FirstOrDefault(c => c.AgentInstanceId == agentInstanceId && c.Thumbprint == thumbprint));

        public Task<AgentCertificateInfo[]> FindAsync(AgentInstanceId agentInstanceId, CancellationToken cancellationToken) =>
            Task.FromResult(this.Where(c => c.AgentInstanceId == agentInstanceId).ToArray());

        public Task Remove(string thumbprint, CancellationToken cancellationToken) => Remove(new[] { thumbprint }, cancellationToken);

        /// <summary>
        /// Thumbprints that match no record are ignored.
        /// </summary>
        public Task Remove(string[] thumbprints, CancellationToken cancellationToken)
        {
            RemoveAll(c => thumbprints.Contains(c.Thumbprint));
            return Task.CompletedTask;
        }
    }
}

public class SecretEntity
{
    public int Id { get; set; }

    [EncryptedProperty]
    public byte[] Secret { get; set; }
}

/// <summary>An owning database of the kind the agent services declare: encrypted columns and the key store's table.</summary>
public class SecretDb(SqliteConnection connection, IEncryptionKeyProvider keyProvider) : DbContext, IEncryptionKeyDbContext<SecretDb>
{
    public DbSet<EncryptionKeyEntity> EncryptionKeys => Set<EncryptionKeyEntity>();
    public DbSet<SecretEntity> Secrets => Set<SecretEntity>();
    public SecretDb Context => this;

    /// <summary>
    /// The context uses the shared open connection. EF Core does not dispose a connection that was
    /// passed in to it.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) => optionsBuilder.UseSqlite(connection);

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<EncryptionKeyEntity>();
        modelBuilder.Entity<SecretEntity>().ToTable("Secrets");
        // The key provider comes from the container, so the columns are ciphered with the key that
        // the key store holds.
        modelBuilder.WithEncryption(keyProvider);
    }
}

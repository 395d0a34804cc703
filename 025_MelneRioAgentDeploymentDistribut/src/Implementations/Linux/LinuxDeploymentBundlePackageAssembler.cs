/*
 * Builds the Linux agent bundle from an agent bundle spec for the configured package directory, a
 * freshly created handshake token and a generated agent_setup.json that holds the token.
 * CylenoUpdaterBundleWriter zips all of these into the output file. A new token is created on each
 * call from the server certificate thumbprint, host, port and lifetime, so every assembled bundle
 * carries its own token. BundleFilesProviderFactory gives the writer providers that read paths
 * straight from the file system.
 */
using System.Text.Json;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Deployment.Distribution.Interfaces;
using MelneRio.Agent.Deployment.Distribution.Models;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Models;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Deployment.Distribution.Implementations.Linux;

public class LinuxDeploymentBundlePackageAssembler : DeploymentPackageAssembler
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly string _agentPackageDirectory;

    public LinuxDeploymentBundlePackageAssembler(
        string agentPackageDirectory,
        ILoggerFactory loggerFactory)  
    {
        _loggerFactory = loggerFactory;
        _agentPackageDirectory = agentPackageDirectory;
    }

    protected override async Task AssembleDeploymentPackageAsync(int tokenLifetimeHours, string hostName, int port,
        string serverCertThumbprint, string outputFile, CancellationToken cancellationToken)
    {
        var bundleSpec = CylenoUpdaterBundleSpec.CreateAgentBundle(_agentPackageDirectory, false);
        var handshakeToken = await GenerateHandshakeToken(serverCertThumbprint, hostName, port, tokenLifetimeHours, cancellationToken);
        var agentConfigJson = GenerateAgentSetupConfig(handshakeToken);

        // This is the only generated entry, and the writer adds it after the spec's manifests and
        // package files.
        var extraFiles = new DynamicBundleTextFile[] { new("agent_setup.json", agentConfigJson) };

        var writer = new CylenoUpdaterBundleWriter(
            new BundleFilesProviderFactory(),
            _loggerFactory.CreateLogger<CylenoUpdaterBundleWriter>());

        // File.Create truncates an existing file, so no bytes from an earlier file remain past
        // the new zip.
        await using var output = File.Create(outputFile);
        await writer.Write(bundleSpec, output, extraFiles, cancellationToken);
    }

    /// <summary>
    /// The token bytes go into the JSON as Base64 text; for example, the bytes 0x01 0x02 0x03
    /// become "AQID".
    /// </summary>
    private string GenerateAgentSetupConfig(byte[] handshakeToken)
    {
        return JsonSerializer.Serialize(new AgentSetupConfig
        {
            HandshakeTokenString = Convert.ToBase64String(handshakeToken),
            AgentType = 0
        });
    }
    
    private async Task<byte[]> GenerateHandshakeToken(string serverCertificateThumbprint, string host, int port, int tokenLifetimeHours, CancellationToken cancellationToken)
    {
        var handshakeTokenFactory = HandshakeTokenFactoryCreator.CreateHandshakeTokenFactory(serverCertificateThumbprint, host, port, tokenLifetimeHours, _loggerFactory);

        var handshakeToken = await handshakeTokenFactory.CreateAsync(cancellationToken);

        return handshakeToken.GetTokenBytes();
    }
}

/// <summary>
/// Both methods return a provider that opens each path with File.OpenRead, so a relative path
/// resolves against the process's current directory.
/// </summary>
class BundleFilesProviderFactory : IBundleFilesProviderFactory
{
    public IBundleFilesProvider GetManifestFilesProvider() => new BundleFilesProvider();
    public IBundleFilesProvider GetBundleFilesProvider(CylenoSentryManifest[] manifests) => new BundleFilesProvider();
}

class BundleFilesProvider : IBundleFilesProvider
{
    public async Task<Stream> GetFile(string path) => File.OpenRead(path);
}

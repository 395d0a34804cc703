/*
 * Produces a Windows installer for one agent. It creates a handshake token for the given server,
 * injects the token's bytes into the configured MSI through HandshakeTokenInjector, and copies the
 * injected stream to the output file. The source MSI is opened for reading only, so the same
 * template serves every call.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Handshake.Injection;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Deployment.Distribution.Implementations.Windows;

public class MsiPackageAssembler : DeploymentPackageAssembler
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly string _pathToMsi;

    public MsiPackageAssembler(string pathToMsi, ILoggerFactory loggerFactory)
    {
        // The path checks run in the constructor, so a missing MSI fails when the assembler is
        // created rather than on each assembly.
        if (string.IsNullOrEmpty(pathToMsi))
            throw new ArgumentNullException(nameof(pathToMsi));

        if (!File.Exists(pathToMsi))
            throw new FileNotFoundException(pathToMsi);

        _loggerFactory = loggerFactory;
        _pathToMsi = pathToMsi;
    }

    protected override async Task AssembleDeploymentPackageAsync(int tokenLifetimeHours, string hostName, int port,
        string serverCertThumbprint, string outputFile, CancellationToken cancellationToken)
    {
        var handshakeToken = await HandshakeTokenFactoryCreator
            .CreateHandshakeTokenFactory(
                serverCertThumbprint,
                hostName,
                port,
                tokenLifetimeHours,
                _loggerFactory)
            .CreateAsync(cancellationToken);

        var injector = new HandshakeTokenInjector(handshakeToken.GetTokenBytes(), _loggerFactory);

        await using var inputStream = new FileStream(_pathToMsi, FileMode.Open, FileAccess.Read);

        await using var injectedStream = await injector.InjectAsync(inputStream, CancellationToken.None);

        await using var outputStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write);

        // Copies in 1 MiB (1,048,576-byte) chunks.
        await injectedStream.CopyToAsync(outputStream, 1024 * 1024, cancellationToken);
    }
}

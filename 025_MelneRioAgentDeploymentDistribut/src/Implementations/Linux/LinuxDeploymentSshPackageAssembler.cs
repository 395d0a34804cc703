/*
 * Builds a self-extracting Linux installer file, which is a bash script followed directly by a tar
 * archive holding the templates package and an auth_config.json handshake token. The token file is
 * written beside the output file and packed into the tar. Once written, it is deleted in a finally
 * block whether or not packaging succeeds. The script must be completely written before the tar
 * starts, because at run time the script treats the bytes after its marker line as the archive.
 */
using System.Text;
using ICSharpCode.SharpZipLib.Tar;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Deployment.Distribution.Implementations.Linux;

public class LinuxDeploymentSshPackageAssembler : DeploymentPackageAssembler
{
    private readonly ILoggerFactory _loggerFactory;
    private readonly string _templatesPackage;

    public LinuxDeploymentSshPackageAssembler(
        string templatesPackage,
        ILoggerFactory loggerFactory)  
    {
        _loggerFactory = loggerFactory;
        _templatesPackage = templatesPackage;
    }

    protected override async Task AssembleDeploymentPackageAsync(int tokenLifetimeHours, string hostName, int port,
        string serverCertThumbprint, string outputFile, CancellationToken cancellationToken)
    {
        var directory = Path.GetDirectoryName(outputFile)!;
        var handshakeTokenFile = Path.Combine(directory, "auth_config.json");

        await PrepareHandshakeTokenFileAsync(handshakeTokenFile, serverCertThumbprint, hostName, port, tokenLifetimeHours, cancellationToken);

        try
        {
            using var outputStream = new FileStream(outputFile, FileMode.Create, FileAccess.Write);

            await AddScript(outputStream, Path.GetFileName(_templatesPackage));

            AddTarArchive(outputStream, [_templatesPackage, handshakeTokenFile]);
        }
        finally
        {
            File.Delete(handshakeTokenFile);
        }
    }

    private async Task PrepareHandshakeTokenFileAsync(
        string outputFile,
        string rootCertThumbprint,
        string host,
        int port,
        int tokenLifetimeHours,
        CancellationToken cancellationToken)
    {
        var handshakeTokenFactory = HandshakeTokenFactoryCreator
            .CreateHandshakeTokenFactory(rootCertThumbprint, host, port, tokenLifetimeHours, _loggerFactory);

        var handshakeToken = await handshakeTokenFactory.CreateAsync(cancellationToken);

        if (File.Exists(outputFile))
            File.Delete(outputFile);

        await File.WriteAllTextAsync(outputFile, handshakeToken.ToEncodedString(), cancellationToken);
    }

    private async Task AddScript(Stream outputStream, string templatesPackage)
    {
        // leaveOpen keeps the file stream usable for the tar, and disposing the writer at the end
        // of the method flushes the script before AddTarArchive appends its bytes. A null encoding
        // gives UTF-8 without a byte order mark, so #! stays the first bytes of the file.
        using var textWriter = new StreamWriter(outputStream, null, -1, true);
        var script = LinuxDeploymentScript.GetDeploymentScript(templatesPackage).Replace(Environment.NewLine, "\n");
        await textWriter.WriteAsync(script);
    }

    private void AddTarArchive(Stream outStream, string[] filesToArchive)
    {
        using var tarArchive = TarArchive.CreateOutputTarArchive(outStream, Encoding.ASCII);

        foreach (var packageName in filesToArchive)
        {
            var entry = TarEntry.CreateEntryFromFile(packageName);
            // Each entry carries only its bare file name, so extraction places both files flat in
            // the script's temp directory. Owner names are blanked, and the mode is octal 664,
            // which is decimal 436 (rw-rw-r--).
            entry.Name = Path.GetFileName(packageName);
            entry.TarHeader.UserName = "";
            entry.TarHeader.GroupName = "";
            entry.TarHeader.Mode = Convert.ToInt32("664", 8);

            tarArchive.WriteEntry(entry, true);
        }
    }
}

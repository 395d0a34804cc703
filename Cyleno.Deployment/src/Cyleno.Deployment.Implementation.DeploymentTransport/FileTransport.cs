using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract.Logger;

namespace Cyleno.Deployment.Implementation.DeploymentTransport;

/// <summary>
/// File work on a transport's target.
/// </summary>
public interface IFileTransport : ITransport
{
    Task<string> GetFileVersion(string filePath);

    Task<bool> CheckFileExists(string filePath);

    /// <summary>
    /// Whether the file carries a valid signature by one of the certificates (subject names or thumbprints).
    /// </summary>
    Task<bool> CheckFileSignature(string[] thumbprints, string filePath, int revocationOffline);

    Task DeleteFile(string filePath);

    Task DeleteDirectory(string directoryPath, bool recursive);

    Task CreateDirectory(string directoryPath);

    Task<bool> CheckDirectoryExists(string directoryPath);

    Task MoveFile(string srcFilePath, string dstFilePath);

    Task<string> GetMsiVersion(string filePath);

    Task<bool> CheckFileHashSha256(string filePath, string hash);

    Task<string> CreateTemporaryFile();

    Task WriteTextToFile(string filePath, string text);

    Task CopyFile(string sourceFileName, string destFileName);

    /// <summary>
    /// Copies the file into the target folder and returns where it went.
    /// </summary>
    Task<string> UploadFile(string filePath, string targetShareSubfolder, CancellationToken cancellationToken = default);

    Task RefreshEnvironmentVariable(string name);

    Task<long> GetFileSize(string filePath);

    Task<long> GetAvailableFreeSpace(string path);
}

/// <summary>
/// The file channel of this machine.
/// </summary>
public class LocalFileTransport : IFileTransport
{
    private readonly ILogger _logger;

    public LocalFileTransport(ILogger logger)
    {
        _logger = logger;
    }

    public Task Dispose(bool taskCompleted) => Task.CompletedTask;

    public Task<string> GetFileVersion(string filePath)
        => Task.FromResult(FileVersionInfo.GetVersionInfo(filePath).FileVersion);

    public Task<bool> CheckFileExists(string filePath) => Task.FromResult(File.Exists(filePath));

    /// <summary>
    /// Authenticode signatures are read through the platform (Windows); where that cannot be done the file counts
    /// as not validly signed.
    /// </summary>
    public Task<bool> CheckFileSignature(string[] thumbprints, string filePath, int revocationOffline)
    {
        if (!OperatingSystem.IsWindows())
        {
            _logger.WriteLine(3, nameof(LocalFileTransport), $"The signature of {filePath} cannot be verified on this platform.");
            return Task.FromResult(false);
        }

        try
        {
            using var certificate = new X509Certificate2(X509Certificate.CreateFromSignedFile(filePath));
            using var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = revocationOffline != 0 ? X509RevocationMode.Offline : X509RevocationMode.Online;
            var trusted = thumbprints.Any(t => string.Equals(t, certificate.Thumbprint, StringComparison.OrdinalIgnoreCase)
                                               || string.Equals(t, certificate.Subject, StringComparison.OrdinalIgnoreCase));
            return Task.FromResult(trusted && chain.Build(certificate));
        }
        catch (CryptographicException ex)
        {
            _logger.WriteLine(3, nameof(LocalFileTransport), $"{filePath} has no valid signature: {ex.Message}");
            return Task.FromResult(false);
        }
    }

    public Task DeleteFile(string filePath)
    {
        File.Delete(filePath);
        return Task.CompletedTask;
    }

    public Task DeleteDirectory(string directoryPath, bool recursive)
    {
        Directory.Delete(directoryPath, recursive);
        return Task.CompletedTask;
    }

    public Task CreateDirectory(string directoryPath)
    {
        Directory.CreateDirectory(directoryPath);
        return Task.CompletedTask;
    }

    public Task<bool> CheckDirectoryExists(string directoryPath) => Task.FromResult(Directory.Exists(directoryPath));

    public Task MoveFile(string srcFilePath, string dstFilePath)
    {
        File.Move(srcFilePath, dstFilePath, true);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The version of an installer package is kept in its database, which only the Windows Installer reads.
    /// </summary>
    public Task<string> GetMsiVersion(string filePath)
        => throw new PlatformNotSupportedException("Reading an MSI package's version needs the Windows Installer.");

    public async Task<bool> CheckFileHashSha256(string filePath, string hash)
    {
        await using var stream = File.OpenRead(filePath);
        var actual = Convert.ToHexString(await SHA256.HashDataAsync(stream));
        return string.Equals(actual, hash, StringComparison.OrdinalIgnoreCase);
    }

    public Task<string> CreateTemporaryFile() => Task.FromResult(Path.GetTempFileName());

    public Task WriteTextToFile(string filePath, string text) => File.WriteAllTextAsync(filePath, text);

    public Task CopyFile(string sourceFileName, string destFileName)
    {
        File.Copy(sourceFileName, destFileName, true);
        return Task.CompletedTask;
    }

    public Task<string> UploadFile(string filePath, string targetShareSubfolder, CancellationToken cancellationToken = default)
    {
        Directory.CreateDirectory(targetShareSubfolder);
        var target = Path.Combine(targetShareSubfolder, Path.GetFileName(filePath));
        File.Copy(filePath, target, true);
        return Task.FromResult(target);
    }

    public Task RefreshEnvironmentVariable(string name)
    {
        // A process sees the variables it started with; the current value of the machine is that of this process.
        Environment.SetEnvironmentVariable(name, Environment.GetEnvironmentVariable(name));
        return Task.CompletedTask;
    }

    public Task<long> GetFileSize(string filePath) => Task.FromResult(new FileInfo(filePath).Length);

    public Task<long> GetAvailableFreeSpace(string path)
        => Task.FromResult(new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path))!).AvailableFreeSpace);
}

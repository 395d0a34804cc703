using System;
using System.IO;
using System.Runtime.InteropServices;
using ConnectionTester;
using Utilities;
using Xunit;

namespace Retriever.Tests;

/// <summary>
/// 007: the connection tester against the WMI stand-in (repository data/wmi-retriever-repository.json): a reachable
/// Hyper-V host and backup server, and each error it reports, with the cause kept as the inner exception.
/// </summary>
public class ConnectionTesterTests
{
    /// <summary>
    /// Set in the static constructor so the path is in place before any Tester is created.
    /// </summary>
    static ConnectionTesterTests()
        => Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", Path.Combine(AppContext.BaseDirectory, "data", "wmi-retriever-repository.json"));

    /// <summary>
    /// xUnit builds a new class instance per test, so each fact gets its own Tester.
    /// </summary>
    private readonly Tester _Tester = new();

    [Fact]
    public void ReachableHostsPass()
    {
        Assert.True(_Tester.TestHyperVConnection("hv01", 0, @"LAB\reporter", "P@ssw0rd", HyperVRootType.Host));
        Assert.True(_Tester.TestBackupConnection("vbr01", @"LAB\reporter", "P@ssw0rd", BackupRootType.BackupServer));
    }

    [Fact]
    public void HostErrorsCarryTheirCause()
    {
        var wrongPassword = Assert.Throws<ApplicationException>(() => _Tester.TestHyperVConnection("hv01", 0, @"LAB\reporter", "wrong", HyperVRootType.Host));
        Assert.Equal("Failed to connect to the Hyper-V host.", wrongPassword.Message);
        // The cause sits two levels down: the outer exception wraps one that wraps the access
        // error.
        Assert.IsType<UnauthorizedAccessException>(wrongPassword.InnerException.InnerException);

        var unknownHost = Assert.Throws<ApplicationException>(() => _Tester.TestHyperVConnection("nohost01", 0, @"LAB\reporter", "P@ssw0rd", HyperVRootType.Host));
        Assert.Equal("Failed to connect to the Hyper-V host.", unknownHost.Message);
        Assert.IsType<COMException>(unknownHost.InnerException.InnerException);

        var noRole = Assert.Throws<ApplicationException>(() => _Tester.TestHyperVConnection("files01", 0, null, null, HyperVRootType.Host));
        // With null credentials the reason is on the inner exception, not the outer message.
        Assert.Equal("Hyper-V role is not enabled on the server specified.", noRole.InnerException.Message);

        // hv01 answers as a plain host, so asking for it as a failover cluster fails.
        var noCluster = Assert.Throws<ApplicationException>(() => _Tester.TestHyperVConnection("hv01", 0, @"LAB\reporter", "P@ssw0rd", HyperVRootType.FailOverCluster));
        Assert.Equal("Failed to connect to the Hyper-V failover cluster.", noCluster.Message);

        // No SCVMM console on this machine: the SCVMM root fails with its own text.
        var noConsole = Assert.Throws<ApplicationException>(() => _Tester.TestHyperVConnection("vmm01", 8100, null, null, HyperVRootType.SCVMMServer));
        Assert.Equal("Failed to connect to the SCVMM server.", noConsole.Message);
    }

    [Fact]
    public void BackupErrorsNameTheirCause()
    {
        var unknownHost = Assert.Throws<ApplicationException>(() => _Tester.TestBackupConnection("nohost01", null, null, BackupRootType.BackupServer));
        Assert.Equal("Failed to connect to the backup server.", unknownHost.Message);

        var restricted = Assert.Throws<ApplicationException>(() => _Tester.TestBackupConnection("vbr95", null, null, BackupRootType.BackupServer));
        Assert.Equal("Specified server is not a supported backup server.", restricted.Message);
        // Compared by type name, as the exception type is not referenced from this project.
        Assert.Equal("BackupInvalidVersionException", restricted.InnerException.GetType().Name);

        var notBackup = Assert.Throws<ApplicationException>(() => _Tester.TestBackupConnection("hv01", @"LAB\reporter", "P@ssw0rd", BackupRootType.BackupServer));
        Assert.Equal("InvalidBackupServerException", notBackup.InnerException.GetType().Name);

        // vbr01 is a backup server, not an enterprise manager.
        var notEm = Assert.Throws<ApplicationException>(() => _Tester.TestBackupConnection("vbr01", @"LAB\reporter", "P@ssw0rd", BackupRootType.EnterpriseManager));
        Assert.Equal("Specified server is not a supported backup enterprise manager.", notEm.Message);
        Assert.Equal("InvalidEnterpriseMangerException", notEm.InnerException.GetType().Name);
    }
}

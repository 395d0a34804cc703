/*
 * COM-visible builder of agent deployment packages that writes each result to outputFile.
 */
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Shell;

[ComVisible(true)]
[Guid("AE8B3737-6A5B-46BE-921D-2BFC9AFCDB9F")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDeploymentPackageAssistant
{
    /// <summary>
    /// Reads an existing package file and writes a copy carrying a token valid for
    /// tokenLifetimeHours, built from the given host, port and server certificate thumbprint.
    /// </summary>
    void InjectToken(
        string inputFile,
        int tokenLifetimeHours,
        string hostName,
        int port,
        string serverCertThumbprint,
        string outputFile);

    void AssembleDeploymentPackageForLinux(
        string agentPackageDirectory,
        int tokenLifetimeHours,
        string hostName,
        int port,
        string serverCertThumbprint,
        string outputFile);

    /// <summary>
    /// Takes only a package directory; unlike the other two methods, it uses no token, host or
    /// certificate.
    /// </summary>
    void AssembleSentryBundle(
        string agentPackageDirectory, 
        string outputFile);
}

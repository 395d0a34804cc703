/*
 * Shared file names, directory names and display names for agent distribution packages: MSI, MSP
 * and RPM version descriptors, package files and package descriptions. Internal members are
 * visible only within this assembly, while the public ones can also be used by callers outside it.
 */
namespace MelneRio.Agent.Deployment.Distribution;

public static class Constants
{
    internal const string MsiPackageVersionDescriptorFileName = "msi.version.json";
    internal const string MspPackageVersionDescriptorFileName = "msp.version.json";
    internal const string RpmPackageVersionDescriptorFileName = "rpm.version.json";

    internal const string RpmPackagesDirectory = "";
    internal const string MsiPackagesDirectory = "";

    internal const string MsiAgentPackageFileName = "MelneRio.Agent.x64.msi";
    internal const string MspAgentPackageFileName = "MelneRio.Agent.x64.msp";
    public const string RpmAgentPackageFileName = "cyleno-analytics.el9.x86_64.rpm";
    /// <summary>
    /// The trailing asterisk matches any name that begins with the Linux package name.
    /// </summary>
    public const string RpmAgentPackageNameWildcard = "cyleno-analytics*";
    public const string LinuxAgentPackageName = "cyleno-analytics";
    public const string CylenoSentryPackageFileName = "cyleno-sentry.el9.x86_64.rpm";
    internal const string MsiAgentPackageName = "Cyleno Analytics Service Windows Installer Package";
    internal const string MspAgentPackageName = "Cyleno Analytics Service Windows Patch";
    internal const string RpmAgentPackageName = "Cyleno Analytics Service Linux Package";
}

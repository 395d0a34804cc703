/*
 * Exposes a fixed version 13 and the running product version, which is computed once when the type
 * is first used.
 */
using System.Diagnostics;
using System.Reflection;

namespace MelneRio.Agent.Interface.Utils;

public static class ProductVersions
{
    public static Version V13 { get; } = new Version(13, 0, 0, 0);

    public static Version Current { get; } = GetCurrentVersion();

    private static Version GetCurrentVersion()
    {
        // The assembly version is tried first and the file's ProductVersion second; if both are
        // null the static initializer throws, so reading Current fails.
        return GetFromAssembly() ?? GetFromAssemblyFile()
            ?? throw new Exception("Failed to perform the operation. Unknown product version.");
    }

    static Version? GetFromAssembly()
    {
        return typeof(ProductVersions).Assembly.GetName().Version;
    }

    static Version? GetFromAssemblyFile()
    {
        return Version.TryParse(FileVersionInfo.GetVersionInfo(typeof(ProductVersions).Assembly.Location).ProductVersion,
            out var result) ? result : null;
    }
}

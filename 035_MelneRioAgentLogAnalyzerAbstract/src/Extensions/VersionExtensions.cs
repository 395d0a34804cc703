/*
 * Compares versions field by field, and parses strings to Version, returning null instead of
 * throwing on null or malformed input.
 */
using System;
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Extensions;

public static class VersionExtensions
{
    public static int Compare(this Version ver1, Version ver2)
    {
        ArgumentNullException.ThrowIfNull(ver1);
        ArgumentNullException.ThrowIfNull(ver2);

        if (ver1.Major != ver2.Major)
            return ver1.Major > ver2.Major ? 1 : -1;

        if (ver1.Minor != ver2.Minor)
            return ver1.Minor > ver2.Minor ? 1 : -1;

        // An undefined Build (-1) on either side counts as equal once Major and Minor agree. For
        // example, 1.2 vs 1.2.5 gives 0, while 1.2.3 vs 1.2.5 gives -1; Revision is handled the
        // same way.
        if (ver1.Build is -1 || ver2.Build is -1)
            return 0;

        if (ver1.Build != ver2.Build)
            return ver1.Build > ver2.Build ? 1 : -1;

        if (ver1.Revision is -1 || ver2.Revision is -1)
            return 0;

        if (ver1.Revision != ver2.Revision)
            return ver1.Revision > ver2.Revision ? 1 : -1;

        return 0;
    }

    public static Version ParseOrDefault(string version)
    {
        if (version is null)
            return null;

        if (!Version.TryParse(version, out var v))
            return null;

        return v;
    }
}

/*
 * Expands %NAME% environment variable references in a path; unknown names stay unchanged.
 */
#nullable enable

namespace MelneRio.Agent.Core;

public static class StringExtensions
{
    public static string ReplacePathVariables(this string path)
    {
        return Environment.ExpandEnvironmentVariables(path);
    }
}

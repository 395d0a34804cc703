/*
 * Converts between paths under a fixed base directory and paths relative to it.
 */
namespace MelneRio.Agent.Interface;

public class PathResolver : IPathResolver
{
    readonly string _base;

    public PathResolver(string basePath)
    {
        _base = basePath;
    }

    public string GetAbsolute(params string[] pathParts)
    {
        var paths = new List<string> { _base };
        // Leading backslashes are trimmed because Path.Combine would drop the base when a later
        // part is rooted, so "\b\" joins as "b".
        paths.AddRange(pathParts.Select(p => p.Trim('\\')));
        return Path.Combine(paths.ToArray());
    }

    public string GetRelative(params string[] pathParts)
    {
        var path = Path.Combine(pathParts.Select(p => p.Trim('\\')).ToArray());
        if (!path.StartsWith(_base))
            return path;
        // The base prefix is cut off but the separator after it stays: base "C:\a" and path
        // "C:\a\b" give "\b".
        return path[_base.Length..];
    }
}

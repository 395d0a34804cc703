/*
 * Combines path parts into either an absolute or a relative path.
 */
namespace MelneRio.Agent.Interface;

public interface IPathResolver
{
    string GetAbsolute(params string[] pathParts);
    string GetRelative(params string[] pathParts);
}

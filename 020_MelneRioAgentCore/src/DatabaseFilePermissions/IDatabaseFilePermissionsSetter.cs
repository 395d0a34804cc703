/*
 * Declares one operation that applies permissions to a file path.
 */
namespace MelneRio.Agent.Core.DatabaseFilePermissions;

public interface IDatabaseFilePermissionsSetter
{
    void SetPermissions(string filePath);
}

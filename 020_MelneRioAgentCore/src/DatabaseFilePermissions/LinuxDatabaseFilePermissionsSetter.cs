using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Core.DatabaseFilePermissions;

/// <summary>
/// Unix-based systems implementation for database file permission setup
/// </summary>
public class LinuxDatabaseFilePermissionsSetter : IDatabaseFilePermissionsSetter
{
    public LinuxDatabaseFilePermissionsSetter()
    {
    }

    /// <summary>
    /// Does nothing, so on Unix the file keeps the permissions it was created with.
    /// </summary>
    public void SetPermissions(string filePath)
    {
    }
}

namespace Cyleno.Setup.Extensions.Types;

/// <summary>
/// A plug-in that takes part in an install or a removal: the installer calls Collect first, then the
/// Execute step of its operation, and at the end Commit or the matching rollback. The uint results are
/// Windows error codes (0 is success).
/// </summary>
public interface ISetupInstallExtension
{
    uint Collect();

    uint ExecuteInstall();

    uint ExecuteRemove();

    void Commit();

    void RollbackInstall();

    void RollbackRemove();
}

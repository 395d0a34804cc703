namespace Cyleno.Setup.Extensions.Types;

/// <summary>
/// Windows error codes that the host reports to the installer.
/// </summary>
public enum WellknownErrors : uint
{
    /// <summary>Fatal error during installation (Windows ERROR_INSTALL_FAILURE).</summary>
    ERROR_INSTALL_FAILURE = 1603,
}

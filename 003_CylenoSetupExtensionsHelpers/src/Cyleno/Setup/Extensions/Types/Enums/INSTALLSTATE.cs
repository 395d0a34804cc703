namespace Cyleno.Setup.Extensions.Types.Enums;

/// <summary>
/// A Windows Installer component state (the MSI INSTALLSTATE number), passed through from the installer
/// as it is; no caller names a member.
/// </summary>
public enum INSTALLSTATE
{
}

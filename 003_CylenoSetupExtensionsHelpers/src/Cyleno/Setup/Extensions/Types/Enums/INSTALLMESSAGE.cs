namespace Cyleno.Setup.Extensions.Types.Enums;

/// <summary>
/// A Windows Installer message type (the MSI INSTALLMESSAGE number combined with message box button
/// flags), passed through to the installer as it is; no caller names a member.
/// </summary>
public enum INSTALLMESSAGE : uint
{
}

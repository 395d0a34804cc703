using Cyleno.Setup.Extensions.Types.Enums;

namespace Cyleno.Setup.Extensions.Types;

/// <summary>
/// The installer's side, as a plug-in sees it: messages to the user, the setup log, component states and
/// installer properties. The nested enums carry the Windows message box numbers: the low four bits of a
/// message type are the button set, bits 0xF00 the default button.
/// </summary>
public interface ISetupCallback
{
    uint ShowMessage(INSTALLMESSAGE msgtype, string message, string? caption = null);

    void WriteLog(string text);

    string GetComponentPath(string productCode, string componentId, out INSTALLSTATE iState);

    uint GetComponentState(string componentName, out INSTALLSTATE iState, out INSTALLSTATE iAction);

    string GetProperty(string name);

    void SetProperty(string name, string value);

    void SetSecureProperty(string name, string value);

    public enum VmMessageBoxButton : uint
    {
        VmOk = 0,
        VmOkCancel = 1,
        VmAbortRetryIgnore = 2,
        VmYesNoCancel = 3,
        VmYesNo = 4,
        VmRetryCancel = 5,
    }

    public enum VmMessageBoxDefaultButton : uint
    {
        VmDefaultFirstButton = 0x000,
        VmDefaultSecondButton = 0x100,
    }

    public enum VmMessageBoxResult : uint
    {
        VmIdnone = 0,
        VmIdok = 1,
        VmIdcancel = 2,
        VmIdabort = 3,
        VmIdretry = 4,
        VmIdignore = 5,
        VmIdyes = 6,
        VmIdno = 7,
    }
}

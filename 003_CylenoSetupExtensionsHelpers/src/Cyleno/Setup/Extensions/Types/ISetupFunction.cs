namespace Cyleno.Setup.Extensions.Types;

/// <summary>
/// A plug-in that the installer runs as one function: the result is a Windows error code (0 is success)
/// and data is the text the function hands back to the installer.
/// </summary>
public interface ISetupFunction
{
    uint Execute(out string data);
}

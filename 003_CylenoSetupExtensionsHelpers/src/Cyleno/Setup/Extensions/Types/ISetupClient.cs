namespace Cyleno.Setup.Extensions.Types;

/// <summary>
/// Every plug-in class that the host loads implements this: the host hands it the installer's callback
/// right after creating it, and asks it to clean up when the installer is done with it.
/// </summary>
public interface ISetupClient
{
    void SetCallback(ref ISetupCallback callback);

    void CleanUp();
}

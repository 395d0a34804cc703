/*
 * Returns a synchronize outcome to COM callers as a state, an error message, and arrays of
 * resolved and created incidents.
 */
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client.ClientResponses;

[Guid("BFCA8F6D-F1CA-46F1-A856-882B74B9CE08")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComVisible(true)]
public interface ISynchronizeResponse
{
    ResponseState State { get; [ComVisible(false)] set; }
    string ErrorMessage { get; [ComVisible(false)] set; }

    /// <summary>
    /// Resolved and created incidents are kept in separate arrays.
    /// </summary>
    IResolvedIncident[] ResolvedIncidents { get; [ComVisible(false)] set; }
    ICreatedIncident[] CreatedIncidents { get; [ComVisible(false)] set; }
}

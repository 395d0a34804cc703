/*
 * COM-visible response that holds only a state and an error message, with no other data.
 */
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client.ClientResponses;

[Guid("4F87AE50-3AA6-4CC0-8B8A-1EAD67A1CD06")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComVisible(true)]
public interface IVoidResponse
{
    ResponseState State { get; [ComVisible(false)] set; }
    string ErrorMessage { get; [ComVisible(false)] set; }
}

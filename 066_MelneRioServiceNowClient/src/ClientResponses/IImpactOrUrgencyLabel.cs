/*
 * Describes a key and name pair as an IUnknown-based COM interface with a fixed GUID.
 */
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client.ClientResponses;

[Guid("4C3095B6-342A-4C10-B1BF-AC387DD4FC98")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComVisible(true)]
public interface IImpactOrUrgencyLabel
{
    /// <summary>
    /// The setter is hidden from COM, so COM clients can only read it.
    /// </summary>
    int Key { get; [ComVisible(false)] set; }
    string Name { get; [ComVisible(false)] set; }
}

/*
 * Carries a response state, an error message and separate impact and urgency label arrays to COM
 * callers.
 */
using System.Runtime.InteropServices;

namespace MelneRio.ServiceNow.Client.ClientResponses;

[Guid("5B48F518-1898-49F0-BA98-D6E2347A8696")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComVisible(true)]
public interface ILoadImpactAndUrgencyLabelsResponse
{
    ResponseState State { get; [ComVisible(false)] set; }
    string ErrorMessage { get; [ComVisible(false)] set; }

    /// <summary>
    /// Each label pairs an integer key with a display name.
    /// </summary>
    IImpactOrUrgencyLabel[] ImpactLabels { get; [ComVisible(false)] set; }
    IImpactOrUrgencyLabel[] UrgencyLabels { get; [ComVisible(false)] set; }
}

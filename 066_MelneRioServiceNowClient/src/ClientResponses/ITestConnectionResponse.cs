/*
 * Reports a connection test result to COM callers as a state, an error message and an ISslCert
 * value named UntrustedCertificate.
 */
using System.Runtime.InteropServices;
using MelneRio.NetSec;

namespace MelneRio.ServiceNow.Client.ClientResponses;

[Guid("B0C08C4C-941E-4F83-8FCF-093EDAC40AF7")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComVisible(true)]
public interface ITestConnectionResponse
{
    ResponseState State { get; [ComVisible(false)] set; }
    string ErrorMessage { get; [ComVisible(false)] set; }
    ISslCert UntrustedCertificate { get; [ComVisible(false)] set; }
}

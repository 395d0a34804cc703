/*
 * Reports an integration test result to COM callers as a state, the created incident URL, an error
 * message and an ISslCert value.
 */
using System.Runtime.InteropServices;
using MelneRio.NetSec;

namespace MelneRio.ServiceNow.Client.ClientResponses;

[Guid("9674BA35-25A7-4210-A102-7E8805A40783")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[ComVisible(true)]
public interface ITestIntegrationResponse
{
    ResponseState State { get; [ComVisible(false)] set; }
    string CreatedIncidentUrl { get; [ComVisible(false)] set; }
    string ErrorMessage { get; [ComVisible(false)] set; }
    ISslCert UntrustedCertificate { get; [ComVisible(false)] set; }
}

/*
 * Outcome of a connection test: State, ErrorMessage, and any certificate reported as untrusted.
 */
using MelneRio.NetSec;

namespace MelneRio.ServiceNow.Client.ClientResponses
{
    public class TestConnectionResponse: ITestConnectionResponse
    {
        public ResponseState State { get; set; }

        public string ErrorMessage { get; set; }

        public ISslCert UntrustedCertificate { get; set; }
    }
}

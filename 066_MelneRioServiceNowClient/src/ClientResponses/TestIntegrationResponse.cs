/*
 * Outcome of an integration test: like TestConnectionResponse, plus the URL of the incident the
 * test created.
 */
using MelneRio.NetSec;

namespace MelneRio.ServiceNow.Client.ClientResponses
{
    public class TestIntegrationResponse: ITestIntegrationResponse
    {
        public ResponseState State { get; set; }

        public string CreatedIncidentUrl { get; set; }

        public string ErrorMessage { get; set; }

        public ISslCert UntrustedCertificate { get; set; }
    }
}

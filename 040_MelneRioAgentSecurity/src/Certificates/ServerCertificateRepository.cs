/*
 * Keeps the server certificate thumbprint in the host server configuration and goes to the config
 * provider on every read and write, holding no copy of the value in this class.
 */
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.Certificates
{
    internal class ServerCertificateRepository : ICertificatesRepository
    {
        private readonly IOneAgentHostServerConfigProvider _agentHostServerConfigProvider;

        public ServerCertificateRepository(IOneAgentHostServerConfigProvider agentHostServerConfigProvider)
        {
            _agentHostServerConfigProvider = agentHostServerConfigProvider;
        }

        public string GetCertificateThumbprint()
        {
            return _agentHostServerConfigProvider.GetConfig().CertificateThumbprint;
        }

        public void SaveCertificateThumbprint(string thumbprint)
        {
            _agentHostServerConfigProvider.UpdateCertificateThumbprint(thumbprint);
        }
    }
}

/*
 * Pairs an agent instance's id and registration time, both fixed at construction, with a
 * certificate type and thumbprint that stay settable afterwards.
 */
namespace MelneRio.Agent.Interface.Models
{
    public class AgentCertificateInfo(AgentInstanceId agentInstanceId, AgentCertificateType certificateType, DateTime registrationTime, string thumbprint)
    {
        public AgentInstanceId AgentInstanceId { get; } = agentInstanceId;
        public DateTime RegistrationTime { get; } = registrationTime;
        public AgentCertificateType CertificateType { get; set; } = certificateType;
        public string Thumbprint { get; set; } = thumbprint;
    }
}

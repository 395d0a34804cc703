/*
 * Value-equal record holding an agent host's name, port and certificate thumbprint.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

public record class AgentHostSpec(
    string Name,
    int Port,
    string CertificateThumbprint);

/*
 * Positional record bundling a service name, file list, target directory, executable and optional
 * SignatureVerification, which is null when not given.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs
{
    public record DeploymentServiceSpec(
        string ServiceName,
        string[] Files, 
        string TargetDirectory,
        string Executable,
        FileSignatureVerificationSpec? SignatureVerification);
}

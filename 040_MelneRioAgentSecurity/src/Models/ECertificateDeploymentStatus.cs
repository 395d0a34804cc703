/*
 * Stages and outcomes a certificate deployment can report, from start to success.
 */
namespace MelneRio.Agent.Security.Models;

public enum ECertificateDeploymentStatus
{
    Started,
    WaitReconnect,
    Failed,
    Warning,
    Succeeded
}

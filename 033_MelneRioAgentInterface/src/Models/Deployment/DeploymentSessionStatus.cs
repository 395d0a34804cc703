/*
 * Deployment session states; Started is zero and the rest count up by one.
 */
namespace MelneRio.Agent.Interface.Models.Deployment;

public enum DeploymentSessionStatus
{
    Started = 0,
    Running,
    Completed,
    Failed,
    Cancelled,
}

namespace MelneRio.Agent.Interface.Models.Deployment
{
    /// <summary>
    /// Holds only the root folder under which deployment files are placed.
    /// </summary>
    public record DeploymentServerConfig(
        string DeploymentFilesBaseDirectory); //The root folder where the deployment files will placed.
}

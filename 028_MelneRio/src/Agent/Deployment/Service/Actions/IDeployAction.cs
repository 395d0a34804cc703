using System.Collections.Generic;

namespace MelneRio.Agent.Deployment.Service.Actions
{
    /// <summary>
    /// One command of the deployment service: it takes the command's arguments, then runs and returns the result's
    /// values (a failure throws a DeployGException).
    /// </summary>
    internal interface IDeployAction
    {
        void SetArguments(string[] args);

        Dictionary<string, object> ExecuteAction();
    }
}

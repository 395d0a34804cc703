/*
 * Entry point that hands a single DeploymentService instance to the service control manager.
 */
using System.ServiceProcess;

namespace MelneRio.Agent.Deployment.Service
{
    class Program
    {
        static void Main(string[] args)
        {
            ServiceBase.Run(new ServiceBase[]
            {
                new DeploymentService()
            });
        }
    }
}

/*
 * Declares a store where deployment activity parameters are added, read one at a time with
 * GetNext, and removed by activity id.
 */
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.Deployment
{
    public interface IDeploymentActivityParametersStore
    {
        void Add(DeploymentActivityParametersModel item);

        DeploymentActivityParametersModel GetNext();

        void Remove(Guid activityId);
    }
}

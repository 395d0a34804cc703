/*
 * Declares a store of deployment task items that are saved whole and found or removed by activity
 * id.
 */
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.Deployment;

public interface IDeploymentTaskStore
{
    void Save(DeploymentTaskStoreItemModel item);

    DeploymentTaskStoreItemModel Find(Guid activityId);

    void Remove(Guid activityId);
}

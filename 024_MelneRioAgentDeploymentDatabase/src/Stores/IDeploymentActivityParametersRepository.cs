using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Deployment.Database.Stores;

/// <summary>
/// Store for deployment activity parameters stored in database
/// </summary>
public interface IDeploymentActivityParametersRepository
{
    /// <summary>
    /// Adds activity parameters to the store.
    /// </summary>
    public DeploymentActivityParametersModel Add(DeploymentActivityParametersModel item);

    /// <summary>
    /// Removes activity parameters from the store.
    /// </summary>
    public void Remove(Guid activityId);

    
    /// <summary>
    /// Returns all activity parameters in the store.
    /// </summary>
    public IEnumerable<DeploymentActivityParametersModel> GetAll();
}

/*
 * Declares a store of deployment resource handler items, grouped by a type string and addressed by
 * key within a type. It supports listing, lookup, saving and removal.
 */
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.Deployment
{
    public interface IDeploymentResourceHandlersStore
    {
        public IReadOnlyCollection<DeploymentResourceHandlerItemModel> GetItems(string type);

        public DeploymentResourceHandlerItemModel FindItem(string type, string key);

        public void Save(DeploymentResourceHandlerItemModel itemModel);

        public void RemoveItem(string type, string key);
    }
}

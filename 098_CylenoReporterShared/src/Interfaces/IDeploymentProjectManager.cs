/*
 * Covers deployment projects: paged listing, detail reads, create, patch, bulk delete, build and
 * complete, plus thresholds. The bulk actions take an id array and the acting user's id, and
 * create and patch also take a username. The infrastructure, storage, host and VM reads return a
 * tree or pages and can be cancelled.
 */
using Cyleno.Reporter.Shared.Infos.DeploymentProjects;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IDeploymentProjectManager
    {
        Task<IPage<DeploymentProjectInfo, object>> GetDeploymentProjects(SortAndFindQuery query = null);
        Task<DeploymentProjectDetailsInfo> GetDeploymentProject(int id);
        /// <summary>
        /// GetDependentProjects is overloaded. By project id it returns a plain list; by due date
        /// and container id it returns a page driven by a required query.
        /// </summary>
        Task<List<DeploymentProjectInfo>> GetDependentProjects(int id);
        Task<IPage<DeploymentProjectInfo, object>> GetDependentProjects(DateTime dueDate, string containerId, SortAndFindQuery query);
        Task PostDeploymentProjects(DeploymentProjectCreateRequest request, string username, int userId);
        Task PatchDeploymentProjects(int id, DeploymentProjectCreateRequest request, string username, int userId);
        Task DeleteDeploymentProjects(int[] ids, int userId);
        Task BuildsDeploymentProjects(int[] ids, int userId);
        Task CompleteDeploymentProjects(int[] ids, int userId);
        Task<ViTreeItem> GetInfrastructures(SortAndFindQuery query, CancellationToken cancellationToken);
        Task<IPage<StorageInfo, object>> GetAvailableStorages(int id, SortAndFindQuery query, CancellationToken cancellationToken);
        Task<IPage<HostInfo, object>> GetAvailableHosts(int id, SortAndFindQuery query, CancellationToken cancellationToken);
        /// <summary>
        /// allAvailableVms is an extra switch on the VM page that the host and storage reads do not
        /// have.
        /// </summary>
        Task<IPage<VmInfo, object>> GetAvailableVms(int id, bool allAvailableVms, SortAndFindQuery query, CancellationToken cancellationToken);
        Task<ThresholdsInfo> GetThresholds();
        Task PatchThresholds(ThresholdsInfo request);
    }
}

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.DeploymentProjects;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// IDeploymentProjectManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class DeploymentProjectManager : IDeploymentProjectManager
    {
        public Task<IPage<DeploymentProjectInfo, object>> GetDeploymentProjects(SortAndFindQuery query = null) => throw new NotSupportedException("not part of this build");
        public Task<DeploymentProjectDetailsInfo> GetDeploymentProject(int id) => throw new NotSupportedException("not part of this build");
        public Task<List<DeploymentProjectInfo>> GetDependentProjects(int id) => throw new NotSupportedException("not part of this build");
        public Task<IPage<DeploymentProjectInfo, object>> GetDependentProjects(DateTime dueDate, string containerId, SortAndFindQuery query) => throw new NotSupportedException("not part of this build");
        public Task PostDeploymentProjects(DeploymentProjectCreateRequest request, string username, int userId) => throw new NotSupportedException("not part of this build");
        public Task PatchDeploymentProjects(int id, DeploymentProjectCreateRequest request, string username, int userId) => throw new NotSupportedException("not part of this build");
        public Task DeleteDeploymentProjects(int[] ids, int userId) => throw new NotSupportedException("not part of this build");
        public Task BuildsDeploymentProjects(int[] ids, int userId) => throw new NotSupportedException("not part of this build");
        public Task CompleteDeploymentProjects(int[] ids, int userId) => throw new NotSupportedException("not part of this build");
        public Task<ViTreeItem> GetInfrastructures(SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<StorageInfo, object>> GetAvailableStorages(int id, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<HostInfo, object>> GetAvailableHosts(int id, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<IPage<VmInfo, object>> GetAvailableVms(int id, bool allAvailableVms, SortAndFindQuery query, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<ThresholdsInfo> GetThresholds() => throw new NotSupportedException("not part of this build");
        public Task PatchThresholds(ThresholdsInfo request) => throw new NotSupportedException("not part of this build");
    }
}

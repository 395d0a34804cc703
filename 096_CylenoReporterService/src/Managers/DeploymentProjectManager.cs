using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.DeploymentProjects;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.DeploymentProjects;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using DataSets;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// Deployment (capacity planning) projects of reporter.utbl_CP_*: VMs and hosts to be added to or evicted
    /// from an infrastructure container (a cluster or a host, by its object key) by a due date. The calculation
    /// checks the container's capacity (monitor.VwCluster / VwEsx, the project's datastores in VwDatastore)
    /// against the thresholds of utbl_CP_Settings, counting the pending projects on the same container that are
    /// due earlier; its result goes to utbl_CP_ProjectCalculationResult. A project depends on the pending
    /// projects of its container that are due later: changing it makes theirs to be recalculated.
    /// </summary>
    public class DeploymentProjectManager : IDeploymentProjectManager
    {
        /// <summary>
        /// 1024 * 1024 bytes. Memory sizes divided by it give MB, and datastore bytes divided by
        /// 1024 and by it give GB: 2,199,023,255,552 bytes is 2048 GB.
        /// </summary>
        private const long MegaByte = 1024 * 1024;

        public async Task<IPage<DeploymentProjectInfo, object>> GetDeploymentProjects(SortAndFindQuery query = null)
        {
            await using var context = new ReporterDbContext();
            // All projects are loaded and mapped first, and sorting, filtering and paging then run
            // in memory.
            return await (await Projects(context).ToListAsync()).Select(ToInfo).AsQueryable().ToPageWithSelectAsync(query);
        }

        public async Task<DeploymentProjectDetailsInfo> GetDeploymentProject(int id)
        {
            await using var context = new ReporterDbContext();
            var project = await Projects(context).Include(p => p.ProjectItems).SingleOrDefaultAsync(p => p.Id == id)
                          ?? throw new ObjectNotFoundException(typeof(DeploymentProjectInfo), id);
            var info = new DeploymentProjectDetailsInfo
            {
                ProjectItems = project.ProjectItems.OrderBy(i => i.Id).Select(i => new DeploymentProjectItemInfo
                {
                    ProjectItemId = i.Id,
                    ProjectId = i.ProjectId,
                    ActionType = (ItemActionType)i.ProjectItemActionTypeId,
                    Type = (ItemType)i.ProjectItemTypeId,
                    Name = i.Name,
                    Cpu = i.Cpu,
                    Memory = i.Memory,
                    Storage = i.Storage,
                    DiskIo = i.DiskIo,
                    ContainerExternalId = i.ExternalId,
                    Count = i.Count,
                    VirtualCpus = i.VirtualCpus,
                    VirtualDisks = i.VirtualDisks
                }).ToArray()
            };
            Fill(info, project);
            return info;
        }

        public async Task<List<DeploymentProjectInfo>> GetDependentProjects(int id)
        {
            await using var context = new ReporterDbContext();
            var project = await context.DeploymentProjects.AsNoTracking().SingleOrDefaultAsync(p => p.Id == id)
                          ?? throw new ObjectNotFoundException(typeof(DeploymentProjectInfo), id);
            // The project itself is left out. The rest are the pending projects on its container
            // due on or after its due date, including the same day.
            return (await Dependent(context, project.DueDate, project.ContainerExternalId).Where(p => p.Id != id).ToListAsync()).Select(ToInfo).ToList();
        }

        public async Task<IPage<DeploymentProjectInfo, object>> GetDependentProjects(DateTime dueDate, string containerId, SortAndFindQuery query)
        {
            await using var context = new ReporterDbContext();
            return await (await Dependent(context, dueDate, containerId).ToListAsync()).Select(ToInfo).AsQueryable().ToPageWithSelectAsync(query);
        }

        public async Task PostDeploymentProjects(DeploymentProjectCreateRequest request, string username, int userId)
        {
            await using var context = new ReporterDbContext();
            var project = new DeploymentProject
            {
                CreatedBy = username ?? string.Empty,
                CreatedDate = DateTime.UtcNow,
                ProjectStateId = (int)ProjectState.Pending,
                CalculationResult = new DeploymentProjectCalculationResult { CalculationStateId = (int)ProjectCalculationState.NeedsToBeCalculated }
            };
            Apply(project, request);
            context.DeploymentProjects.Add(project);
            // The new project is not saved yet, so only existing pending projects on its
            // container, due on or after its date, are marked.
            await MarkDependentForRecalculation(context, project.DueDate, project.ContainerExternalId);
            await context.SaveChangesAsync();
        }

        public async Task PatchDeploymentProjects(int id, DeploymentProjectCreateRequest request, string username, int userId)
        {
            await using var context = new ReporterDbContext();
            var project = await context.DeploymentProjects.Include(p => p.ProjectItems).Include(p => p.CalculationResult).SingleOrDefaultAsync(p => p.Id == id)
                          ?? throw new ObjectNotFoundException(typeof(DeploymentProjectInfo), id);
            // Completed projects cannot be changed. Pending ones are changed in place.
            if (project.ProjectStateId == (int)ProjectState.Completed)
            {
                throw new BadRequestException($"The deployment project \"{project.Name}\" is completed and cannot be changed.");
            }

            // Dependents are marked twice: here with the old due date and container, before Apply,
            // and again after it with the new ones. Both the projects that followed the old
            // position and those that follow the new one get recalculated.
            await MarkDependentForRecalculation(context, project.DueDate, project.ContainerExternalId);
            // The items are replaced wholesale: the old rows are deleted and Apply adds the
            // request's items again.
            context.RemoveRange(project.ProjectItems);
            project.ProjectItems.Clear();
            Apply(project, request);
            project.ModifiedBy = username;
            project.ModifiedDate = DateTime.UtcNow;
            // A project that never had a result needs calculating, and one that had a result needs
            // recalculating. Either way the old result text is cleared.
            SetCalculation(context, project, project.CalculationResult == null ? ProjectCalculationState.NeedsToBeCalculated : ProjectCalculationState.NeedsToBeRecalculated, null);
            await MarkDependentForRecalculation(context, project.DueDate, project.ContainerExternalId);
            await context.SaveChangesAsync();
        }

        public async Task DeleteDeploymentProjects(int[] ids, int userId)
        {
            await using var context = new ReporterDbContext();
            // Any unknown id throws before anything is marked or removed.
            var projects = await ProjectsOrThrow(context, ids);
            foreach (var project in projects)
            {
                await MarkDependentForRecalculation(context, project.DueDate, project.ContainerExternalId);
            }

            // Items and calculation results are removed explicitly along with the projects, all in
            // one save.
            context.RemoveRange(projects.SelectMany(p => p.ProjectItems));
            context.RemoveRange(projects.Where(p => p.CalculationResult != null).Select(p => p.CalculationResult));
            context.RemoveRange(projects);
            await context.SaveChangesAsync();
        }

        public async Task BuildsDeploymentProjects(int[] ids, int userId)
        {
            await using var context = new ReporterDbContext();
            var thresholds = await GetThresholds();
            // Projects are worked in due-date order, with the thresholds read once. Each counts
            // its own items plus those of the other pending projects on its container due on or
            // before its date, so same-day projects count each other.
            foreach (var project in (await ProjectsOrThrow(context, ids)).OrderBy(p => p.DueDate))
            {
                var earlier = await context.DeploymentProjects.AsNoTracking().Include(p => p.ProjectItems)
                    .Where(p => p.Id != project.Id && p.ProjectStateId == (int)ProjectState.Pending && p.ContainerExternalId == project.ContainerExternalId && p.DueDate <= project.DueDate)
                    .SelectMany(p => p.ProjectItems).ToListAsync();
                var (state, result) = await Calculate(context, project, earlier.Concat(project.ProjectItems).ToList(), thresholds);
                SetCalculation(context, project, state, result.ToString(SaveOptions.DisableFormatting));
                // The one save below stores the whole batch, so an exception in any calculation
                // stores none of it.
                project.NeedCalculation = false;
            }

            await context.SaveChangesAsync();
        }

        public async Task CompleteDeploymentProjects(int[] ids, int userId)
        {
            await using var context = new ReporterDbContext();
            foreach (var project in await ProjectsOrThrow(context, ids))
            {
                project.ProjectStateId = (int)ProjectState.Completed;
                project.CompletedDate = DateTime.UtcNow;
                await MarkDependentForRecalculation(context, project.DueDate, project.ContainerExternalId);
            }

            await context.SaveChangesAsync();
        }

        public async Task<ViTreeItem> GetInfrastructures(SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // The tree comes from the lowest-numbered chain whose child type is a host. Without
            // such a chain, null is returned.
            var chainId = await context.Chains.AsNoTracking().Where(c => c.ChildTypeId == (byte)VIObjectType.HostSystem)
                .OrderBy(c => c.ChainId).Select(c => (int?)c.ChainId).FirstOrDefaultAsync(cancellationToken);
            if (chainId == null)
            {
                return null;
            }

            // The latest writer session is used. With no sessions the value is null.
            var sessionId = await context.DbwriterSessions.AsNoTracking().MaxAsync(s => (int?)s.Id, cancellationToken);
            // Only clusters and hosts can be selected and used as a project's container.
            var items = (await context.GetViTreeEntities(chainId.Value, sessionId, null, null, cancellationToken))
                .Select(e => new ViTreeItem
                {
                    Id = e.Id,
                    ParentId = e.ParentId,
                    Name = e.Name,
                    ObjectKey = e.ObjectKey,
                    ObjectType = e.ObjectType,
                    Selectable = e.ObjectType is (byte)VIObjectType.ClusterComputeResource or (byte)VIObjectType.HostSystem,
                    AllowedForUseInProject = e.ObjectType is (byte)VIObjectType.ClusterComputeResource or (byte)VIObjectType.HostSystem
                }).ToList();

            // A filter keeps the matching objects and the path from the root down to each of them.
            var byId = items.ToDictionary(i => i.Id.Value);
            // Walking up stops at the first ancestor already kept, so shared paths are walked once
            // and a loop in the parents cannot spin. A null parent looks up id 0, which ends the
            // walk unless an item has id 0. Example: a filter matching host 7 in cluster 3 in
            // datacenter 1 keeps 7, 3 and 1.
            var kept = new HashSet<int>();
            foreach (var match in query?.Filter == null ? items : items.AsQueryable().ApplyFilters(query).ToList())
            {
                for (var item = match; item != null && kept.Add(item.Id.Value); item = byId.GetValueOrDefault(item.ParentId ?? 0))
                {
                }
            }

            // Children are sorted by name, ignoring case.
            return TreeBuilder.BuildTree(new ViTreeItem { Id = 0, Name = "Infrastructure" }, items.Where(i => kept.Contains(i.Id.Value)),
                Comparer<ViTreeItem>.Create((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase)));
        }

        public async Task<IPage<StorageInfo, object>> GetAvailableStorages(int id, SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await (await context.GetCapacityPlanningStorages(id, cancellationToken))
                .Select(s => new StorageInfo { StorageId = s.StorageId, Name = s.Name, Location = s.Location, FileSystem = s.FileSystem })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<IPage<HostInfo, object>> GetAvailableHosts(int id, SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            return await (await context.GetCapacityPlanningHosts(id, cancellationToken))
                .Select(h => new HostInfo { HostId = h.HostId, Name = h.Name })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<IPage<VmInfo, object>> GetAvailableVms(int id, bool allAvailableVms, SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // The flag passed on is the inverse: allAvailableVms false passes true.
            return await (await context.GetCapacityPlanningVm(id, !allAvailableVms, cancellationToken))
                .Select(v => new VmInfo { VmId = v.VmId, Name = v.Name })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        public async Task<ThresholdsInfo> GetThresholds()
        {
            await using var context = new ReporterDbContext();
            // Only the first settings row by Id counts. Without one, CPU, memory and storage may
            // load up to 100% and the virtual-CPU-per-core check is off (0).
            var settings = await context.DeploymentProjectSettings.AsNoTracking().OrderBy(s => s.Id).FirstOrDefaultAsync();
            return new ThresholdsInfo
            {
                CpuMaxLoad = settings?.CpuMaxLoad ?? 100,
                MemoryMaxLoad = settings?.MemoryMaxLoad ?? 100,
                StorageMaxLoad = settings?.StorageMaxLoad ?? 100,
                VirtualCpuPerCore = settings?.VirtualCpuPerCore ?? 0
            };
        }

        public async Task PatchThresholds(ThresholdsInfo request)
        {
            await using var context = new ReporterDbContext();
            var settings = await context.DeploymentProjectSettings.OrderBy(s => s.Id).FirstOrDefaultAsync();
            if (settings == null)
            {
                // A new row gets a disk I/O limit of 100, which the request does not carry.
                settings = new DeploymentProjectSettings { DiskIoMaxLoad = 100 };
                context.DeploymentProjectSettings.Add(settings);
            }

            settings.CpuMaxLoad = request.CpuMaxLoad;
            settings.MemoryMaxLoad = request.MemoryMaxLoad;
            settings.StorageMaxLoad = request.StorageMaxLoad;
            settings.VirtualCpuPerCore = request.VirtualCpuPerCore;
            await context.SaveChangesAsync();

            // The thresholds change every calculation.
            foreach (var project in await context.DeploymentProjects.Where(p => p.ProjectStateId == (int)ProjectState.Pending).ToListAsync())
            {
                project.NeedCalculation = true;
            }

            await context.SaveChangesAsync();
        }

        private static IQueryable<DeploymentProject> Projects(ReporterDbContext context) =>
            context.DeploymentProjects.AsNoTracking().Include(p => p.CalculationResult);

        /// <summary>
        /// This is the same filter as MarkDependentForRecalculation, but untracked. With a null due
        /// date the comparison matches no project.
        /// </summary>
        private static IQueryable<DeploymentProject> Dependent(ReporterDbContext context, DateTime? dueDate, string containerId) =>
            Projects(context).Where(p => p.ProjectStateId == (int)ProjectState.Pending && p.ContainerExternalId == containerId && p.DueDate >= dueDate);

        private static async Task MarkDependentForRecalculation(ReporterDbContext context, DateTime? dueDate, string containerId)
        {
            foreach (var project in await context.DeploymentProjects.Where(p => p.ProjectStateId == (int)ProjectState.Pending && p.ContainerExternalId == containerId && p.DueDate >= dueDate).ToListAsync())
            {
                project.NeedCalculation = true;
            }
        }

        private static async Task<List<DeploymentProject>> ProjectsOrThrow(ReporterDbContext context, int[] ids)
        {
            // Duplicate ids are harmless, and an empty array returns an empty list. Missing ids
            // are listed in the exception: ids 1, 2, 5 with 5 gone give "5".
            var projects = await context.DeploymentProjects.Include(p => p.ProjectItems).Include(p => p.CalculationResult).Where(p => ids.Contains(p.Id)).ToListAsync();
            var missing = ids.Except(projects.Select(p => p.Id)).ToList();
            if (missing.Count > 0)
            {
                throw new ObjectNotFoundException(typeof(DeploymentProjectInfo), string.Join(", ", missing));
            }

            return projects;
        }

        /// <summary>
        /// Apply only adds items, so callers that replace them must remove the old ones first. It
        /// always sets NeedCalculation, and null ProjectItems adds none.
        /// </summary>
        private static void Apply(DeploymentProject project, DeploymentProjectCreateRequest request)
        {
            project.Name = request.Name;
            project.Description = request.Description;
            project.DueDate = request.DueDate;
            project.ContainerName = request.ContainerName;
            project.ContainerExternalId = request.ContainerExternalId;
            project.Datastores = request.Datastores;
            project.NeedCalculation = true;
            foreach (var item in request.ProjectItems ?? [])
            {
                project.ProjectItems.Add(new DeploymentProjectItem
                {
                    ProjectItemActionTypeId = (int)item.ActionType,
                    ProjectItemTypeId = (int)item.Type,
                    Name = item.Name,
                    Cpu = item.Cpu,
                    Memory = item.Memory,
                    Storage = item.Storage,
                    DiskIo = item.DiskIo,
                    ExternalId = item.ContainerExternalId,
                    Count = item.Count,
                    VirtualCpus = item.VirtualCpus,
                    VirtualDisks = item.VirtualDisks
                });
            }
        }

        private static void SetCalculation(ReporterDbContext context, DeploymentProject project, ProjectCalculationState state, string result)
        {
            // A project without a result row gets one here, keyed by its id.
            if (project.CalculationResult == null)
            {
                project.CalculationResult = new DeploymentProjectCalculationResult { ProjectId = project.Id };
                context.Add(project.CalculationResult);
            }

            project.CalculationResult.CalculationStateId = (int)state;
            project.CalculationResult.CalculationResult = result;
        }

        /// <summary>
        /// The loads of the container once the items are deployed: CPU (MHz) and memory in use on its hosts,
        /// used space of the project's datastores (names separated by ';' or ','), and virtual CPUs per
        /// physical core, each with what the items add (a host item adds capacity) or take away (evict),
        /// times their count. An item's CPU is in MHz, its memory in MB and its storage in GB.
        /// </summary>
        private static async Task<(ProjectCalculationState, XElement)> Calculate(ReporterDbContext context, DeploymentProject project, List<DeploymentProjectItem> items, ThresholdsInfo thresholds)
        {
            var result = new XElement("CalculationResult");
            // An unknown or deleted container key gives 0. The container != 0 guard then finds no
            // hosts, so the calculation fails with an Error element.
            var container = await context.Entity.AsNoTracking().Where(e => e.ObjectKey == project.ContainerExternalId && e.DeleteTime == null)
                .Select(e => e.Id).FirstOrDefaultAsync();
            // The hosts are the container itself when it is a host, or the hosts whose entity's
            // HostId is the container.
            var hosts = await context.VwEsx.AsNoTracking().Where(h => container != 0 && (h.Id == container || h.Entity.HostId == container)).ToListAsync();
            if (hosts.Count == 0)
            {
                result.Add(new XElement("Error", $"The container \"{project.ContainerName}\" has no hosts in the collected data."));
                return (ProjectCalculationState.Failed, result);
            }

            var hostIds = hosts.Select(h => h.Id).ToList();
            var vCpus = await context.VwVirtualMachines.AsNoTracking().Where(v => v.EsxId != null && hostIds.Contains(v.EsxId.Value)).SumAsync(v => (long?)v.CpuCount) ?? 0;
            var names = (project.Datastores ?? string.Empty).Split([';', ','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            // Datastores match by name and must not be deleted. If none match, storage is not
            // checked at all.
            var datastores = await context.VwDatastores.AsNoTracking().Where(d => names.Contains(d.Entity.Name) && d.Entity.DeleteTime == null).ToListAsync();

            // Evicted items count negative, and a null count is 1: three evicted VMs of 500 MHz
            // each give -1500 MHz.
            double Sign(DeploymentProjectItem i) => (i.ProjectItemActionTypeId == (int)ItemActionType.Evict ? -1 : 1) * (i.Count ?? 1);
            var vms = items.Where(i => i.ProjectItemTypeId == (int)ItemType.VirtualMachine).ToList();
            var hostItems = items.Where(i => i.ProjectItemTypeId == (int)ItemType.Host).ToList();

            // VM items change the used side and host items change the capacity side. CPU capacity
            // per host is its MHz times its core count.
            var loads = new List<(string Name, double Used, double Capacity, double Threshold)>
            {
                ("Cpu", hosts.Sum(h => (double)(h.CpuUsage ?? 0)) + vms.Sum(i => Sign(i) * (i.Cpu ?? 0)),
                    hosts.Sum(h => (double)(h.CpuMhz ?? 0) * (h.CpuCoreCount ?? 0)) + hostItems.Sum(i => Sign(i) * (i.Cpu ?? 0)), thresholds.CpuMaxLoad),
                ("Memory", hosts.Sum(h => (double)(h.MemoryUsage ?? 0)) + vms.Sum(i => Sign(i) * (i.Memory ?? 0)),
                    hosts.Sum(h => (double)(h.MemorySize ?? 0) / MegaByte) + hostItems.Sum(i => Sign(i) * (i.Memory ?? 0)), thresholds.MemoryMaxLoad)
            };
            if (datastores.Count > 0)
            {
                // Used space is capacity minus free space. Both are turned from bytes into GB to
                // match the VM items' storage.
                loads.Add(("Storage", datastores.Sum(d => (double)((d.Capacity ?? 0) - (d.FreeSpace ?? 0))) / 1024 / MegaByte + vms.Sum(i => Sign(i) * (i.Storage ?? 0)),
                    datastores.Sum(d => (double)(d.Capacity ?? 0)) / 1024 / MegaByte, thresholds.StorageMaxLoad));
            }

            var state = ProjectCalculationState.Passed;
            foreach (var (name, used, capacity, threshold) in loads)
            {
                // Zero capacity gives an infinite load, written as "INF", and fails. Example:
                // 12000 MHz used of 40000 is 30 percent, which passes a threshold of 80. A load
                // equal to the threshold passes.
                var load = capacity > 0 ? used * 100 / capacity : double.PositiveInfinity;
                var passed = load <= threshold;
                result.Add(new XElement(name, new XAttribute("Used", used.ToString("0.##", CultureInfo.InvariantCulture)),
                    new XAttribute("Capacity", capacity.ToString("0.##", CultureInfo.InvariantCulture)),
                    new XAttribute("LoadPercent", capacity > 0 ? load.ToString("0.##", CultureInfo.InvariantCulture) : "INF"),
                    new XAttribute("Threshold", threshold), new XAttribute("Passed", passed)));
                if (!passed)
                {
                    state = ProjectCalculationState.Failed;
                }
            }

            // This check runs only when a per-core limit above 0 is set. Example: 96 virtual CPUs
            // plus 8 new ones on 26 cores give 4 per core.
            if (thresholds.VirtualCpuPerCore > 0)
            {
                var cores = hosts.Sum(h => h.CpuCoreCount ?? 0);
                var perCore = cores > 0 ? (vCpus + vms.Sum(i => Sign(i) * (i.VirtualCpus ?? 0))) / cores : double.PositiveInfinity;
                var passed = perCore <= thresholds.VirtualCpuPerCore;
                result.Add(new XElement("VirtualCpuPerCore", new XAttribute("Value", perCore.ToString("0.##", CultureInfo.InvariantCulture)),
                    new XAttribute("Threshold", thresholds.VirtualCpuPerCore), new XAttribute("Passed", passed)));
                if (!passed && state == ProjectCalculationState.Passed)
                {
                    // More virtual CPUs per core than planned slows the VMs down but leaves room for them.
                    state = ProjectCalculationState.PassedWithWarnings;
                }
            }

            return (state, result);
        }

        private static DeploymentProjectInfo ToInfo(DeploymentProject project)
        {
            var info = new DeploymentProjectInfo();
            Fill(info, project);
            return info;
        }

        private static void Fill(DeploymentProjectInfo info, DeploymentProject project)
        {
            info.ProjectId = project.Id;
            info.Name = project.Name;
            info.Description = project.Description;
            info.CreatedBy = project.CreatedBy;
            info.CreatedDate = project.CreatedDate;
            info.ModifiedBy = project.ModifiedBy;
            info.ModifiedDate = project.ModifiedDate;
            info.DueDate = project.DueDate;
            info.DeploymentDate = project.CompletedDate;
            info.State = ((ProjectState)project.ProjectStateId).ToString();
            info.ContainerName = project.ContainerName;
            info.ContainerExternalId = project.ContainerExternalId;
            info.Datastores = project.Datastores;
            info.NeedCalculation = project.NeedCalculation;
            // A project without a result row reads as needing calculation. DeploymentDate is the
            // completion date.
            info.CalculationState = (ProjectCalculationState?)project.CalculationResult?.CalculationStateId ?? ProjectCalculationState.NeedsToBeCalculated;
        }
    }
}

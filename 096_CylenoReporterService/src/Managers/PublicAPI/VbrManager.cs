/*
 * Builds one page of backup agent summaries from the reporter database. Agents are filtered first:
 * clustered agents and agents tied to a plugin are dropped, and only those whose backup server has
 * a licence behaviour in VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet are kept. Each remaining
 * agent is then projected into a BackupAgentInfo, and ToPageWithSelectAsync applies the caller's
 * query to that projection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.QueryOptions;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.PublicAPI.Queries.BackupAgent;
using Cyleno.Reporter.Shared.PublicAPI.Queries.ProtectedData;
using Cyleno.Reporter.Shared.PublicAPI.QueryOptions.BackupAgent;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrManager : IVbrManager
{
    public async Task<IPage<BackupAgentInfo, object>> GetBackupAgentsAsync(SortAndFindQuery query = null)
    {
        // The context lives only for this call. The query is awaited to completion inside the
        // using scope, so it runs before the context is disposed.
        await using ReporterDbContext context = new ReporterDbContext();

        return await context.BpAgents
            .AsNoTracking()
            .Include(agent => agent.AgentAsPlugin)
            .Include(agent => agent.Entity)
            .ThenInclude(entity => entity.BusinessViewGroups)
            .Include(agent => agent.BpBackupServer)
            .Include(agent => agent.BpAgentToProtectedGroup)
            .ThenInclude(group => group.BpProtectedComputersGroups)
            .Include(agent => agent.BpAgentRestorePoints)
            .ThenInclude(agentRestorePoint => agentRestorePoint.BpRestorePoint)
            .ThenInclude(restorePoint => restorePoint.BpBackup)
            .ThenInclude(backup => backup.BpVmInBackups)
            .Where(agent => agent.IsCluster != true && agent.AgentAsPlugin == null) 
            .Where(agent => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(agent.BpBackupServer.LicenseBehaviour))
            .Select(agent => new BackupAgentInfo
            {
                BackupAgentId = agent.Id,
                BackupAgentUidInVbr = agent.Uid,
                BackupServerId = agent.BpBackupServer.Id,
                ProtectionGroups = agent.BpAgentToProtectedGroup.BpProtectedComputersGroups.Select(group => new ProtectionGroup
                {
                    GroupUid = group.Uid,
                    GroupName = group.Name
                }),
                Name = agent.DisplayName,
                Platform = GetComputerPlatform((ComputerPlatform)agent.OsPlatform, agent.PlatformId),
                OperationMode = (ComputerOperationMode)agent.License,
                Status = (BackupAgentStatus)agent.Status,
                Version = agent.Version,
                IpAddresses = agent.IpAddresses != null
                    ? agent.IpAddresses.Split(';', StringSplitOptions.RemoveEmptyEntries)
                    : null,
                LastProtectedDate = agent.BpAgentRestorePoints
                    .SelectMany(restorePoint => restorePoint.BpRestorePoint.BpBackup.BpVmInBackups)
                    .OrderByDescending(vib => vib.LastBackupDate)
                    .FirstOrDefault().LastBackupDate,
                BusinessViewGroupIds = agent.Entity.BusinessViewGroups.Select(g => g.GroupId)
            })
            .ToPageWithSelectAsync(query);
    }
}

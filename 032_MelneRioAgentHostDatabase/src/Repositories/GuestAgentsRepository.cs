/*
 * Persists guest agent records keyed by their agent instance id and converts them to and from the
 * GuestAgentInfo model. Every operation runs its queries inside a context from the base class
 * helper, and all lookups by id go through one shared query that takes the first matching row.
 * Saving is an upsert that overwrites every stored field from the model and is wrapped in a logged
 * operation describing the agent. Lookups and deletes treat a missing record as null or as a no-op
 * rather than as an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Host.Database.Entities;
using MelneRio.Agent.Host.Database.DbContexts;
using MelneRio.Agent.Interface.Exceptions;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.Host.Database.Repositories;

internal class GuestAgentsRepository : AgentHostDbRepositoryBase, IGuestAgentsRepository
{
	private readonly ILogger<GuestAgentsRepository> _logger;

	public GuestAgentsRepository(IServiceProvider serviceProvider, ILogger<GuestAgentsRepository> logger) : base(serviceProvider)
	{
		_logger = logger;
	}

	public async Task<IEnumerable<GuestAgentInfo>> ListAsync(CancellationToken cancellationToken)
	{
		return await DoInScopedContextAsync(async ctx =>
		{
			// The projection is built inside the query, so only the mapped columns are read and no
			// entities are tracked.
			var entities = await ctx.GuestAgents.Select(entity => new GuestAgentInfo(
			new AgentInstanceId(entity.InstanceId),
			entity.RegistrationTime,
			entity.CertificateType,
			entity.AcceptanceStatus,
			entity.Host,
			entity.LastConnectionTime)).ToListAsync(cancellationToken);

			return entities;
		});
	}

	public async Task<GuestAgentInfo> FindAsync(AgentInstanceId instanceId, CancellationToken cancellationToken)
	{
		return await DoInScopedContextAsync(async ctx =>
		{
			var entity = await FindGuestAgentEntityAsync(ctx, instanceId, cancellationToken);
			// A missing record comes back as null through Convert.
			return Convert(entity);
		});
	}

	public async Task SaveAsync(GuestAgentInfo guestAgent, CancellationToken cancellationToken)
	{
		// The using declaration keeps the logged operation open until the method returns, so it
		// covers the lookup and the save.
		using var logOp = _logger.Operation($"InstanceId: {guestAgent.AgentInstanceId}, " +
			$"Host: {guestAgent.Host} " +
			$"Certificate type: {guestAgent.CertificateType}, " +
			$"Acceptance: {guestAgent.AcceptanceStatus}");
			
		await DoInScopedContextAsync(async ctx =>
		{
			var entity = await FindGuestAgentEntityAsync(ctx, guestAgent.AgentInstanceId, cancellationToken);

			if (entity == null)
			{
				// Only new rows get a fresh Uid; an existing row keeps its Uid while all its other
				// fields are overwritten below.
				entity = new GuestAgentEntity()
				{
					Uid = Guid.NewGuid()
				};

				ctx.GuestAgents.Add(entity);
			}

			// The instance id is written on update too, where it already equals the lookup key.
			entity.InstanceId = guestAgent.AgentInstanceId.Value;
			entity.RegistrationTime = guestAgent.RegistrationTime;
			entity.AcceptanceStatus = guestAgent.AcceptanceStatus;
			entity.CertificateType = guestAgent.CertificateType;
			entity.Host = guestAgent.Host;
			entity.LastConnectionTime = guestAgent.LastConnectionTime;

			await ctx.SaveChangesAsync(cancellationToken);
		});
	}

	public async Task DeleteAsync(AgentInstanceId agentInstanceId, CancellationToken cancellationToken)
	{
		await DoInScopedContextAsync(async ctx =>
		{
			var entity = await FindGuestAgentEntityAsync(ctx, agentInstanceId, cancellationToken);

			if (entity != null)
			{
				// Deleting an unknown instance id does nothing and skips the save.
				ctx.GuestAgents.Remove(entity);
				await ctx.SaveChangesAsync(cancellationToken);
			}
		});
	}

	private async Task<GuestAgentEntity> FindGuestAgentEntityAsync(AgentHostDbContext ctx, AgentInstanceId agentInstanceId, CancellationToken cancellationToken)
	{
		// If more than one row has the same instance id, the first one the database returns is
		// used.
		var entity = await ctx.GuestAgents.FirstOrDefaultAsync(g => g.InstanceId == agentInstanceId.Value, cancellationToken);
		return entity;
	}

	private GuestAgentInfo Convert(GuestAgentEntity entity)
	{
		// Passing null through lets callers tell "not found" apart from a record.
		if (entity != null)
		{
			return new GuestAgentInfo(
				new AgentInstanceId(entity.InstanceId),
				entity.RegistrationTime,
				entity.CertificateType,
				entity.AcceptanceStatus,
				entity.Host,
				entity.LastConnectionTime);
		}

		return null;
	}
}

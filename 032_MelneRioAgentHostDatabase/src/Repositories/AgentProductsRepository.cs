/*
 * Keeps the mapping from a product id to the agent that registered it, along with a free-text info
 * value. Reads go straight to a context from the base class helper. Every write first takes the
 * one-slot semaphore, so within one repository instance a lookup followed by a save cannot
 * interleave with another write. Convert turns stored rows back into AgentProductInfo values.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Host.Database.DbContexts;
using MelneRio.Agent.Host.Database.Entities;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Database.Repositories;

internal class AgentProductsRepository(IServiceProvider serviceProvider) 
    : AgentHostDbRepositoryBase(serviceProvider), IAgentProductsRepository, IDisposable
{
    private readonly SemaphoreSlim _semaphore = new(1);

    public async Task AddAsync(AgentProductInfo agentProduct, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                // A product id may be registered only once: if any row already has it, the add
                // fails, and the message names the agent that already holds it. The check and the
                // insert sit under the same semaphore, so two concurrent adds through this
                // instance cannot both pass the check.
                var prevProduct = await ctx.AgentProducts.FirstOrDefaultAsync(p => p.ProductId == agentProduct.ProductId, cancellationToken);
                if (prevProduct is not null)
                    throw new InvalidOperationException($"Failed to perform the operation. The product is already registered by another Cyleno Analytics service, with product ID {agentProduct.ProductId} and service ID {prevProduct.AgentId}.");

                ctx.AgentProducts.Add(new AgentProductEntity 
                {
                    Uid = Guid.NewGuid(),
                    AgentId = agentProduct.AgentId.Value, 
                    ProductId = agentProduct.ProductId,
                    Info = agentProduct.Info 
                });
                await ctx.SaveChangesAsync(cancellationToken);
            });
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public async Task<AgentProductInfo?> FindProductAgentAsync(string productId, CancellationToken cancellationToken)
    {
        return await DoInScopedContextAsync(async ctx =>
        {
            // Returns the first row with that product id, or null when none exists.
            var entity = await ctx.AgentProducts.FirstOrDefaultAsync(p => p.ProductId == productId, cancellationToken);
            return entity is not null ? Convert(entity) : null;
        });
    }

    public async Task UpdateProductAgent(string productId, AgentId newAgentId, string info, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                // Unlike AddAsync, this needs an existing row and throws when the product id is
                // unknown; it reassigns the product rather than creating it.
                var product = await ctx.AgentProducts.FirstOrDefaultAsync(p => p.ProductId == productId, cancellationToken);
                if (product is null)
                    throw new InvalidOperationException($"Failed to perform the operation. Cannot register the product with {productId}.");
                
                product.AgentId = newAgentId.Value;
                // Info is replaced only by a non-empty value, so passing null or "" keeps the
                // stored info and changes only the agent.
                if (!string.IsNullOrEmpty(info))
                    product.Info = info;
                await ctx.SaveChangesAsync(cancellationToken);
            });
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public async Task RemoveProductAsync(string productId, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                // Removes every row with this product id. When there is none, nothing is saved and
                // no error is raised.
                var entities = ctx.AgentProducts.Where(p => p.ProductId == productId).ToList();
                if (entities.Count > 0)
                {
                    ctx.RemoveRange(entities);
                    await ctx.SaveChangesAsync(cancellationToken);
                }
            });
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public async Task RemoveProductsAsync(AgentId agentId, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            await DoInScopedContextAsync(async ctx =>
            {
                // Removes all products registered by the given agent in a single SaveChangesAsync
                // call. When the agent has none, nothing is saved.
                var entities = ctx.AgentProducts.Where(p => p.AgentId == agentId.Value).ToList();
                if (entities.Count > 0)
                {
                    ctx.RemoveRange(entities);
                    await ctx.SaveChangesAsync(cancellationToken);
                }
            });
        }
        finally
        {
            _semaphore.Release();
        }
    }

    public void Dispose() => _semaphore.Dispose();

    private AgentProductInfo Convert(AgentProductEntity entity) => 
        new(new AgentId(entity.AgentId), entity.ProductId, entity.Info);
}

/*
 * Lets the store reach the key set and call SaveChanges on the context behind it.
 */
using Microsoft.EntityFrameworkCore;
using System;

namespace MelneRio.Agent.Security.EfCore.Repository
{
    public interface IEncryptionKeyDbContext<out TContext> : IDisposable
        where TContext : DbContext
    {
        DbSet<EncryptionKeyEntity> EncryptionKeys { get; }
        TContext Context { get; }
    }
}

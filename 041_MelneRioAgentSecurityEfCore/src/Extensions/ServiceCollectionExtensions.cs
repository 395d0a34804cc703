/*
 * Registers the key store and the DbContext it reads.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Security.EfCore.Repository;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Security.EfCore.Extensions
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// The store is a singleton, but AddDbContext registers the context as scoped, so the store
        /// must not hold a context and opens a scope for each call instead.
        /// </summary>
        public static IServiceCollection AddEncryptionKeyStore<TContext>(this IServiceCollection services)
           where TContext : DbContext, IEncryptionKeyDbContext<TContext>
        {
            return services
               .AddDbContext<IEncryptionKeyDbContext<TContext>, TContext>()
               .AddSingleton<IEncryptionKeyStore, EncryptionKeyStore<TContext>>();
        }
    }
}

/*
 * EF Core context for the updater. It exposes the deployment, agent-task, encryption-key and
 * session log tables, and it implements the store interfaces so the shared stores can reach it
 * through Context. The parameterless constructor marks the instance as a migration context, and
 * OnConfiguring then passes a fixed connection string to DbContextConfiguration, which takes the
 * SQLite path because that string is non-empty. The other constructor receives configured options
 * and a key provider, and only that path adds encryption to the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using MelneRio.Agent.AgentUpdaterService.Database.Entities;
using MelneRio.Agent.Deployment.Database;
using MelneRio.Agent.Deployment.Database.Entities;
using MelneRio.Agent.Security.EfCore.Extensions;
using MelneRio.Agent.Security.EfCore.Repository;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.AgentUpdaterService.Database;

public class AgentUpdaterDbContext : DbContext, IAgentDeploymentDb<AgentUpdaterDbContext>, 
    IAgentTasksDb<AgentUpdaterDbContext>, IEncryptionKeyDbContext<AgentUpdaterDbContext>, IDeploymentSessionDb<AgentUpdaterDbContext>
{
    #region Tables

    public DbSet<DeploymentTaskEntity> DeploymentTasks { get; set; }
    public DbSet<DeploymentActivityParametersEntity> DeploymentActivityParameters { get; set; }
    public DbSet<DeploymentResourceHandlerItemEntity> DeploymentResourceHandlerItems { get; set; }
    public DbSet<AgentTaskEntity> AgentTasks { get; set; }
    public DbSet<EncryptionKeyEntity> EncryptionKeys { get; set; }
    public DbSet<DeploymentSessionEntity> DeploymentSessions { get; set; }
    public DbSet<DeploymentSessionLogEntity> DeploymentSessionLogs { get; set; }
    public DbSet<DeploymentSessionLogQueueEntity> DeploymentSessionLogQueueItems { get; set; }

    #endregion

    private readonly ILoggerFactory _loggerFactory;
    /// <summary>
    /// True only when the parameterless constructor ran, and it gates the self-configuration in
    /// OnConfiguring.
    /// </summary>
    private readonly bool _isMigration = false;
    private readonly IEncryptionKeyProvider? _encryptionKeyProvider;

    /// <summary>
    /// Sets no key provider, so a model built from this instance carries no encryption setup.
    /// </summary>
    public AgentUpdaterDbContext()
    {
        _isMigration = true;
        _loggerFactory = NullLoggerFactory.Instance;
    }

    /// <summary>
    /// Options come configured from outside, so OnConfiguring does nothing for this instance.
    /// </summary>
    public AgentUpdaterDbContext(DbContextOptions options, IEncryptionKeyProvider encryptionKeyProvider, 
        ILoggerFactory loggerFactory) : base(options)
    {
        _encryptionKeyProvider = encryptionKeyProvider;
        _loggerFactory = loggerFactory;
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Empty builders register each entity type; no mapping is customised here.
        modelBuilder.Entity<DeploymentActivityParametersEntity>(_ => { });
        modelBuilder.Entity<DeploymentTaskEntity>(_ => { });
        modelBuilder.Entity<AgentTaskEntity>(_ => { });
        modelBuilder.Entity<DeploymentResourceHandlerItemEntity>(_ => { });
        modelBuilder.Entity<DeploymentSessionEntity>(_ => { });
        modelBuilder.Entity<DeploymentSessionLogEntity>(_ => { });
        modelBuilder.Entity<DeploymentSessionLogQueueEntity>(_ => { });

        // Null on the migration path, so the encryption step is skipped there.
        if (_encryptionKeyProvider != null)
        {
            modelBuilder.WithEncryption(_encryptionKeyProvider);
        }
    }

    protected override void OnConfiguring(DbContextOptionsBuilder builder)
    {
        if (_isMigration)
        {
            DbContextConfiguration.ConfigureDbContext(builder, new()
            {
                ConnectionString = "SQLITE"
            }, _loggerFactory);
        }
    }

    /// <summary>
    /// Returns this instance so code that holds only the store interfaces can reach the concrete
    /// context.
    /// </summary>
    public AgentUpdaterDbContext Context => this;
}

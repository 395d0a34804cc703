/*
 * An EF Core context that holds the agent host's deployment, task, session, state, certificate,
 * product and encryption key tables under one default schema. It implements several database
 * interfaces generic over itself, so shared repository code can reach these sets through
 * `Context`. Encryption configuration joins the model only when the constructor received a key
 * provider.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Deployment.Database;
using MelneRio.Agent.Deployment.Database.Entities;
using MelneRio.Agent.Host.Database.Entities;
using MelneRio.Agent.Security.EfCore.Extensions;
using MelneRio.Agent.Security.EfCore.Repository;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Host.Database.DbContexts;

public class AgentHostDbContext :
    DbContext,
    IAgentDeploymentDb<AgentHostDbContext>,
    IAgentTasksDb<AgentHostDbContext>,
    IDeploymentSessionDb<AgentHostDbContext>,
    IEncryptionKeyDbContext<AgentHostDbContext>
{
    /// <summary>
    /// Stays null when the parameterless constructor is used, which turns off the encryption setup
    /// in `OnModelCreating`.
    /// </summary>
    private readonly IEncryptionKeyProvider _encryptionKeyProvider;

    /// <summary>
    /// Initializes the new instance of the <see cref="AgentHostDbContext"/> class.
    /// </summary>
    public AgentHostDbContext()
    {
    }

    /// <summary>
    /// Initializes the new instance of the <see cref="AgentHostDbContext"/> class with the explicit options provided.
    /// </summary>
    /// <param name="options">Options for DB context configuration.</param>
    public AgentHostDbContext(DbContextOptions options, IEncryptionKeyProvider encryptionKeyProvider)
        : base(options)
    {
        // Kept for `OnModelCreating`, which runs after construction when the model is first built.
        _encryptionKeyProvider = encryptionKeyProvider;
    }

    /// <inheritdoc/>
    public DbSet<GuestAgentEntity> GuestAgents { get; set; }

    /// <inheritdoc/>
    public DbSet<DeploymentActivityParametersEntity> DeploymentActivityParameters { get; set; }

    /// <inheritdoc/>
    public DbSet<DeploymentTaskEntity> DeploymentTasks { get; set; }

    /// <inheritdoc/>
    public DbSet<DeploymentSessionEntity> DeploymentSessions { get; set; }

    /// <inheritdoc/>
    public DbSet<DeploymentSessionLogEntity> DeploymentSessionLogs { get; set; }

    /// <inheritdoc/>
    public DbSet<AgentTaskEntity> AgentTasks { get; set; }

    /// <inheritdoc/>
    public DbSet<DeploymentResourceHandlerItemEntity> DeploymentResourceHandlerItems { get; set; }

    /// <inheritdoc/>
    public DbSet<EncryptionKeyEntity> EncryptionKeys { get; set; }
    
    /// <inheritdoc />
    public DbSet<AgentStateEntity> AgentStates { get; set; }

    /// <inheritdoc />
    public DbSet<AgentCertificateEntity> AgentCertificates { get; set; }
    
    /// <inheritdoc />
    public DbSet<AgentProductEntity> AgentProducts { get; set; }

    /// <inheritdoc/>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Tables without an explicit schema are created under the shared schema, which is also
        // where the migrations history table lives.
        modelBuilder.HasDefaultSchema(Constants.Schema);

        // Empty configuration lambdas register each entity type with convention-based mapping
        // only.
        modelBuilder.Entity<GuestAgentEntity>(_ => { });
        modelBuilder.Entity<DeploymentActivityParametersEntity>(_ => { });
        modelBuilder.Entity<DeploymentTaskEntity>(_ => { });
        modelBuilder.Entity<AgentTaskEntity>(_ => { });
        modelBuilder.Entity<DeploymentResourceHandlerItemEntity>(_ => { });
        modelBuilder.Entity<DeploymentSessionEntity>(_ => { });
        modelBuilder.Entity<DeploymentSessionLogEntity>(_ => { });
        modelBuilder.Entity<AgentStateEntity>(_ => { });
        modelBuilder.Entity<AgentCertificateEntity>(_ => { });
        modelBuilder.Entity<AgentProductEntity>(_ => { });

        // Skipped for contexts built without a provider, so their model carries no encryption
        // configuration.
        if (_encryptionKeyProvider != null)
        {
            modelBuilder.WithEncryption(_encryptionKeyProvider);
        }
    }

    /// <summary>
    /// Lets code that knows this type only through the generic database interfaces get the concrete
    /// context.
    /// </summary>
    public AgentHostDbContext Context => this;
}

using System;
using System.IO;
using System.Linq;
using MelneRio.Agent.Deployment.Database;
using MelneRio.Agent.Deployment.Database.Entities;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// A context with 024's tables, as the agent's and the host's contexts declare them, on a SQLite file.
/// </summary>
public class DeploymentTestDbContext : DbContext, IAgentDeploymentDb<DeploymentTestDbContext>,
    IAgentTasksDb<DeploymentTestDbContext>, IDeploymentSessionDb<DeploymentTestDbContext>
{
    public DeploymentTestDbContext(DbContextOptions<DeploymentTestDbContext> options) : base(options)
    {
    }

    /// <summary>
    /// The store interfaces reach the tables through the context that this property returns.
    /// </summary>
    public DeploymentTestDbContext Context => this;
    public DbSet<DeploymentTaskEntity> DeploymentTasks => Set<DeploymentTaskEntity>();
    public DbSet<DeploymentActivityParametersEntity> DeploymentActivityParameters => Set<DeploymentActivityParametersEntity>();
    public DbSet<DeploymentResourceHandlerItemEntity> DeploymentResourceHandlerItems => Set<DeploymentResourceHandlerItemEntity>();
    public DbSet<AgentTaskEntity> AgentTasks => Set<AgentTaskEntity>();
    public DbSet<DeploymentSessionEntity> DeploymentSessions => Set<DeploymentSessionEntity>();
    public DbSet<DeploymentSessionLogEntity> DeploymentSessionLogs => Set<DeploymentSessionLogEntity>();

    /// <summary>
    /// Services with 024's stores on a new database file whose schema the context has created.
    /// </summary>
    public static ServiceCollection CreateServices(string databaseFile)
    {
        var services = new ServiceCollection();
        services.AddLogging();
        // Every provider built from these services opens the same file.
        services.AddDbContext<DeploymentTestDbContext>(o => o.UseSqlite($"Data Source={databaseFile}"));
        services.AddDeploymentStores<DeploymentTestDbContext>()
            .AddAgentTaskStore<DeploymentTestDbContext>()
            .AddDeploymentSessionStoresForServer<DeploymentTestDbContext>();
        // The schema is created with a provider used only for this and then disposed.
        using var provider = services.BuildServiceProvider();
        using var scope = provider.CreateScope();
        // EnsureCreated does nothing on a database that already exists. A second call on the same
        // file therefore keeps its rows, and the tests read them back this way.
        scope.ServiceProvider.GetRequiredService<DeploymentTestDbContext>().Database.EnsureCreated();
        // The collection is returned rather than a provider, so callers can add registrations
        // before building one.
        return services;
    }
}

public class DeploymentDatabaseTests
{
    [Fact]
    public void ContextCreatesSchemaAndStoresKeepDeploymentState()
    {
        // A unique file name keeps each test on its own database.
        var file = Path.Combine(Path.GetTempPath(), $"deployment-{Guid.NewGuid():N}.db");
        using var provider = DeploymentTestDbContext.CreateServices(file).BuildServiceProvider();
        var taskId = Guid.NewGuid();
        var activityId = Guid.NewGuid();

        var tasks = provider.GetRequiredService<IAgentTasksStore>();
        var added = tasks.Add(new AgentTaskDto(taskId, Guid.NewGuid(), Guid.NewGuid(), "host1", activityId,
            EAgentTaskType.Deploy, EAgentTaskStatus.Running, DateTime.UtcNow, null));
        // The store gives a new task the Created status whatever status the DTO holds.
        Assert.Equal(EAgentTaskStatus.Created, added.Status);
        added.Status = EAgentTaskStatus.Failed;
        added.Error = "copy failed";
        tasks.Update(added);

        var sessions = provider.GetRequiredService<IDeploymentSessionRepository>();
        var sessionId = Guid.NewGuid();
        sessions.Add(new DeploymentSessionDto { SessionId = sessionId, TaskId = taskId, StartTime = DateTime.UtcNow });
        provider.GetRequiredService<IDeploymentSessionLogRepository>().Add(new DeploymentSessionLogDto
            { Id = Guid.NewGuid(), SessionId = sessionId, LogDateTime = DateTime.UtcNow, Details = "step 1 done" });

        var taskStore = provider.GetRequiredService<IDeploymentTaskStore>();
        taskStore.Save(new DeploymentTaskStoreItemModel
            { ActivityGuid = activityId, StartExecutorGuid = Guid.NewGuid(), SerializedTaskSharedStore = new byte[] { 1, 2, 3 } });

        var parameters = provider.GetRequiredService<IDeploymentActivityParametersStore>();
        parameters.Add(new DeploymentActivityParametersModel
            { ActivityId = activityId, Priority = PriorityDescriptor.Low.Priority, SerializedParameters = new byte[] { 9 } });

        // A second provider reads the state back from the file.
        using var reader = DeploymentTestDbContext.CreateServices(file).BuildServiceProvider();
        // This provider is built from a fresh service collection, so the values can only come from
        // the file.
        var stored = reader.GetRequiredService<IAgentTasksStore>().Get(taskId);
        Assert.Equal((EAgentTaskStatus.Failed, "copy failed", activityId), (stored.Status, stored.Error, stored.ActivityId));
        Assert.Equal("step 1 done", reader.GetRequiredService<IDeploymentSessionLogRepository>().GetSessionLogs(sessionId).Single().Details);
        Assert.Equal(new byte[] { 1, 2, 3 }, reader.GetRequiredService<IDeploymentTaskStore>().Find(activityId)!.SerializedTaskSharedStore);
        // GetNext yields the single queued activity.
        Assert.Equal(activityId, reader.GetRequiredService<IDeploymentActivityParametersStore>().GetNext()!.ActivityId);
    }

    /// <summary>
    /// A pooled resource's item, saved with the serializer that wrote its bytes, comes back with that serializer, so
    /// the resource pool can read it after a restart.
    /// </summary>
    [Fact]
    public void ResourceHandlerItemsComeBackWithTheirSerializer()
    {
        var file = Path.Combine(Path.GetTempPath(), $"deployment-{Guid.NewGuid():N}.db");
        using (var provider = DeploymentTestDbContext.CreateServices(file).BuildServiceProvider())
            provider.GetRequiredService<IDeploymentResourceHandlersStore>().Save(new DeploymentResourceHandlerItemModel
            {
                Type = "UpdaterRestClientResource", Key = "UpdaterRestConnection:AB12", Counter = 1,
                SerializerType = SerializerType.Json, SerializedResource = new byte[] { 1 },
                SerializedResourceParameters = new byte[] { 2 }, SerializedReleasePolicies = new byte[] { 3 }
            });

        // A second provider reads the item back from the file, as the pool would after a restart.
        using var reader = DeploymentTestDbContext.CreateServices(file).BuildServiceProvider();
        var store = reader.GetRequiredService<IDeploymentResourceHandlersStore>();
        // Both lookups keep the serializer: by type and key, and by type alone.
        Assert.Equal(SerializerType.Json, store.FindItem("UpdaterRestClientResource", "UpdaterRestConnection:AB12").SerializerType);
        Assert.Equal(SerializerType.Json, Assert.Single(store.GetItems("UpdaterRestClientResource")).SerializerType);
    }
}

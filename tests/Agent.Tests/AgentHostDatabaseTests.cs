using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.Host.Database;
using MelneRio.Agent.Host.Database.DbContexts;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The agent host's database (032) on SQL Server, which these machines lack: the services are registered as the host
/// registers them, and an interceptor stands at the database call, recording each command and answering it with no
/// rows (or one affected row for a write) instead of a server.
/// </summary>
public class AgentHostDatabaseTests
{
    /// <summary>
    /// xUnit builds a new class instance for every test, so each test starts with an empty capture.
    /// </summary>
    private readonly SqlCapture _sql = new();

    [Fact]
    public async Task RepositoriesTranslateTheirQueriesForSqlServer_UpToTheDatabaseCall()
    {
        using var provider = Services();
        var agentId = new AgentId(Guid.NewGuid());
        var instanceId = new AgentInstanceId(Guid.NewGuid());
        var states = provider.GetRequiredService<IAgentsStateRepository>();

        // No row for the instance nor for the whole agent: the state is Normal for the instance asked for.
        var state = await states.GetAsync(agentId, instanceId, CancellationToken.None);
        // Neither lookup finds a row, yet the result carries the instance that was asked for
        // rather than a null one.
        Assert.Equal((AgentState.Normal, instanceId), (state.State, state.InstanceId!.Value));
        // The instance's own row is looked up first.
        Assert.Contains("FROM [oneAgent].[AgentStates]", _sql.Commands[0].Text);
        // The agent-wide row (no instance) is the second command, issued only after the first
        // found nothing.
        Assert.Contains("[InstanceId] IS NULL", _sql.Commands[1].Text);

        // A new state row is inserted with the instance id stored as its Guid.
        _sql.Commands.Clear();
        // The enum and the instance id reach the command as plain values, as the two checks below
        // show.
        await states.UpdateAsync(new AgentStateInfo(agentId, instanceId, AgentState.OnHold, null), CancellationToken.None);
        // Single also fails if the update issues more than one insert.
        var insert = _sql.Commands.Single(c => c.Text.Contains("INSERT INTO [oneAgent].[AgentStates]"));
        Assert.Contains(instanceId.Value, insert.Values);
        Assert.Contains((int)AgentState.OnHold, insert.Values);

        // The Collection below counts commands, so only those of the four calls that follow may be
        // present.
        _sql.Commands.Clear();
        Assert.Empty(provider.GetRequiredService<IAgentTasksStore>().ListLatest(EAgentTaskType.Deploy));
        Assert.Empty(await provider.GetRequiredService<IGuestAgentsRepository>().ListAsync(CancellationToken.None));
        Assert.Null(await provider.GetRequiredService<IAgentProductsRepository>().FindProductAgentAsync("vbr-1", CancellationToken.None));
        // "AA" appears twice, yet the Collection below still allows this call exactly one command.
        await provider.GetRequiredService<IAgentCertificatesRepository>().Remove(new[] { "AA", "BB", "AA" }, CancellationToken.None);
        // Checks both order and count: each call issues exactly one command, a query on its own
        // table.
        Assert.Collection(_sql.Commands,
            c => Assert.Contains("FROM [oneAgent].[AgentTasks]", c.Text),
            c => Assert.Contains("FROM [oneAgent].[GuestAgents]", c.Text),
            c => Assert.Contains("FROM [oneAgent].[AgentProducts]", c.Text),
            c => Assert.Contains("FROM [oneAgent].[AgentCertificates]", c.Text));
    }

    [Fact]
    public void MigrationsMatchTheModel_AndCreateItsTablesInTheHostSchema()
    {
        using var provider = Services();
        using var scope = provider.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<AgentHostDbContext>();

        // Proves the host's registration picks SQL Server, so every translated command checked
        // here is SQL Server's.
        Assert.Equal("Microsoft.EntityFrameworkCore.SqlServer", context.Database.ProviderName);
        // Fails when an entity changes without a matching migration.
        Assert.False(context.Database.HasPendingModelChanges());
        // Produces the SQL text only, from an empty database to the last migration, so no
        // connection is involved.
        var script = context.GetService<IMigrator>().GenerateScript();
        // The history table lives in the same schema as the host's tables.
        Assert.Contains("CREATE TABLE [oneAgent].[__EFMigrationsHistory]", script);
        foreach (var table in new[] { "AgentStates", "AgentCertificates", "AgentProducts", "GuestAgents", "AgentTasks", "EncryptionKeys" })
            Assert.Contains($"CREATE TABLE [oneAgent].[{table}]", script);
    }

    /// <summary>
    /// The host's own registration supplies provider, connection string and timeout; the
    /// interceptor is only added to those options.
    /// </summary>
    private ServiceProvider Services()
    {
        var services = new ServiceCollection()
            .AddLogging()
            .AddSingleton<IOneAgentHostServerConfigProvider>(new HostConfig())
            .AddSingleton<IEncryptionKeyProvider>(new FixedKey());
        AgentHostDatabaseIoc.RegisterServices(services);
        services.ConfigureDbContext<AgentHostDbContext>((_, options) => options.AddInterceptors(_sql));
        return services.BuildServiceProvider();
    }

    private sealed class HostConfig : IOneAgentHostServerConfigProvider
    {
        public OneAgentHostServerConfig GetConfig() => new()
        {
            DbConfig = new DbConfig
            {
                ConnectionString = "Server=sql.invalid;Database=OneAgentHost;Integrated Security=true;TrustServerCertificate=true",
                CommandTimeout = TimeSpan.FromSeconds(30)
            }
        };

        /// <summary>
        /// Not used by these tests; a call fails the test.
        /// </summary>
        public void UpdateCertificateThumbprint(string certificateThumbprint) => throw new NotSupportedException();
    }

    private sealed class FixedKey : IEncryptionKeyProvider
    {
        public EncryptionKeyDto GetKey() => new(new byte[32]);
        public void RemoveKey() { }
    }

    /// <summary>
    /// Text and parameter values as they were at execution, in parameter order.
    /// </summary>
    private sealed record Command(string Text, object[] Values);

    /// <summary>
    /// One instance is both command and connection interceptor, registered once through
    /// AddInterceptors.
    /// </summary>
    private sealed class SqlCapture : DbCommandInterceptor, IDbConnectionInterceptor
    {
        public List<Command> Commands { get; } = new();

        /// <summary>
        /// With the open suppressed no network is touched, and EF carries on as if the connection
        /// were open.
        /// </summary>
        public InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public ValueTask<InterceptionResult> ConnectionOpeningAsync(DbConnection connection, ConnectionEventData eventData,
            InterceptionResult result, CancellationToken cancellationToken = default)
            => ValueTask.FromResult(InterceptionResult.Suppress());

        /// <summary>
        /// The suppressed open is matched by a suppressed close.
        /// </summary>
        public InterceptionResult ConnectionClosing(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => InterceptionResult.Suppress();

        public ValueTask<InterceptionResult> ConnectionClosingAsync(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
            => ValueTask.FromResult(InterceptionResult.Suppress());

        /// <summary>
        /// Every command these tests issue runs as a reader, queries and writes alike, so this hook
        /// sees them all.
        /// </summary>
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData,
            InterceptionResult<DbDataReader> result)
            => InterceptionResult<DbDataReader>.SuppressWithResult(Answer(command));

        public override ValueTask<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command,
            CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
            => ValueTask.FromResult(InterceptionResult<DbDataReader>.SuppressWithResult(Answer(command)));

        /// <summary>
        /// No rows for a query (with more columns than any of its projections); a write (EF's "OUTPUT 1" for each
        /// row) gets its one row back.
        /// </summary>
        private DbDataReader Answer(DbCommand command)
        {
            // Recorded before the answer is built, so a failure in answering still leaves the
            // command visible.
            Commands.Add(new Command(command.CommandText, command.Parameters.Cast<DbParameter>().Select(p => p.Value).ToArray()));
            var table = new DataTable();
            // EF checks that a write returned one row per affected entity; with no rows it would
            // report a concurrency failure.
            if (command.CommandText.Contains("OUTPUT 1"))
            {
                table.Columns.Add("result", typeof(int));
                table.Rows.Add(1);
            }
            else
            {
                // Untyped string columns. The count must stay above the widest projection these
                // repositories read.
                for (int i = 0; i < 20; i++)
                    table.Columns.Add("c" + i);
            }
            // DataTableReader is a DbDataReader over the in-memory table.
            return table.CreateDataReader();
        }
    }
}

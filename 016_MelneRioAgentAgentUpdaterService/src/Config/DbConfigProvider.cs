/*
 * Derives the SQLite settings for the updater's database from the configured database name. The
 * resolver turns that name into a file path, which feeds both the connection string and the path
 * that clean-up deletes. The command timeout is fixed at 20 seconds.
 */
using System;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Options;
using MelneRio.Agent.AgentUpdaterService.Database;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.AgentUpdaterService.Config;

internal class DbConfigProvider : IDbConfigProvider
{
    private readonly IOptions<AgentUpdaterServiceConfig> _options;
    private readonly IDatabaseSourceResolver _dbSourceResolver;

    // ReSharper disable once ConvertToPrimaryConstructor
    public DbConfigProvider(IOptions<AgentUpdaterServiceConfig> options, IDatabaseSourceResolver dbSourceResolver)
    {
        _options = options;
        _dbSourceResolver = dbSourceResolver;
    }

    public DbConfig GetConfig()
    {
        var config = new DbConfig
        {
            ConnectionString = BuildConnectionString(),
            CommandTimeout = TimeSpan.FromSeconds(20),
        };

        return config;
    }

    /// <summary>
    /// This uses the same resolution as BuildConnectionString, so the file removed during clean-up
    /// is the same file the connection opens.
    /// </summary>
    public string GetPathToDatabaseFile() => _dbSourceResolver.Resolve(_options.Value.DatabaseName);

    private string BuildConnectionString()
    {
        var filePath = _dbSourceResolver.Resolve(_options.Value.DatabaseName);
        // Only Data Source is set, so every other connection option keeps the Sqlite default.
        return new SqliteConnectionStringBuilder { DataSource = filePath }.ConnectionString;
    }
}

/*
 * Gives EF Core design-time tooling a CacheDbContext that uses SQLite with a connection string
 * passed in, or an empty one when the parameterless constructor is used.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.DataCollectionService.CacheDb;

namespace MelneRio.Agent.DataCollectionService.CacheDb;

public class CacheDbMigrationContext : CacheDbContext
{
    private readonly string _connectionString;

    public CacheDbMigrationContext()
    {
        _connectionString = string.Empty;
    }
    
    public CacheDbMigrationContext(string connectionString)
    {
        _connectionString = connectionString;
    }
    
    protected override void OnConfiguring(DbContextOptionsBuilder builder) => builder.UseSqlite(_connectionString);
}

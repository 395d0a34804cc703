using Microsoft.EntityFrameworkCore;

namespace MelneRio.Agent.DataCollectionService.CacheDb;

/// <summary>
/// Represents the entity database context of MelneRio Cache Database.
/// </summary>
public class CacheDbContext : DbContext
{
    /// <summary>
    /// Default constructor.
    /// </summary>
    public CacheDbContext()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CacheDbContext"/> class, using the specified options.
    /// </summary>
    /// <param name="options">
    /// The options to use for configuring the context.
    /// </param>
    public CacheDbContext(DbContextOptions options) : base(options)
    {
    }

    /// <summary>
    /// Gets the <see cref="Entities.NotificationMessageCacheEntity"/> instances.
    /// </summary>
    public DbSet<Entities.NotificationMessageCacheEntity> NotificationMessagesCache { get; set; }
}

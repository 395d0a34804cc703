/*
 * Entity Framework context over the encryption-key and notification-message tables. Its options
 * come from the shared collector configuration, which builds provider options from a connection
 * string and an optional command timeout.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF.ContextConfiguration;

namespace MelneRio.Agent.DataCollectionService.EF
{
    public class DataCollectionServiceContext : DbContext
    {
        public DataCollectionServiceContext()
            : base()
        {
        }

        public DataCollectionServiceContext(string connectionString)
            : this(connectionString, null)
        {
        }

        public DataCollectionServiceContext(string connectionString, int? commandTimeout)
            : base(CollectorDbConfiguration.GetDbContextOptions(connectionString, commandTimeout))
        {
        }

        public DbSet<EncryptionKeyEntity> EncryptionKeys { get; set; }
        /// <summary>
        /// Backed by the NotificationMessages table through the entity's Table attribute, whatever
        /// the property name says.
        /// </summary>
        public DbSet<NotificationMessageEntity> RecordMessages { get; set; }
    }
}

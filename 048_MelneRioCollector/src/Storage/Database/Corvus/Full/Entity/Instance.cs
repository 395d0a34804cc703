/*
 * Entity for the collector.instance table, with a count, creation, update and deletion timestamps,
 * a resource id, and one optional navigation per kind of instance data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Backup.EF.Full;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Storage.Database.Corvus.Full.Entity
{
    [Table("instance", Schema = "collector")]
    public class Instance
    {
        /// <summary>
        /// Returns the first non-null navigation in the order written, from Enum first to Group
        /// last, so when several are set the earlier one wins. When none is set or loaded, it
        /// throws InvalidOperationException.
        /// </summary>
        public Object Entity
        {
            get
            {
                return (Object?) Enum ??
                       Host ??
                       User ??
                       Task ??
                       Collection ??
                       Class ??
                       Incremental ??
                       Filter ??
                       Group ??
                       throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// The database generates this value as an identity on insert.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 Id { get; set; }

        [Column("count")]
        public Int32 Count { get; set; }

        [Column("created")]
        public DateTime Created { get; set; }

        [Column("updated")]
        public DateTime? Updated { get; set; }

        [Column("deleted")]
        public DateTime? Deleted { get; set; }

        [Column("resource_id")]
        public Int32 ResourceId { get; set; }

        /// <summary>
        /// The navigations are virtual, so EF Core proxies can load them lazily when that is
        /// enabled; otherwise they stay null unless the query included them.
        /// </summary>
        public virtual Enum? Enum { get; set; }

        public virtual HostEntity? Host { get; set; }

        public virtual UserEntity? User { get; set; }

        public virtual TaskEntity? Task { get; set; }

        public virtual CollectionEntity? Collection { get; set; }

        public virtual ClassEntity? Class { get; set; }

        public virtual BackupIncrementalEntity? Incremental { get; set; }

        public virtual BackupFilterEntity? Filter { get; set; }

        public virtual ConcurrencyGroupEntity? Group { get; set; }
    }
}

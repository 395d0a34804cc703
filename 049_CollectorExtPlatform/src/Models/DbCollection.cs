/*
 * A database row for one collection in the Collections table. It belongs to one DbTask through
 * TaskId, and it owns the DbRecord rows that point back to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector;

namespace Collector.ExtPlatform.Models;

[Table("Collections")]
public class DbCollection
{
    public DbCollection()
    {
        // Starting with an empty set lets new collections take records without a null check.
        Records = new HashSet<DbRecord>();
    }

    [Key]
    public Guid CollectionId { get; set; }

    public Guid TaskId { get; set; }

    public Guid CollectionClass { get; set; }

    /// <summary>
    /// The 1024 limit here, as on PartId, bounds the database column.
    /// </summary>
    [StringLength(1024)]
    public string CollectionName { get; set; }

    public ECollectionState State { get; set; }

    public string StateDescription { get; set; }

    public DateTimeOffset UpdateTime { get; set; }

    public DateTimeOffset? LossTime { get; set; }

    public DateTimeOffset? LastObjectChangeTime { get; set; }

    [StringLength(1024)]
    public string PartId { get; set; }

    public virtual DbTask Task { get; set; }

    public virtual ICollection<DbRecord> Records { get; set; }
}

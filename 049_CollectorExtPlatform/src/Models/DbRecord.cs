/*
 * A database row in the Records table that wraps one record's data under a string key for a
 * collection. DbRecordIdComparer matches rows by that key alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Collector.ExtPlatform.ComModels;

namespace Collector.ExtPlatform.Models;

[Table("Records")]
public class DbRecord
{
    public DbRecord()
    {
    }

    /// <summary>
    /// Sets only RecordKey, which is all DbRecordIdComparer reads when matching rows.
    /// </summary>
    public DbRecord(IEquatableKey equatableKey) 
    {
        RecordKey = equatableKey.JsonKey;
    }

    public DbRecord(IEquatableRecord recordData, Guid collectionId, DateTimeOffset changeTime)
    {
        CollectionId = collectionId;
        // The key string is taken from the record's own key, so RecordKey and RecordData stay in
        // step for rows built here.
        RecordKey = recordData.Key.JsonKey;
        RecordData = recordData;
        ChangeTime = changeTime;
    }

    /// <summary>
    /// The database generates this identity value, so new rows leave it at zero until saved.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public long Id { get; set; }

    public Guid CollectionId { get; set; }

    [Required]
    [StringLength(1024)]
    public string RecordKey { get; set; }

    public DateTimeOffset ChangeTime { get; set; }

    public DateTimeOffset? LossTime { get; set; }

    [Required]
    public IEquatableRecord RecordData { get; set; }

    public virtual DbCollection Collection { get; set; }
}

/// <summary>
/// Treats two rows as the same when their RecordKey strings match, ignoring case under the
/// invariant culture, so "Abc" and "ABC" collide.
/// </summary>
public class DbRecordIdComparer : IEqualityComparer<DbRecord>
{
    public static readonly DbRecordIdComparer Inst = new();

    protected DbRecordIdComparer()
    {
    }

    public bool Equals(DbRecord x, DbRecord y)
    {
        // Two nulls are equal; a null and a non-null row are not.
        if (x == null || y == null)
        {
            return x == y;
        }

        return StringComparer.InvariantCultureIgnoreCase.Equals(x.RecordKey, y.RecordKey);
    }

    public int GetHashCode(DbRecord rec)
    {
        // A null row and a row with a null key both hash to 0, which agrees with Equals treating
        // two null keys as equal.
        if (rec?.RecordKey == null)
        {
            return 0;
        }
        return StringComparer.InvariantCultureIgnoreCase.GetHashCode(rec.RecordKey);
    }
}

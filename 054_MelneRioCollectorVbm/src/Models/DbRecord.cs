/*
 * Entity for the Records table that stores a Record within a collection together with values taken
 * from it: its key and parent key, a stable hash of its contents, the time it was last seen, the
 * API version and the ETag. The constructor and Update fill these the same way, so replacing
 * Record also refreshes Hash, LastSeen, ApiVersion and ETag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Vbm.CollectorModels;

namespace MelneRio.Collector.Vbm.Models
{
    [Table("Records")]
    public class DbRecord
    {
        public DbRecord()
        {

        }

        public DbRecord(Record @record, Guid collectionId, int apiVersion)
        {
            CollectionId = collectionId;
            KeyUid = @record.Key.Uid;
            ParentKeyUid = @record.ParentKey;
            Record = @record;
            Hash = @record.GetStableHashCode();
            LastSeen = DateTimeOffset.Now;
            ApiVersion = apiVersion;
            ETag = @record.ETag;
        }

        public Guid CollectionId { get; set; }
        public Guid KeyUid { get; set; }
        public Guid? ParentKeyUid { get; set; }


        [Required]
        public Record Record { get; set; }
        [Required]
        public int Hash { get; set; }
        [Required]
        public DateTimeOffset LastSeen { get; set; }
        [Required]
        public int ApiVersion { get; set; }
        public long? ETag { get; set; }

        public virtual DbCollection Collection { get; set; }

        public void Update(Record record, int apiVersion)
        {
            Record = record;
            // The hash is recomputed from the new record, as in the constructor, so Hash always
            // matches the stored Record.
            Hash = record.GetStableHashCode();
            LastSeen = DateTimeOffset.Now;
            ApiVersion = apiVersion;
            ETag = record.ETag;
        }
    }
}

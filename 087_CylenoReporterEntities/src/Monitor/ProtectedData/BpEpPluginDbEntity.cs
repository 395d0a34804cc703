/*
 * Maps each row of the monitor.BpEpPluginDbEntity table to an Entity Framework entity, keyed by
 * Uid together with BpServerId. Rows can form a tree through the self-referencing parent and child
 * navigations. Each row also reaches one plugin link and a set of session tasks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpEpPluginDbEntity", Schema = "monitor")]
    public class BpEpPluginDbEntity
    {
        /// <summary>
        /// Uid alone is not the key: the same Uid may occur once for each BpServerId.
        /// </summary>
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("b_object_id")]
        public Guid? BObjectId { get; set; }

        [Column("display_name")]
        [StringLength(512)]
        public string DisplayName { get; set; }

        [Column("parent_id")]
        public Guid? ParentId { get; set; }

        [Column("type")]
        public int? Type { get; set; }

        /// <summary>
        /// A null DeleteTime means no deletion time was recorded for the row.
        /// </summary>
        [Column("delete_time", TypeName = "datetime")]
        public DateTime? DeleteTime { get; set; }

        public virtual BpEpPluginToDbEntityLink BpEpPluginToDbEntityLink { get; set; }

        public virtual BpEpPluginDbEntity ParentBpEpPluginDbEntity { get; set; }

        public virtual ICollection<BpEpPluginDbEntity> ChildBpEpPluginDbEnities { get; set; }

        public virtual ICollection<BpSessionTask> BpSessionTasks { get; set; }
    }
}

/*
 * Maps rows of monitor.BpEpPluginToDbEntityLink, keyed by Uid plus BpServerId. Through its
 * navigations, each row reaches one BpEpPlugin and one BpEpPluginDbEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpEpPluginToDbEntityLink", Schema = "monitor")]
    public class BpEpPluginToDbEntityLink
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("plugin_id")]
        public Guid? PluginId { get; set; }

        /// <summary>
        /// Stored as SQL datetime, so sub-millisecond precision in a .NET DateTime is rounded on
        /// save.
        /// </summary>
        [Column("delete_time", TypeName = "datetime")]
        public DateTime? DeleteTime { get; set; }

        public virtual BpEpPlugin BpEpPlugin { get; set; }

        public virtual BpEpPluginDbEntity BpEpPluginDbEntity { get; set; }
    }
}

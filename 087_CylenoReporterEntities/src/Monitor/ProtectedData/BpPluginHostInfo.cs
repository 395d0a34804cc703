/*
 * Maps monitor.BpPluginHostInfo rows: a host known by FQDN, with server and system ids and a
 * deletion time, keyed by Uid and BpServerId. Each row reaches one BpEpPlugin and gathers
 * BpDbPluginServerWithJobLink rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpPluginHostInfo", Schema = "monitor")]
    public class BpPluginHostInfo
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("server_uid")]
        public Guid? ServerUid { get; set; }

        [Column("system_uid")]
        public Guid? SystemUid { get; set; }

        [Column("fqdn")]
        public string Fqdn { get; set; }

        /// <summary>
        /// A null DeleteTime means no deletion time was recorded for the row.
        /// </summary>
        [Column("delete_time", TypeName = "datetime")]
        public DateTime? DeleteTime { get; set; }

        public virtual BpEpPlugin BpEpPlugin { get; set; }

        public virtual ICollection<BpDbPluginServerWithJobLink> BpDbPluginServerWithJobLinks { get; set; }
    }
}

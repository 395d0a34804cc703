/*
 * Maps monitor.BpProtectedComputersGroup rows: a named group with a location, keyed by Uid and
 * BpServerId, that reaches one BpAgentToProtectedGroup.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpProtectedComputersGroup", Schema = "monitor")]
    public class BpProtectedComputersGroup
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("location_uid")]
        public Guid? LocationUid { get; set; }

        /// <summary>
        /// A single reference, not a collection, so the model gives a group at most one such link.
        /// </summary>
        public virtual BpAgentToProtectedGroup BpAgentToProtectedGroup { get; set; }
    }
}

/*
 * Maps rows of monitor.BpCloudGatewayPool: a pool keyed by Id, with an optional Uid, server id and
 * description. It also links to its Entity row and to the gateways in the pool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpCloudGatewayPool", Schema = "monitor")]
    public class BpCloudGatewayPool
    {
        [Key]
        [Column("id")]
        public long Id { get; set; }
        [Column("uid")]
        public Guid? Uid { get; set; }
        [Column("bp_server_id")]
        public long? BpServerId { get; set; }
        [Column("description")]
        public string Description { get; set; }

        public virtual Entity Entity { get; set; }

        /// <summary>
        /// This collection is not virtual and has no initializer, so it stays null unless Entity
        /// Framework loads or fixes it up.
        /// </summary>
        public ICollection<BpCloudGateway> BpCloudGateways { get; set; }
    }
}

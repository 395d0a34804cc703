/*
 * Maps rows of monitor.BpCloudGateway, which describe a cloud gateway through its port, host, IP,
 * state, out-of-date flag and pool. Unlike the session tables, it is keyed by the single Id, and
 * that Id also links the row to the shared Entity row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpCloudGateway", Schema = "monitor")]
    public class BpCloudGateway
    {

        [Key]
        [Column("id")]
        public long Id { get; set; }
        [Column("uid")]
        public Guid? Uid { get; set; }
        [Column("bp_server_id")]
        public long? BpServerId { get; set; }
        [Column("disabled")]
        public bool? Disabled { get; set; }
        [Column("port")]
        public int? Port { get; set; }
        [Column("host")]
        public Guid? Host { get; set; }
        /// <summary>
        /// StringLength(32) caps Ip at 32 characters, both for validation and for the column size.
        /// </summary>
        [Column("ip")]
        [StringLength(32)]
        public string Ip { get; set; }
        [Column("state")]
        public int? State { get; set; }
        [Column("isoutofdate")]
        public bool? Isoutofdate { get; set; }
        [Column("gateway_pool_id")]
        public Guid? GatewayPoolId { get; set; }
        /// <summary>
        /// [ForeignKey("Id")] makes the primary key double as the link to Entity, so a gateway and
        /// its Entity row share one Id.
        /// </summary>
        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
        /// <summary>
        /// This navigation is not virtual, so proxies never lazy-load the pool. It is filled only
        /// when the query includes it or the pool is already tracked.
        /// </summary>
        public BpCloudGatewayPool BpCloudGatewayPool { get; set; }
    }
}

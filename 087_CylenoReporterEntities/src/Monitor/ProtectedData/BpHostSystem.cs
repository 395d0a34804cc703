/*
 * Maps monitor.BpHostSystem rows that describe a host: its names, type and OS codes, location,
 * core count and addresses, keyed by Uid and BpServerId. Each host gathers the BpVm rows that
 * refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpHostSystem", Schema = "monitor")]
    public class BpHostSystem
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        /// <summary>
        /// StringLength(256) also limits Info, Moref and DnsName; validation rejects longer values,
        /// and a generated schema sizes the columns to match.
        /// </summary>
        [Column("name")]
        [StringLength(256)]
        public string Name { get; set; }

        [Column("type")]
        public int? Type { get; set; }

        [Column("info")]
        [StringLength(256)]
        public string Info { get; set; }

        [Column("moref")]
        [StringLength(256)]
        public string Moref { get; set; }

        [Column("unique_id")]
        public Guid? UniqueId { get; set; }

        [Column("os_type")]
        public int? OsType { get; set; }

        [Column("location_id")]
        public Guid? LocationId { get; set; }

        [Column("cores_count")]
        public int? CoresCount { get; set; }

        [Column("entity_id")]
        public long? EntityId { get; set; }

        [Column("reference")]
        public string Reference { get; set; }

        [Column("dns_name")]
        [StringLength(256)]
        public string DnsName { get; set; }

        [Column("host_instance_id")]
        public string HostInstanceId { get; set; }

        /// <summary>
        /// Held as one string; the code imposes no format or separator when there are several
        /// addresses.
        /// </summary>
        [Column("ip_addresses")]
        public string IpAddresses { get; set; }

        /// <summary>
        /// The column name ends with an underscore, unlike delete_time in the sibling tables, and
        /// must match the table exactly.
        /// </summary>
        [Column("deletion_time_", TypeName = "datetime")]
        public DateTime? DeletionTime { get; set; }

        public virtual ICollection<BpVm> BpVms { get; set; }
    }
}

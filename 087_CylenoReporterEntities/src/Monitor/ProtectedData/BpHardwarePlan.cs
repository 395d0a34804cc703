/*
 * Maps monitor.BpHardwarePlan rows: a named plan on a host with CPU, RAM and network limits, keyed
 * by Uid and BpServerId. Through its collections, a plan gathers three kinds of dependents:
 * BpVmInTenantHypervReplica, BpVmInTenantWareReplica and BpVccureportReplication rows. Each kind
 * is reachable from the plan without a separate query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpHardwarePlan", Schema = "monitor")]
    public class BpHardwarePlan
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("name")]
        [StringLength(512)]
        public string Name { get; set; }

        [Column("platform")]
        public int? Platform { get; set; }

        [Column("host_id")]
        public Guid? HostId { get; set; }

        /// <summary>
        /// Units follow the column names: megahertz here and megabytes for RamUsageLimitMb. A null
        /// means no value was stored, not a zero limit.
        /// </summary>
        [Column("cpu_usage_limit_mhz")]
        public int? CpuUsageLimitMhz { get; set; }

        [Column("ram_usage_limit_mb")]
        public int? RamUsageLimitMb { get; set; }

        /// <summary>
        /// Both network columns are plain nullable integers; the code gives their values no named
        /// meaning.
        /// </summary>
        [Column("network_with_internet")]
        public int? NetworkWithInternet { get; set; }

        [Column("network_without_internet")]
        public int? NetworkWithoutInternet { get; set; }

        [Column("obj_ref")]
        public string ObjRef { get; set; }

        public virtual ICollection<BpVmInTenantHypervReplica> BpVmInTenantHypervReplicas { get; set; }

        public virtual ICollection<BpVmInTenantWareReplica> BpVmInTenantWareReplicas { get; set; }

        public virtual ICollection<BpVccureportReplication> BpVccureportReplications { get; set; }
    }
}

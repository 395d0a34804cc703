/*
 * Maps the monitor.BpAgentToProtectedGroup table, which links an agent to a protected computers
 * group on one backup server. It has no logic, only key columns, one flag column and navigations
 * to the related agent, plugin and group records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpAgentToProtectedGroup", Schema = "monitor")]
public class BpAgentToProtectedGroup
{
    /// <summary>
    /// All three columns carry Key, so the same agent and group pair can appear once for each
    /// server id.
    /// </summary>
    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Key, Column("group_uid")]
    public Guid GroupUid { get; set; }

    [Key, Column("agent_uid")]
    public Guid AgentUid { get; set; }

    [Column("_new")]
    public bool? New { get; set; }

    public virtual BpAgent BpAgent { get; set; } = null!;
    public virtual BpEpPlugin BpEpPlugin { get; set; } = null!;
    public virtual ICollection<BpProtectedComputersGroup> BpProtectedComputersGroups { get; set; } = null!;
}

/*
 * Holds one failover plan with a server id and a FailoverPlanState status, both sortable and
 * filterable, plus name, description and last run. Its class attribute names its schema
 * FailoverPlanInfo.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

[CustomSwaggerSchema(Name = "FailoverPlanInfo")]
public class FailoverPlanInfo
{
    public Guid? FailoverPlanUid { get; set; }
    
    [Filter(Alias = "backupServerId")]
    [Sort(Alias = "backupServerId")]
    public long BackupServerId { get; set; }
    
    [Sort(Alias = "statusId")]
    [Filter(Alias = "statusId")]
    public FailoverPlanState Status { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public DateTime? LastRun { get; set; }
}

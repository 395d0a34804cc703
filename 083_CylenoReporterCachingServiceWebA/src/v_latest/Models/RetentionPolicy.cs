/*
 * Holds a default retention time, a backup retention time and a list of per-data-set
 * DatasetRetention entries; StartCleanupRequest carries one of these.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class RetentionPolicy
{
    [JsonConstructor]
    public RetentionPolicy()
    {
    }

    public RetentionPolicy(DateTime defaultRetentionTime, DateTime backupRetentionTime, List<DatasetRetention> datasetRetentions)
    {
        DefaultRetentionTime = defaultRetentionTime;
        BackupRetentionTime = backupRetentionTime;
        DatasetRetentions = datasetRetentions;
    }
    
    [DataMember(Name = "defaultRetentionTime")] 
    public DateTime DefaultRetentionTime { get; set; }
    
    [DataMember(Name = "backupRetentionTime")] 
    public DateTime BackupRetentionTime { get; set; }

    /// <summary>
    /// Nothing here removes duplicate DatasetUid values or sorts the list, so entries keep the
    /// order they were received in.
    /// </summary>
    [DataMember(Name = "datasetRetentions")]
    public List<DatasetRetention> DatasetRetentions { get; set; }
}

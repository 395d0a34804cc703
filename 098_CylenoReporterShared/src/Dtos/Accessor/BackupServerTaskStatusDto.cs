/*
 * Groups the backup task statuses of each collection for one host, identified by id and name.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos.Accessor;

public class BackupServerTaskStatusDto {
  public long                              HostId            { get; set; }
  public string                            HostName          { get; set; }
  public IReadOnlyCollection<BackupTaskCollectionStatusDto> CollectionStatuses { get; set; }
}

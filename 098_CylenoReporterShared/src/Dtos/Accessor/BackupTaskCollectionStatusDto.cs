/*
 * Last start and finish times and last status of one named collection, with HasLastStatus carried
 * as its own flag.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos.Accessor;

public class BackupTaskCollectionStatusDto {
    public string?    CollectionName   { get; set; }
    public DateTime?  LastFinishedUtc  { get; set; }
    public DateTime?  LastStartedUtc   { get; set; }
    public string?    LastStatus       { get; set; }
    public bool       HasLastStatus    { get; set; }
}

/*
 * Retention cut-off times: a default time, a time for backups, and a sequence of per-dataset
 * times.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Cor;

public class CorRetentionPolicy
{
    public DateTime DefaultRetentionTime { get; set; }
    public DateTime BackupRetentionTime { get; set; }
    public IEnumerable<DatasetRetention> DatasetRetentions { get; set; }
}

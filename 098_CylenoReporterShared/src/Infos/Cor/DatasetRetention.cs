/*
 * Retention time for one dataset, identified by its Guid.
 */
using System;
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class DatasetRetention
    {
        public Guid DatasetUid { get; set; }
        public DateTime RetentionTime { get; set; }
    }
}

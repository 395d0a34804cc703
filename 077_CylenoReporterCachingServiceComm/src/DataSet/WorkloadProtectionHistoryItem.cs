/*
 * Reuses WorkloadProtectionHistory as is, adding only the IVbrDatasetItem interface, no members.
 */
using Cyleno.Reporter.ReportEntities.CylenoBackupOverview;

namespace Cyleno.Reporter.CachingService.Common.Models.DataSet
{
    public class WorkloadProtectionHistoryItem : WorkloadProtectionHistory, IVbrDatasetItem;
}

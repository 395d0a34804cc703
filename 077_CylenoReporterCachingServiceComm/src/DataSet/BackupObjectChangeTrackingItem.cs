/*
 * Reuses BackupObjectsChangeTracking as is, adding only the IVbrDatasetItem interface, no members.
 */
using Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring;

namespace Cyleno.Reporter.CachingService.Common.Models.DataSet
{
    public class BackupObjectChangeTrackingItem : BackupObjectsChangeTracking, IVbrDatasetItem;
}

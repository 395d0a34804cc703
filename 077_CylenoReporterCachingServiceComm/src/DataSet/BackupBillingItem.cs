/*
 * Reuses BackupBillingV3 as is, adding only the IVbrDatasetItem interface, no members.
 */
using Cyleno.Reporter.ReportEntities.CylenoBackupBilling;

namespace Cyleno.Reporter.CachingService.Common.Models.DataSet
{
    public class BackupBillingItem : BackupBillingV3, IVbrDatasetItem;
}

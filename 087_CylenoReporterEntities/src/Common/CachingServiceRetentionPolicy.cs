/*
 * Immutable pair of a dataset Guid and an optional retention month count.
 */
namespace Cyleno.Reporter.Entities.Common
{
    public readonly record struct CachingServiceRetentionPolicy(System.Guid DatasetUid, int? RetentionPeriodMonths);
}

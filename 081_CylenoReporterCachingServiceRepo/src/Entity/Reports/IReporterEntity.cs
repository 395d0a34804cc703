/*
 * Gives entities one shared, settable Guid property named ReporterUid.
 */
namespace Cyleno.Reporter.CachingService.Repository.Entity.Reports;

internal interface IReporterEntity
{
    Guid ReporterUid { get; set; }
}

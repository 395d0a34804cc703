namespace Cyleno.Reporter.CachingService.Common.Models.ResourceCollection;

/// <summary>
/// A report item that carries the number of the report section it belongs to.
/// </summary>
public interface IReportItemWithSectionId
{
    int? section_id { get; }
}

/*
 * Immutable value pairing a pack id with a template id to locate a chart.
 */
#nullable enable

namespace Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Chart;

public readonly struct ChartPath(int packId, int templateId)
{
    public int PackId { get; } = packId;
    public int TemplateId { get; } = templateId;
}

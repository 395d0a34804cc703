/*
 * Captures one chart into an output file at the given width, height and CaptureFormatType.
 * Session, resource, report and chart identifiers select which chart is drawn.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IChartCaptureService
    {
        Task CaptureChart(Guid sessionId, Guid resourceId, Guid? nestedResourceId, int reportPackId, int templateId, int? sharedReportId, string chartId, string virtualChartId, int width, int height, CaptureFormatType captureFormatType, string outputFilename, CancellationToken cancellationToken);
    }
}

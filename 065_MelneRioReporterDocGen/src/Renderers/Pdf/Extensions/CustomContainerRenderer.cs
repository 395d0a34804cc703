/*
 * Renders Markdown custom containers by dispatching on their exact, case-sensitive info string to
 * a PdfRenderer operation. A page break needs nothing else. Every other recognized kind reads the
 * container's Arguments as JSON, deserializes it into that kind's parameter type and passes it to
 * the matching Write method. A container whose info string matches no kind produces no output, and
 * its contents are not rendered here.
 */
using Markdig.Extensions.CustomContainers;
using System.Text.Json;
using MelneRio.Reporter.DocGen.Renderers.Pdf;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Extensions;

public class CustomContainerRenderer : PdfObjectRenderer<CustomContainer>
{
    protected override void Write(PdfRenderer renderer, CustomContainer obj)
    {
        // Both inputs are required; null throws before any dispatch.
        ArgumentNullException.ThrowIfNull(renderer);
        ArgumentNullException.ThrowIfNull(obj);

        // We handle the rendering of our custom container here
        if (obj.Info == "page-break-after")
        {
            // Starts a new page at once; Arguments, if present, are never read.
            renderer.OnNewPage();
        }
        else if (obj.Info == "dataset")
        {
            // Arguments carries the JSON parameters; a container without it throws
            // ArgumentNullException.
            ArgumentNullException.ThrowIfNull(obj.Arguments);
            // Malformed JSON throws JsonException, while the literal null deserializes to null and
            // is rejected on the next line.
            var parameters = JsonSerializer.Deserialize<DatasetParameters>(obj.Arguments);
            ArgumentNullException.ThrowIfNull(parameters, nameof(parameters));

            renderer.WriteDatasets(parameters);
        }
        else if (obj.Info == "chart")
        {
            ArgumentNullException.ThrowIfNull(obj.Arguments);
            // Same pattern as the dataset branch: required Arguments, JSON into typed parameters,
            // then one renderer call.
            var parameters = JsonSerializer.Deserialize<ChartParameters>(obj.Arguments);
            ArgumentNullException.ThrowIfNull(parameters, nameof(parameters));

            renderer.WriteChart(parameters);
        }
        else if (obj.Info == "branding-image")
        {
            ArgumentNullException.ThrowIfNull(obj.Arguments);
            var parameters = JsonSerializer.Deserialize<ImageParameters>(obj.Arguments);
            ArgumentNullException.ThrowIfNull(parameters, nameof(parameters));

            renderer.WriteBrandingImage(parameters);
        }
        else if (obj.Info == "classified-content-banner")
        {
            ArgumentNullException.ThrowIfNull(obj.Arguments);
            var parameters = JsonSerializer.Deserialize<ClassifiedContentBannerParameters>(obj.Arguments);
            ArgumentNullException.ThrowIfNull(parameters, nameof(parameters));

            renderer.WriteClassifiedContentBanner(parameters);
        }
        else if (obj.Info == "document-information")
        {
            ArgumentNullException.ThrowIfNull(obj.Arguments);
            var parameters = JsonSerializer.Deserialize<DocumentInformationParameters>(obj.Arguments);
            ArgumentNullException.ThrowIfNull(parameters, nameof(parameters));

            renderer.WriteDocumentInformation(parameters);
        }
        else if (obj.Info == "watermark")
        {
            ArgumentNullException.ThrowIfNull(obj.Arguments);
            var parameters = JsonSerializer.Deserialize<WatermarkParameters>(obj.Arguments);
            ArgumentNullException.ThrowIfNull(parameters, nameof(parameters));

            renderer.WriteWatermark(parameters);
        }
        else if (obj.Info == "exceptions-and-warnings")
        {
            ArgumentNullException.ThrowIfNull(obj.Arguments);
            var parameters = JsonSerializer.Deserialize<ExceptionsAndWarningsParameters>(obj.Arguments);
            ArgumentNullException.ThrowIfNull(parameters, nameof(parameters));

            // Last recognized kind; any other info string falls through every branch without
            // output.
            renderer.WriteExceptionsAndWarnings(parameters);
        }
    }
}

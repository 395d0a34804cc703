/*
 * Describes one generated report file: its id, name and extension, creation time, generation
 * status and message, and a link to the file.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Generation
{
    public class ReportGenerationInfo
    {
        public Guid Id { get; set; }

        public string FileName { get; set; }

        public string Extension { get; set; }

        public DateTime CreationTime { get; set; }

        public ReportGenerationStatus GenerationStatus { get; set; }

        public string GenerationStatusMessage { get; set; }

        public string FileLink { get; set; }
    }
}

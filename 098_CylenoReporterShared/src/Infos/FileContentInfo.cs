/*
 * Holds a file's name, extension and bytes; FileName trims leading dots from the extension, so
 * "report" and ".pdf" give "report.pdf".
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public class FileContentInfo
    {
        public string Name { get; set; }

        public string Extension { get; set; }

        // additional helper property to determine FileName
        public string FileName => $"{Name}.{Extension.TrimStart('.')}";

        public byte[] Content { get; set; }
    }
}

/*
 * Pairs a CSV template with the archive path; the constructor fixes both, and CsvArchive.Write
 * reads them.
 */
namespace MelneRio.Reporter.DocGen;

public class CsvArchiveConfiguration
{
    public string Path { get; }
    public CsvTemplate Template { get; }

    public CsvArchiveConfiguration(CsvTemplate template, string path)
    {
        Path = path;
        Template = template;
    }
}

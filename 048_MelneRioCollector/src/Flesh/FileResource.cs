/*
 * Immutable pair of a file path and an XML.Full.EFileResourceContent value, both set once in the
 * constructor.
 */
namespace MelneRio.Collector.Flesh;

public class FileResource
{
    public FileResource(XML.Full.EFileResourceContent content, string path)
    {
        Content = content;
        Path = path;
    }

    public XML.Full.EFileResourceContent Content
    {
        get;
    }

    public string Path
    {
        get;
    }
}

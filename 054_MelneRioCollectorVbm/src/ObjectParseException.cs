namespace MelneRio.Collector.Vbm;

/// <summary>
/// A server object that could not be turned into a record; the loaders skip it and mark the
/// collection PartialSync.
/// </summary>
public class ObjectParseException : Exception
{
    public ObjectParseException(Exception innerException)
        : base(innerException.Message, innerException)
    {
    }
}

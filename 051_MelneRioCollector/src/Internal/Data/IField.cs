/*
 * Read-only name and value pair for one data field.
 */
namespace MelneRio.Collector.Internal.Data
{
    public interface IField
    {
        string Name { get; }
        object Value { get; }
    }
}

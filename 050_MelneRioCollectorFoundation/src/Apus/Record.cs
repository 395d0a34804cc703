/*
 * Declares an empty abstract type for the records that Table queries return.
 */
namespace MelneRio.Collector.Foundation.Apus;

public abstract class Record
{
}

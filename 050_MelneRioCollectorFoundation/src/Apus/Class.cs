/*
 * Declares an empty abstract base class with no members to inherit.
 */
namespace MelneRio.Collector.Foundation.Apus;

public abstract class Class
{
}

/*
 * Declares an empty abstract type that Inventory.Find takes as its search input.
 */
namespace MelneRio.Collector.Foundation.Apus;

public abstract class Descriptor
{
}

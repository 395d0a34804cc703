/*
 * Declares an empty abstract base class with no members or behaviour.
 */
namespace MelneRio.Collector.Foundation.Apus.Dust
{
    public abstract class CancellablePromise
    {

    }
}

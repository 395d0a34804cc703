/*
 * Declares an empty abstract Instance subtype, which DomainBuilder.Apply produces asynchronously.
 */
using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Domain : Instance.Instance
{
}

/*
 * Declares an empty abstract Instance subtype, which Model.Freeze returns.
 */
using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Snapshot : Instance.Instance
{
}

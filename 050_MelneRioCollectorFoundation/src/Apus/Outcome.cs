/*
 * Declares an abstract result with a kind and an optional exception lookup.
 */
using System;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Outcome
{
    public abstract OutcomeKind Kind { get; }

    public abstract Boolean TryGetException(out Exception? exception);
}

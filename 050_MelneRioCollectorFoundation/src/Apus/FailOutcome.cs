/*
 * Implements an outcome of kind Fail with an optional exception. The protected Exception_ field
 * starts null and stays null unless a subclass assigns it.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Collector.Foundation.Apus;

public class FailOutcome : Outcome
{
    protected Exception? Exception_ = null;

    public override OutcomeKind Kind => OutcomeKind.Fail;

    public override Boolean TryGetException([MaybeNullWhen(false)] out Exception? exception)
    {
        exception = Exception_;

        // Reports true only when Exception_ holds an exception.
        return (Exception_ is not null);
    }
}

/*
 * Wraps the set produced by finishing a composition set creator, releasing the creator's COM
 * object at once and the finished set's COM object on Dispose. Interface members forward to the
 * wrapped set, and Create is the only way to build one.
 */
using System;
using System.Collections;
using CollectorEvteToImmutable;
using MelneRio.Collector;

namespace Collector.EvteTo.Impl;

public class DisposableCompositionSet : ICompositionSet, IComDisposable
{
    private readonly ICompositionSet _compositionSet;

    private DisposableCompositionSet(ICompositionSetCreator creator)
    {
        var compositionSet = creator.Finish();
        _compositionSet = (ICompositionSet)compositionSet;
        ImmutableComObjectDisposer.DisposeComObject(creator);
    }

    public static ICompositionSet Create(ICompositionSetCreator creator)
    {
        return new DisposableCompositionSet(creator);
    }
    
    Guid ICompositionSet.Class => _compositionSet.Class;
    int ICompositionSet.Size => _compositionSet.Size;
    IEnumerator ICompositionSet.GetEnumerator()
    {
        return _compositionSet.GetEnumerator();
    }

    public void Dispose()
    {
        ImmutableComObjectDisposer.DisposeComObject(_compositionSet);
    }
}

/*
 * Creates one break-iterator handle per BreakIteratorType value when constructed, lends them out
 * by type, and disposes all of them together.
 */
using System;
using System.Linq;
using MelneRio.Reporter.DocGen.UnmanagedResources;

namespace MelneRio.Reporter.DocGen;

public sealed class BreakIteratorsCollection : IDisposable
{
    private readonly BreakIteratorSafeHandle[] _breakIterators = Enum.GetValues(typeof(BreakIteratorType))
                .Cast<BreakIteratorType>()
                .Select(type => new BreakIteratorSafeHandle((int)type)).ToArray();

    public BreakIteratorsCollection()
    {
    }

    /// <summary>
    /// Uses the enum value as the array index, which only lines up while the values run
    /// consecutively from zero.
    /// </summary>
    internal BreakIteratorSafeHandle this[BreakIteratorType type] => _breakIterators[(int)type];

    public void Dispose()
    {
        foreach (BreakIteratorSafeHandle breakIterator in _breakIterators)
        {
            breakIterator.Dispose();
        }
    }
}

/*
 * Splits the stored text at the boundaries reported by a break-iterator handle of the chosen type
 * and passes each piece to a callback, in order. The handle comes from a BreakIteratorsCollection,
 * which returns the same handle on every lookup, so each Foreach call replaces its text. Any
 * failure is rethrown as InvalidOperationException carrying the full text.
 */
using System;

namespace MelneRio.Reporter.DocGen;

public sealed class BreakIterator
{
    private readonly BreakIteratorsCollection _iteratorsCollection;
    private readonly string _text;
    private readonly BreakIteratorType _type;

    private const int NoPositionFound = -1;

    public BreakIterator(BreakIteratorsCollection iteratorsCollection, string text, BreakIteratorType type = BreakIteratorType.UBRK_LINE)
    {
        _iteratorsCollection = iteratorsCollection;
        _text = text;
        _type = type;
    }

    public void Foreach(ActionWithWord action)
    {
        ReadOnlySpan<char> currentWordSum = default;
        try
        {
            var breakIterator = _iteratorsCollection[_type];
            breakIterator.SetText(_text);

            currentWordSum = _text.AsSpan();
            int end = breakIterator.Next();
            int prevPosition = 0;
            while (end != NoPositionFound)
            {
                // Each piece runs from the previous boundary to the current one; with boundaries 5
                // and 9 on "Hello big", the callback receives "Hello" and then " big".
                ReadOnlySpan<char> word = currentWordSum.Slice(prevPosition, end - prevPosition);
                action(word);
                prevPosition = end;
                end = breakIterator.Next();
            }
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"Error while iterating through text breaks. " +
                                               $"Value =\"{_text}\", " +
                                               $"Word =\"{currentWordSum.ToString()}\"", ex);
        }
    }
}

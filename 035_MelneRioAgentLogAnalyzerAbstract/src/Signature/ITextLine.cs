/*
 * A text line as an ordered list of text elements.
 */
using System.Collections.Generic;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface ITextLine
{
    IReadOnlyList<ITextElement> Elements { get; }
}

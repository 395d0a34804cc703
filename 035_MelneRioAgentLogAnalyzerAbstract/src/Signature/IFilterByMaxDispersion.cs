/*
 * Filter node whose limits on line distance, time distance and pattern repeats are each optional.
 */
using System;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface IFilterByMaxDispersion : ISignatureNode, ISignatureFilter
{
    int? MaxLinesDistance { get; }
    TimeSpan? MinTimeDistance { get; }
    TimeSpan? MaxTimeDistance { get; }
    int? PatternRepeatsMin { get; }
}

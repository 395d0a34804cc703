/*
 * Filter node with IncludeAny and ExcludeAll lists of long identifiers.
 */
using System.Collections.Generic;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface IFilterByVbrPrivateFix : ISignatureNode, ISignatureFilter
{
    IReadOnlyList<long> IncludeAny { get; }
    IReadOnlyList<long> ExcludeAll { get; }
}

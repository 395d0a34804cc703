/*
 * Filter contract with IncludeAny and ExcludeAll lists of Version. Unlike the other filters, it
 * does not extend ISignatureNode.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature
{
    public interface IFilterByAgentVersion : ISignatureFilter
    {
        IReadOnlyList<Version> IncludeAny { get; }
        IReadOnlyList<Version> ExcludeAll { get; }
    }
}

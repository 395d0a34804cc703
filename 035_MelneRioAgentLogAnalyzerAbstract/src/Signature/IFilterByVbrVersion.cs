/*
 * Filter node listing VbrVersionId values; GetVbrVersions reads it for the alarm it is bound to.
 */
using System.Collections.Generic;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface IFilterByVbrVersion : ISignatureNode, ISignatureFilter
{
    IReadOnlyList<VbrVersionId> IncludeAnyVbrVersion { get; }
}

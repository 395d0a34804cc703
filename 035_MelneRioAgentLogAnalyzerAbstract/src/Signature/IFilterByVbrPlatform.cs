/*
 * Filter node carrying a list of VbrPlatform values under OnlyPlatforms.
 */
using System.Collections.Generic;
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface IFilterByVbrPlatform : ISignatureNode, ISignatureFilter
{
    IReadOnlyList<VbrPlatform> OnlyPlatforms { get; }
}

/*
 * Filter node with an optional ServerTypes value, imported from VbrInfo through using static.
 */
using MelneRio.Agent.LogAnalyzer.Abstractions.Vbr;
using static MelneRio.Agent.LogAnalyzer.Abstractions.Vbr.VbrInfo;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface IFilterByVbrServerType : ISignatureNode, ISignatureFilter
{
    ServerTypes? VbrServerType { get; }
}

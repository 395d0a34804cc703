/*
 * Text pattern node: named lines of text elements, which Variables() scans.
 */
using System.Collections.Generic;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface INodeTextPattern : ISignatureNode
{
    IReadOnlyList<ITextLine> Lines { get; }
    string Name { get; }
}

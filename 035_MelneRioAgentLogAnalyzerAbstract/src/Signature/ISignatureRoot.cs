/*
 * Signature root contract: descriptive fields, a format Version and the node list. Filename is its
 * only settable member.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface ISignatureRoot
{
    string TfsItem { get; }
    string Description { get; }
    DateTimeOffset? TimeStamp { get; }
    Version Format { get; }
    IReadOnlyList<ISignatureNode> Nodes { get; }
    string Filename { get; set; }
}

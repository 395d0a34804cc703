/*
 * Base node contract: an id plus the ids of the nodes it is bound to.
 */
using System.Collections.Generic;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface ISignatureNode : ISignatureNodeType
{
    SignatureNodeId Id { get; }
    IReadOnlyList<SignatureNodeId> BoundTo { get; }
}

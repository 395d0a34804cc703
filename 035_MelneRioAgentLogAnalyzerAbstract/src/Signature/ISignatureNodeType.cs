/*
 * Exposes the NodeType value that the node converter uses to pick a concrete class.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface ISignatureNodeType
{
    SignatureNodeType NodeType { get; }
}

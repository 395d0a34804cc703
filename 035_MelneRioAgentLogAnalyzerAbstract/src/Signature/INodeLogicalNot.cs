namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
/// <summary>
/// Negation of the node bound to it.
/// </summary>
public interface INodeLogicalNot : ISignatureNode
{
}

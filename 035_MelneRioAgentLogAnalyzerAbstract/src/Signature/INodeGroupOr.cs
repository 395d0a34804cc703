namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
/// <summary>
/// Group node that holds when any node bound to it holds.
/// </summary>
public interface INodeGroupOr : ISignatureNode
{
}

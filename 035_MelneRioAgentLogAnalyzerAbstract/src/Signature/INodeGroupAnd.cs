namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
/// <summary>
/// Group node that holds when all the nodes bound to it hold.
/// </summary>
public interface INodeGroupAnd : ISignatureNode
{
}

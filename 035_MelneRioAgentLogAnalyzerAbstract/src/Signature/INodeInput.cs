/*
 * Input node contract that adds only a Name to the base node.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface INodeInput : ISignatureNode
{
    string Name { get; }
}

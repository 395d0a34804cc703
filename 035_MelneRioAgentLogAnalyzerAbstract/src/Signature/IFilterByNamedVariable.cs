/*
 * Filter node holding a variable name, a value and a NamedVariableMatchMode; Variables() reads its
 * VariableValue.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface IFilterByNamedVariable : ISignatureNode, ISignatureFilter
{
    SignatureVariableName VariableName { get; }
    string VariableValue { get; }
    NamedVariableMatchMode MatchMode { get; }
}

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
/// <summary>
/// Marks the filter kinds of a rule.
/// </summary>
public interface ISignatureFilter
{
}

/*
 * Filter node carrying a file name mask and an optional single-file flag.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
public interface IFilterByLogFileName : ISignatureNode, ISignatureFilter
{
    string FilenameMask { get; }
    bool? SingleFileOnly { get; }
}

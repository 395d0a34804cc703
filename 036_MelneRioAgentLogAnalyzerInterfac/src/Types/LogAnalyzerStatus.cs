/*
 * Health levels reported through LogAnalyzerInfo.AnalyzerStatus, from Healthy to Failed.
 */
namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum LogAnalyzerStatus
    {
        Healthy,
        Warning,
        Failed
    }
}

/*
 * Choices for where an analysis job runs, set through AnalysisJobConfig.Placement.
 */
namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    public enum AnalysisPlacement
    {
        Local,
        OnMaster
    }
}

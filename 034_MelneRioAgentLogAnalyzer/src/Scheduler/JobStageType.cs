/*
 * Numbers the kinds of job stage: generic stage, state and message kinds first, then the analysis
 * job's stages at 7 to 11.
 */
namespace MelneRio.Agent.LogAnalyzer.Scheduler;

public enum JobStageType
{
    Default = 0,
    Stage = 1,
    StateChange = 2,
    InfoMessage = 3,
    FailMessage = 4,
    CancelByRequest = 5,
    FinishMessage = 6,
    // The stages of an analysis job (Jobs/AnalyzeLogs).
    PrepairingLocalJob = 7,
    PrepairingRemoteJob = 8,
    PreparingTask = 9,
    LogDownloading = 10,
    LogAnalyzing = 11,
}

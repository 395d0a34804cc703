using MelneRio.Agent.LogAnalyzer.Db;
using MelneRio.Agent.LogAnalyzer.Interface.Types;
using MelneRio.Agent.LogAnalyzer.States;

namespace MelneRio.Agent.LogAnalyzer;

/// <summary>
/// The state the satellite's jobs and contracts share: the stored analysis results and matches, and the health of
/// the analyzer that its contract reports.
/// </summary>
public class LogAnalyzerServiceController
{
    public LogAnalyzerServiceController(PackageStorageAdapter packageStorage)
    {
        AnalyzerState = new AnalyzerState(packageStorage);
    }

    public AnalyzerState AnalyzerState { get; }

    public LogAnalyzerStatus Status { get; private set; } = LogAnalyzerStatus.Healthy;

    public string StatusText { get; private set; } = string.Empty;

    public void SetStatus(LogAnalyzerStatus status, string text)
    {
        Status = status;
        StatusText = text ?? string.Empty;
    }
}

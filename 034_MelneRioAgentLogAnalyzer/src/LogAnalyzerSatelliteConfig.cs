using MelneRio.Agent.Core;

namespace MelneRio.Agent.LogAnalyzer;

/// <summary>
/// The satellite's configuration; the analyzer's own settings are the "LogAnalyzer" section (LogAnalyzerCoreSettings).
/// </summary>
public class LogAnalyzerSatelliteConfig : SatelliteConfig
{
}

using Serilog.Core;
using Serilog.Events;

namespace MelneRio.Collector.Vbm;

/// <summary>
/// Marks every log event of a sync with the host it runs for (property HostId).
/// </summary>
internal sealed class SemanticLogScope(Guid hostId) : ILogEventEnricher
{
    public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory) =>
        logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("HostId", hostId));
}

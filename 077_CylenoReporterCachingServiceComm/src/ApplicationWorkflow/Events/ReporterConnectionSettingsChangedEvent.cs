namespace Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow.Events;

/// <summary>
/// Событие об изменении настроек подключения к репортеру.
/// </summary>
public sealed class ReporterConnectionSettingsChangedEvent : IApplicationWorkflowEvent { }

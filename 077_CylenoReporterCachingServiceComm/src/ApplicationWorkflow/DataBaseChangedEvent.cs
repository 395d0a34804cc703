namespace Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;

/// <summary>
/// Событие с информацией об установке/удаления строки подключения к базе данных
/// </summary>
public sealed class DataBaseChangedEvent : IApplicationWorkflowEvent { }

namespace Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;

/// <summary>
/// Событие жизненного цикла приложения (marks an application workflow event).
/// </summary>
public interface IApplicationWorkflowEvent { }

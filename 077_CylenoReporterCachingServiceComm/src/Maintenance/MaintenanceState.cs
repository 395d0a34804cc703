namespace Cyleno.Reporter.CachingService.Common.Models.Maintenance;

/// <summary>
/// Only Completed means normal operation; the last three states are steps of an ongoing database
/// change, in this order.
/// </summary>
public enum MaintenanceState
{
    /// <summary>
    /// Saved database connection string was validated and successfully connected to the database.
    /// </summary>
    Completed,

    /// <summary>
    /// Database connection string is missing. Maintenance window is waiting for a valid database connection string.
    /// </summary>
    WaitingForConnectionString,

    /// <summary>
    /// In progress state while stopping all background processing and waiting for the compeltion of those processes.
    /// </summary>
    PreparationForMaintenance,

    /// <summary>
    /// In progress state while rebuilding the database according to the EF core model.
    /// </summary>
    DatabasePreparation,

    /// <summary>
    /// In progress state while recreating the infrastructure collector hub in response to the database changes.
    /// </summary>
    CollectorRestarting,

    // The states below are the ones the service (082) and its Web API (083) set and check; normal operation
    // (maintenance switched off) is Completed.
    EnabledOnApplicationStart = CollectorRestarting + 1,
    DatabaseConnectionEstablished,
    DbConnectionOffline,
    Misconfigured,
    DbMigration,
    DatabaseInitializing
}

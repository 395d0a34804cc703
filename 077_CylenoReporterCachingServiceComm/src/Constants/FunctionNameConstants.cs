namespace Cyleno.Reporter.CachingService.Common.Models.Constants;

/// <summary>
/// Names of database functions called by name; changing a value here must match the function name
/// in the database exactly.
/// </summary>
public static class FunctionNameConstants
{
    /// <summary>
    ///     The name of the function to get collector input parameters.
    /// </summary>
    public const string GetInputParameters = "rsrp_common_get_input_parameters";

    /// <summary>
    ///     The name of the function to get data from WorkloadProtectionHistory dataset.
    /// </summary>
    public const string WorkloadProtectionHistory = "rsrp_backup_vmandcomputerprotectionhistory";

    /// <summary>
    ///     The name of the function to get data from BackupInfrastructureAudit dataset.
    /// </summary>
    public const string BackupInfrastructureAudit = "rsrp_backup_infrastructureaudit";

    /// <summary>
    ///     The name of the function to get data from BackupObjectChangeTracking dataset.
    /// </summary>
    public const string BackupObjectChangeTracking = "rsrp_backup_objectschangetracking";
    
    /// <summary>
    ///     The name of the function to get data from OH_Job_History dataset.
    /// </summary>
    public const string JobHistory = "rsrp_backup_jobhistoricalinformation";
    
    /// <summary>
    ///     The name of the function to get data from BackupBilling dataset.
    /// </summary>
    public const string BackupBilling = "rsrp_backup_billing";
    
    /// <summary>
    ///     The name of the function to delete billing data by retention.
    /// </summary>
    public const string DeleteBillingDataByRetention = "rsrp_delete_billing_data_by_retention";
}

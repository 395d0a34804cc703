namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
/// Настройки сборщика данных для инфраструктурных данных.
/// </summary>
public class InfrastructureCollectorSettings : IInfrastructureCollectorSettings
{
    /// <summary>
    /// Holds only the infrastructure type, with no Id, time range or collection state.
    /// </summary>
    public EInfrastructureType InfrastructureType { get; set; }
}

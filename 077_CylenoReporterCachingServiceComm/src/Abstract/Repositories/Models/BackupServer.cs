namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;

/// <summary>
///     A backup server known to the Reporter (its monitor entity Id and name).
/// </summary>
public class BackupServer
{
    public long Id { get; set; }

    public string? Name { get; set; }
}

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

/// <summary>
/// Context held by a resource of the report resource storage.
/// </summary>
public interface IManagedResourceContext
{
}

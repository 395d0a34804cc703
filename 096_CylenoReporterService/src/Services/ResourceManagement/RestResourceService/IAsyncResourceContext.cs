namespace Cyleno.Reporter.Service.Services.ResourceManagement.RestResourceService;

/// <summary>
/// The context of a resource that a REST request prepares asynchronously (RestResourceManagementService).
/// </summary>
public interface IAsyncResourceContext
{
}

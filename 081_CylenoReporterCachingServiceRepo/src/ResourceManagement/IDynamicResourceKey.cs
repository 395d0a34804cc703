namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

/// <summary>
/// Key of a report resource in the resource storage; keys are compared by value.
/// </summary>
public interface IDynamicResourceKey : IEquatable<IDynamicResourceKey>
{
}

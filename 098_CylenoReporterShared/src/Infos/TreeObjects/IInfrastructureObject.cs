/*
 * Exposes an object's type as a plain int rather than as an enum.
 */
namespace Cyleno.Reporter.Shared.Infos.TreeObjects
{
    public interface IInfrastructureObject
    {
        int ObjectType { get; }
    }
}

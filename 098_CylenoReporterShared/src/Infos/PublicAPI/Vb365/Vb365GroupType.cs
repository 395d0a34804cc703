/*
 * Group kinds, tagged with the schema name Vb365GroupType. Office365 is 1, counting up to
 * DynamicDistribution at 4.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    [CustomSwaggerSchema(Name = "Vb365GroupType")]
    public enum Vb365GroupType
    {
        Unknown = -1,
        Office365 = 1,
        Security,
        Distribution,
        DynamicDistribution
    }
}

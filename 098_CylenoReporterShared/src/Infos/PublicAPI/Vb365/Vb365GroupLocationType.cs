/*
 * Two enums with the same members and numbers for where a group lives. The second is tagged with
 * the schema name Vb365GroupLocationType, and because the numbers match, a cast between the two
 * keeps each meaning.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365GroupLocationType
    {
        Unknown = -1,
        OnPremises = 1,
        Cloud,
        Hybrid
    }

    [CustomSwaggerSchema(Name = "Vb365GroupLocationType")]
    public enum Vb365GroupLocationType2
    {
        Unknown = -1,
        OnPremises = 1,
        Cloud,
        Hybrid
    }
}

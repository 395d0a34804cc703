/*
 * User kinds, tagged with the schema name Vb365UserType. O365User is 1, Shared 2 and Public 3.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    [CustomSwaggerSchema(Name = "Vb365UserType")]
    public enum Vb365UserType
    {
        Unknown = -1,
        O365User = 1,
        Shared,
        Public
    }
}

/*
 * Unknown is 0 here and -1 in ComputerPlatform, and each named platform has another number there,
 * for example MacOs 7 here and -2 there.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer
{
    [CustomSwaggerSchema(Name = "ProtectedComputerPlatform")]
    public enum ProtectedComputerPlatform
    {
        Unknown = 0,
        MicrosoftWindows = 1,
        Linux = 2,
        Custom = 3,
        IbmAix = 4,
        OracleSolaris = 5,
        Unix = 6,
        MacOs = 7,
    }
}

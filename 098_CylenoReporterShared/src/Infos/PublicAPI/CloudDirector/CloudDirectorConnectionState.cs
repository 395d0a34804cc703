/*
 * Uses Inaccessible for 2, where the other connection enums use NotResponding.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    public enum CloudDirectorConnectionState
    {
        Unknown = 0,
        Connected = 1,
        Inaccessible = 2,
    }
}

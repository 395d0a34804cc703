/*
 * Datastore kinds 0 to 6, with Unknown at 0 as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum CaldeRexDatastoreType
    {
        Unknown = 0,
        Vmfs = 1,
        Nfs = 2,
        Nas = 3,
        Cifs = 4,
        Vsan = 5,
        Vvol = 6,
    }
}

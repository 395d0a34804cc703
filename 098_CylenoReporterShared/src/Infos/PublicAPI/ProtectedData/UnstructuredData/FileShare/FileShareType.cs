/*
 * Unknown is -1 and Cifs 0, so an unset value reads as Cifs; FileShareType2 adds one to each,
 * giving Cifs 1 and HardwareFileServer 9.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    public enum FileShareType
    {
        Unknown = -1,
        Cifs = 0,
        Nfs = 1,
        CifsServer = 2,
        NfsServer = 3,
        CifsShare = 4,
        NfsShare = 5,
        SanCifsServer = 6,
        SanNfsServer = 7,
        HardwareFileServer = 8,
    }
}

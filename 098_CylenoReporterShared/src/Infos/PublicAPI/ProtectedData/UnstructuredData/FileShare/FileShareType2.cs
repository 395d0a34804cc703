namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare
{
    /// <summary>
    /// Published as FileShareType. Every value is one more than in FileShareType; for example, Nfs
    /// is 1 there and 2 here, so a plain cast does not line up.
    /// </summary>
    [CustomSwaggerSchema(Name = "FileShareType")]
    public enum FileShareType2
    {
        Unknown = 0,
        Cifs = 1,
        Nfs = 2,
        CifsServer = 3,
        NfsServer = 4,
        CifsShare = 5,
        NfsShare = 6,
        SanCifsServer = 7,
        SanNfsServer = 8,
        HardwareFileServer = 9,
        /// <summary>
        /// Members that 096's type mapping names and no file declares: their stored numbers are unknown, so they
        /// take the next free numbers.
        /// </summary>
        None = 10,
        NetApp = 11,
        EmcIsilon = 12,
        EmcVnx = 13,
        Nas = 14,
        FileSystem = 15,
        QnapQes = 16,
        Synology = 17,
        FreeNas = 18,
    }
}

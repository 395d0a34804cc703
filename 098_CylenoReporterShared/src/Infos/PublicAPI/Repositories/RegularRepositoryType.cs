/*
 * Shares 0 to 7 with BackupRepositoryType; after that, QuantumDXi 8, LinuxHardened 9 and NFS 10
 * take numbers that stand for other kinds there.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public enum RegularRepositoryType
    {
        Unknown = 0,
        MicrosoftWindows = 1,
        Linux = 2,
        SMB = 3,
        DellEMCDataDomain = 4,
        HPEStoreOnce = 5,
        ExaGrid = 6,
        Cloud = 7,
        QuantumDXi = 8,
        LinuxHardened = 9,
        NFS = 10,
    }
}

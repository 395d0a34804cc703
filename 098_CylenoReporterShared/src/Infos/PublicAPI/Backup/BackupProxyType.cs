/*
 * Proxy kinds 0 to 6; BackupProxyType2 is the same except that 5 is GeneralPurpose, not File.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum BackupProxyType
    {
        Unknown = 0,
        Evteto = 1,
        HyperV = 2,
        HyperVOffhost = 3,
        Tape = 4,
        File = 5,
        Cdp = 6,
    }
}

/*
 * Matches BackupProxyType number for number, with 5 named GeneralPurpose instead of File; its
 * attribute carries the schema name BackupProxyType.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    [CustomSwaggerSchema(Name = "BackupProxyType")]
    public enum BackupProxyType2
    {
        Unknown = 0,
        Evteto = 1,
        HyperV = 2,
        HyperVOffhost = 3,
        Tape = 4,
        GeneralPurpose = 5,
        Cdp = 6,
    }
}

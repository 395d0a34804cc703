/*
 * Lists how a proxy reaches the data, from 0 to 6, with Unknown at 0 as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum BackupProxyTransportMode
    {
        Unknown = 0,
        AutomaticProcessingMode = 1,
        DirectSANAccessProxy = 2,
        HotAddProxy = 3,
        NetworkProxy = 4,
        OnHostProxy = 5,
        OffHostProxy = 6,
    }
}

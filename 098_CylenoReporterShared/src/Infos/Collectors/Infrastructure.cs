/*
 * Collected infrastructure kinds numbered 1 to 10, with None at 0 as the default for an unset
 * field.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Collectors
{
    public enum Infrastructure
    {
        None = 0,
        EvteTo = 1,
        HyperV = 2,
        Backup = 3,
        VCloud = 4,
        CloudConnect = 5,
        Endpoint = 6,
        Nutanix = 7,
        CloudPlatformBackup = 8,
        Microsoft365Backup = 9,
        KVM = 10,
    }
}

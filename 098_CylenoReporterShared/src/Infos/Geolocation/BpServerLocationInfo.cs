/*
 * Pairs a backup server's id, name and version text with a free-text location string.
 */
namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
    public class BpServerLocationInfo
    {
        public long BackupServerId { get; set; }
        public string BackupServerName { get; set; }
        public string BackupServerVersion { get; set; }

        public string Location { get; set; }
    }
}

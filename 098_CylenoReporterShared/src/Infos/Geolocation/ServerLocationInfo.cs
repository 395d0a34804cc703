/*
 * Links a backup server id to a city id.
 */
namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
    public class ServerLocationInfo
    {
        public int BackupId { get; set; }

        public int CityId { get; set; }
    }
}

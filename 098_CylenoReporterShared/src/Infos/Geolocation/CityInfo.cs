/*
 * Describes one city by id, name and region names, with nullable latitude and longitude and a
 * custom-entry flag.
 */
namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
    public class CityInfo
    {
        public int CityId { get; set; }
        public string CityName { get; set; }
        public string RegionName { get; set; }
        public string SubRegionName { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public bool IsCustom { get; set; }
    }
}

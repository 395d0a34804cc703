/*
 * Input for creating a city, with name, region and subregion each capped at 255 characters by
 * StringLength validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
    public class CreateCityRequest
    {
        [StringLength(255)]
        public string CityName { get; set; }

        [StringLength(255)]
        public string Region { get; set; }

        [StringLength(255)]
        public string SubRegion { get; set; }

        /// <summary>
        /// Latitude and Longitude are non-nullable doubles, so an omitted value binds as 0 rather
        /// than null.
        /// </summary>
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}

using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    /// <summary> Date converter for Swagger </summary>
    public class SwaggerDateConverter : IsoDateTimeConverter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SwaggerDateConverter()
        {
            // Dates are written date-only, for example 2020-03-05, with no time part.
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}

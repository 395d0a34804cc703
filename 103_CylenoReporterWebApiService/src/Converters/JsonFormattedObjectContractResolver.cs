/*
 * A Newtonsoft.Json contract resolver that camel-cases property names but leaves dictionary keys,
 * extension data names and explicitly set names as written.
 */
using Newtonsoft.Json.Serialization;

namespace Cyleno.Reporter.WebApiService.Converters;

public class JsonFormattedObjectContractResolver : DefaultContractResolver
{
    public JsonFormattedObjectContractResolver()
    {
        NamingStrategy = new CamelCaseNamingStrategy
        {
            ProcessDictionaryKeys = false,
            OverrideSpecifiedNames = false,
            ProcessExtensionDataNames = false
        };
    }
}

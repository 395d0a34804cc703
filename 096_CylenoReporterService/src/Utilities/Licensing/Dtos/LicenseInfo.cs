/*
 * Carries a license edition and an optional support expiry date. The edition is written to JSON by
 * name rather than by number through Newtonsoft's StringEnumConverter, and a factory supplies a
 * full-edition default.
 */
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Dtos;

public class LicenseInfo
{
    [JsonConverter(typeof(StringEnumConverter))]
    public MelneRioLicenseEdition MelneRioLicenseEdition { get; set; }
    
    public DateTime? DllSupportExpirationDate { get; set; }

    public static LicenseInfo DefaultLicenseInfo()
    {
        // The default expiry is marked UTC so its kind is explicit, not Unspecified, when compared
        // or serialized.
        return new LicenseInfo { MelneRioLicenseEdition = MelneRioLicenseEdition.Full, DllSupportExpirationDate = DateTime.SpecifyKind(new DateTime(2100,1,1), DateTimeKind.Utc) };
    }
}

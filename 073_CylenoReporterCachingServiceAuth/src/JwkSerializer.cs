/*
 * Converts JSON Web Keys to and from plain JSON text or base64url-encoded JSON. The authorization
 * manager reads stored reporter keys in both forms.
 */
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.Authentication;

public static class JwkSerializer
{
    public static string ToJson(this JsonWebKey key)
    {
        return JsonConvert.SerializeObject(key);
    }

    public static JsonWebKey FromJson(string serializedKey)
    {
        // A JSON "null" deserializes to null and throws ArgumentException, with the parameter name
        // as its message.
        return JsonConvert.DeserializeObject<JsonWebKey>(serializedKey) ?? throw new ArgumentException(nameof(serializedKey));
    }

    public static string ToBase64(JsonWebKey key)
    {
        // The key is serialized to JSON first, then the JSON text is base64url-encoded, so
        // FromBase64 must reverse both steps in order.
        return Base64UrlEncoder.Encode(JsonConvert.SerializeObject(key));
    }

    public static JsonWebKey FromBase64(string base64Key)
    {
        return JsonConvert.DeserializeObject<JsonWebKey>(Base64UrlEncoder.Decode(base64Key)) ?? throw new ArgumentException(nameof(base64Key));
    }
}

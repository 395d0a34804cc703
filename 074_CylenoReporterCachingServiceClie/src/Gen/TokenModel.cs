using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class TokenModel
    {
        [Newtonsoft.Json.JsonConstructor]
        public TokenModel(System.DateTime expires, System.DateTime issued, string access_token, int expires_in, string refresh_token, string token_type)
        {
            Access_token = access_token;
            Token_type = token_type;
            Refresh_token = refresh_token;
            Expires_in = expires_in;
            Issued = issued;
            Expires = expires;
        }

        [JsonPropertyName("access_token")]
        [Required(AllowEmptyStrings = true)]
        public string Access_token { get; }

        [JsonPropertyName("token_type")]
        [Required(AllowEmptyStrings = true)]
        public string Token_type { get; }

        [JsonPropertyName("refresh_token")]
        [Required(AllowEmptyStrings = true)]
        public string Refresh_token { get; }

        [JsonPropertyName("expires_in")]
        public int Expires_in { get; }

        [JsonPropertyName(".issued")]
        [Required(AllowEmptyStrings = true)]
        public System.DateTime Issued { get; }

        [JsonPropertyName(".expires")]
        [Required(AllowEmptyStrings = true)]
        public System.DateTime Expires { get; }
    }
}

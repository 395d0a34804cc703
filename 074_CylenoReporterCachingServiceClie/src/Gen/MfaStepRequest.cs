using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class MfaStepRequest
    {
        [Newtonsoft.Json.JsonConstructor]
        public MfaStepRequest(string description, string mfa_token)
        {
            Mfa_token = mfa_token;
            Description = description;
        }

        [JsonPropertyName("mfa_token")]
        [Required(AllowEmptyStrings = true)]
        public string Mfa_token { get; }

        [JsonPropertyName("description")]
        public string Description { get; }
    }
}

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal class Error
    {
        [Newtonsoft.Json.JsonConstructor]
        public Error(System.Collections.Generic.IDictionary<string, string> additionalProperties, ErrorCode errorCode, string message, string resourceId)
        {
            ErrorCode = errorCode;
            Message = message;
            ResourceId = resourceId;
            AdditionalProperties = additionalProperties;
        }

        [JsonPropertyName("errorCode")]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ErrorCode ErrorCode { get; }

        [JsonPropertyName("message")]
        [Required(AllowEmptyStrings = true)]
        public string Message { get; }

        [JsonPropertyName("resourceId")]
        public string ResourceId { get; }

        [JsonPropertyName("additionalProperties")]
        public IDictionary<string, string> AdditionalProperties { get; }
    }
}

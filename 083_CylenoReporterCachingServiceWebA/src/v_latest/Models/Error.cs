/*
 * Describes an error body: a code, a message, a resource id string and free-form string-to-string
 * properties. The nested EErrorCode is written by StringEnumConverter as its EnumMember value,
 * which here always matches the member name. Its numbering runs from 1 to 12, so zero names no
 * code.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class Error
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EErrorCode
        {
            [EnumMember(Value = "AccessDenied")]
            AccessDenied = 1,
        
            [EnumMember(Value = "ExpiredToken")]
            ExpiredToken = 2,
        
            [EnumMember(Value = "InvalidToken")]
            InvalidToken = 3,

            [EnumMember(Value = "InvalidURI")]
            InvalidURI = 4,

            [EnumMember(Value = "MethodNotAllowed")]
            MethodNotAllowed = 5,

            [EnumMember(Value = "NotFound")]
            NotFound = 6,

            [EnumMember(Value = "NotImplemented")]
            NotImplemented = 7,

            [EnumMember(Value = "ServiceUnavailable")]
            ServiceUnavailable = 8,

            [EnumMember(Value = "UnexpectedContent")]
            UnexpectedContent = 9,
            
            [EnumMember(Value = "UnknownError")]
            UnknownError = 10,

            [EnumMember(Value = "TooManyRequests")]
            TooManyRequests = 11,

            /// <summary>
            /// A new code needs its own number and EnumMember value. The value, not the member
            /// name, fixes the JSON text, so renaming a member alone leaves the string clients
            /// receive unchanged.
            /// </summary>
            [EnumMember(Value = "RequestTimeout")]
            RequestTimeout = 12
        }

        [JsonConstructor]
        public Error()
        {
        }

        public Error(EErrorCode errorCode, string message, string resourceId, Dictionary<string, string> additionalProperties)
        {
            ErrorCode = errorCode;
            Message = message;
            ResourceId = resourceId;
            AdditionalProperties = additionalProperties;
        }

        [DataMember(Name = "errorCode")]
        public EErrorCode ErrorCode { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        /// <summary>
        /// A string, not a Guid, so any text is accepted; it is null when the key is absent.
        /// </summary>
        [DataMember(Name = "resourceId")]
        public string ResourceId { get; set; }

        [DataMember(Name = "additionalProperties")]
        public Dictionary<string, string> AdditionalProperties { get; set; }
    }
}

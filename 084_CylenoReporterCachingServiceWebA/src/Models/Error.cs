using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Cyleno.Reporter.CachingService.WebApi.Framework.Common.Models;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Models
{
   /// <summary>
   /// The error body of the web API, written as JSON or XML: a code sent by name and a message.
   /// </summary>
   [DataContract]
   public class Error
   {
      /// <summary>
      /// Codes are written by the EnumMember names below, not by number. Renaming a member or its
      /// value changes the wire form.
      /// </summary>
      [JsonConverter(typeof(StringEnumConverter))]
      public enum ErrorCodeEnum
      {
         /// <summary>
         /// Numbering starts at 1, so an unset ErrorCode of 0 matches no member.
         /// </summary>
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

         [EnumMember(Value = "RequestTimeout")]
         RequestTimeout = 12
      }

      [JsonConstructor]
      public Error()
      {
      }

      /// <summary>
      /// ResourceId and AdditionalProperties stay null.
      /// </summary>
      public Error(ErrorCodeEnum errorCode, string message)
         : this(errorCode, message, null, null)
      {
      }

      public Error(ErrorCodeEnum errorCode, string message, string resourceId, XmlSerializableDictionary<string, string> additionalProperties)
      {
         ErrorCode = errorCode;
         Message = message;
         ResourceId = resourceId;
         AdditionalProperties = additionalProperties;
      }

      [DataMember(Name = "errorCode")]
      [JsonProperty("errorCode")]
      public ErrorCodeEnum ErrorCode { get; set; }

      [DataMember(Name = "message")]
      [JsonProperty("message")]
      public string Message { get; set; }

      [DataMember(Name = "resourceId")]
      [JsonProperty("resourceId")]
      public string ResourceId { get; set; }

      [DataMember(Name = "additionalProperties")]
      [JsonProperty("additionalProperties")]
      public XmlSerializableDictionary<string, string> AdditionalProperties { get; set; }
   }
}

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    /// <summary>
    /// Error reply body with a code, message, optional resource id and extra key-value details.
    /// </summary>
    [DataContract]
    public class Error
    {
        /// <summary>
        /// Defines ErrorCode
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]        public enum EErrorCode
        {
            /// <summary>
            /// Enum AccessDenied for value: AccessDenied
            /// </summary>
            [EnumMember(Value = "AccessDenied")]            AccessDenied = 1,

            /// <summary>
            /// Enum ExpiredToken for value: ExpiredToken
            /// </summary>
            [EnumMember(Value = "ExpiredToken")]            ExpiredToken = 2,

            /// <summary>
            /// Enum InvalidToken for value: InvalidToken
            /// </summary>
            [EnumMember(Value = "InvalidToken")]            InvalidToken = 3,

            /// <summary>
            /// Enum InvalidURI for value: InvalidURI
            /// </summary>
            [EnumMember(Value = "InvalidURI")]            InvalidURI = 4,

            /// <summary>
            /// Enum MethodNotAllowed for value: MethodNotAllowed
            /// </summary>
            [EnumMember(Value = "MethodNotAllowed")]            MethodNotAllowed = 5,

            /// <summary>
            /// Enum NotFound for value: NotFound
            /// </summary>
            [EnumMember(Value = "NotFound")]            NotFound = 6,

            /// <summary>
            /// Enum NotImplemented for value: NotImplemented
            /// </summary>
            [EnumMember(Value = "NotImplemented")]            NotImplemented = 7,

            /// <summary>
            /// Enum ServiceUnavailable for value: ServiceUnavailable
            /// </summary>
            [EnumMember(Value = "ServiceUnavailable")]            ServiceUnavailable = 8,

            /// <summary>
            /// Enum UnexpectedContent for value: UnexpectedContent
            /// </summary>
            [EnumMember(Value = "UnexpectedContent")]            UnexpectedContent = 9,

            /// <summary>
            /// Enum UnknownError for value: UnknownError
            /// </summary>
            [EnumMember(Value = "UnknownError")]            UnknownError = 10,

            /// <summary>
            /// Enum TooManyRequests for value: TooManyRequests
            /// </summary>
            [EnumMember(Value = "TooManyRequests")]            TooManyRequests = 11,

            /// <summary>
            /// Enum RequestTimeout for value: RequestTimeout
            /// </summary>
            [EnumMember(Value = "RequestTimeout")]            RequestTimeout = 12
        }

        /// <summary>
        /// Gets or Sets ErrorCode
        /// </summary>
        [DataMember(Name="errorCode")]        public EErrorCode? ErrorCode { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Error" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public Error()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Error" /> class.
        /// </summary>
        public Error(EErrorCode? errorCode, string message, string resourceId, Dictionary<string, string> additionalProperties)        {
            // A null code builds an instance that ErrorValidator rejects.
            ErrorCode = errorCode;
            Message = message;
            // ResourceId and AdditionalProperties are optional; the validator places no rule on
            // them.
            ResourceId = resourceId;
            // The dictionary is stored by reference, so later changes by the caller show in the
            // reply.
            AdditionalProperties = additionalProperties;
        }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="message")]        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets ResourceId
        /// </summary>
        [DataMember(Name="resourceId")]        public string ResourceId { get; set; }

        /// <summary>
        /// Gets or Sets AdditionalProperties
        /// </summary>
        [DataMember(Name="additionalProperties")]        public Dictionary<string, string> AdditionalProperties { get; set; }
    }
}

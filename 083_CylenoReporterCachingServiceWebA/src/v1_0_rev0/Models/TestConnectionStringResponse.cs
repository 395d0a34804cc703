using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    /// <summary>
    /// Outcome of a database connection test, with a free-text message.
    /// </summary>
    [DataContract]
    public class TestConnectionStringResponse
    {
        /// <summary>
        /// Defines Result
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum EResult
        {
            /// <summary>
            /// Enum Ok for value: Ok
            /// </summary>
            [EnumMember(Value = "Ok")]
            Ok = 1,

            /// <summary>
            /// Enum Warning for value: Warning
            /// </summary>
            [EnumMember(Value = "Warning")]
            Warning = 2,

            /// <summary>
            /// Enum Fail for value: Fail
            /// </summary>
            [EnumMember(Value = "Fail")]
            Fail = 3
        }

        /// <summary>
        /// Gets or Sets Result
        /// </summary>
        [DataMember(Name="result")]
        public EResult? Result { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TestConnectionStringResponse" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TestConnectionStringResponse()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TestConnectionStringResponse" /> class.
        /// </summary>
        public TestConnectionStringResponse(EResult? result, string message)
        {
            // A null result builds an instance that the validator rejects.
            Result = result;
            Message = message;
        }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="message")]
        public string Message { get; set; }
    }
}

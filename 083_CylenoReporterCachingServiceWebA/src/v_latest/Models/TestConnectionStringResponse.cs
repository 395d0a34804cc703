/*
 * Pairs a result of Ok, Warning or Fail with a message text. The nested EResult is written as
 * those strings by StringEnumConverter, and its numbering starts at 1, so zero names no result.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[DataContract]
public class TestConnectionStringResponse
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EResult
    {
        [EnumMember(Value = "Ok")]
        Ok = 1,

        [EnumMember(Value = "Warning")]
        Warning = 2,

        [EnumMember(Value = "Fail")]
        Fail = 3
    }

    [DataMember(Name = "result")]
    public EResult Result { get; set; }

    /// <summary>
    /// Null when the message key is absent; the constructor stores whatever text it is given.
    /// </summary>
    [DataMember(Name = "message")]
    public string Message { get; set; }

    [JsonConstructor]
    public TestConnectionStringResponse()
    {
    }

    public TestConnectionStringResponse(EResult result, string message)
    {
        Result = result;
        Message = message;
    }
}

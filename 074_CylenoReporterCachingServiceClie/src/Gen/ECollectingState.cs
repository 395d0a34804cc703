using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum ECollectingState
    {

        [EnumMember(Value = @"NotCollected")]
        NotCollected = 0,

        [EnumMember(Value = @"Collecting")]
        Collecting = 1,

        [EnumMember(Value = @"Collected")]
        Collected = 2,

        [EnumMember(Value = @"Failed")]
        Failed = 3,

    }
}

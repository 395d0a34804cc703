using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum ELoginGrantType
    {

        [EnumMember(Value = @"password")]
        Password = 0,

        [EnumMember(Value = @"refresh_token")]
        Refresh_token = 1,

        [EnumMember(Value = @"authorization_code")]
        Authorization_code = 2,

        [EnumMember(Value = @"mfa")]
        Mfa = 3,

    }
}

using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.Client.RestClient.Gen
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    internal enum ErrorCode
    {

        [EnumMember(Value = @"AccessDenied")]
        AccessDenied = 0,

        [EnumMember(Value = @"ExpiredToken")]
        ExpiredToken = 1,

        [EnumMember(Value = @"InvalidToken")]
        InvalidToken = 2,

        [EnumMember(Value = @"InvalidURI")]
        InvalidURI = 3,

        [EnumMember(Value = @"MethodNotAllowed")]
        MethodNotAllowed = 4,

        [EnumMember(Value = @"NotFound")]
        NotFound = 5,

        [EnumMember(Value = @"NotImplemented")]
        NotImplemented = 6,

        [EnumMember(Value = @"ServiceUnavailable")]
        ServiceUnavailable = 7,

        [EnumMember(Value = @"UnexpectedContent")]
        UnexpectedContent = 8,

        [EnumMember(Value = @"UnknownError")]
        UnknownError = 9,

        [EnumMember(Value = @"TooManyRequests")]
        TooManyRequests = 10,

        [EnumMember(Value = @"RequestTimeout")]
        RequestTimeout = 11,

    }
}

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

using FluentValidation;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    /// <summary>
    /// Login request body; the JSON names use snake case to match token endpoint conventions.
    /// </summary>
    [DataContract]
    public class TokenLoginSpec
    {
        /// <summary>
        /// Only the grant type is required by the validator; which other fields are needed depends
        /// on it, and that is not checked here.
        /// </summary>
        [DataMember(Name = "grant_type")]
        public ELoginGrantType? GrantType { get; set; }

        /// <summary>
        /// Used by Json.NET; all properties stay null until set from the payload.
        /// </summary>
        [JsonConstructor]
        public TokenLoginSpec()
        { }

        /// <summary>
        /// Every argument is stored as given with no cross-checks, so any mix of credentials can be
        /// built.
        /// </summary>
        public TokenLoginSpec(ELoginGrantType? grantType, string username, string password, string refreshToken, string code, string mfaToken, string mfaCode, bool? useShortTermRefresh)

        {
            // Null leaves the grant type unset, which the validator then rejects.
            GrantType = grantType;
            Username = username;
            Password = password;
            RefreshToken = refreshToken;
            Code = code;
            // MfaToken and MfaCode belong to the second MFA step and are null on the first login
            // call.
            MfaToken = mfaToken;
            MfaCode = mfaCode;
            // Null here is distinct from false, because the property is nullable and no default is
            // applied.
            UseShortTermRefresh = useShortTermRefresh;
        }

        /// <summary>
        /// [Optional]Login by specifying the username or domainuser.
        /// </summary>
        /// <value>[Optional]Login by specifying the username or domainuser.</value>
        [DataMember(Name = "username")]
        public string Username { get; set; }

        /// <summary>
        /// [Optional]Login using password with username(&#039;Password&#039; grant type).
        /// </summary>
        /// <value>[Optional]Login using password with username(&#039;Password&#039; grant type).</value>
        [DataMember(Name = "password")]
        public string Password { get; set; }

        /// <summary>
        /// [Optional]Login using a refresh token received during a previous API call(&#039;Refresh Token&#039; grant type).
        /// </summary>
        /// <value>[Optional]Login using a refresh token received during a previous API call(&#039;Refresh Token&#039; grant type).</value>
        [DataMember(Name = "refresh_token")]
        public string RefreshToken { get; set; }

        /// <summary>
        /// [Optional]Second MFA step login with code received on the previous response(&#039;QR Code&#039;, &#039;Sms&#039; grant types).
        /// </summary>
        /// <value>[Optional]Second MFA step login with code received on the previous response(&#039;QR Code&#039;, &#039;Sms&#039; grant types).</value>
        [DataMember(Name = "code")]
        public string Code { get; set; }

        /// <summary>
        /// [Optional]Second MFA step login with the token received on the previous response(&#039;QR Code&#039;, &#039;Sms&#039; grant types).
        /// </summary>
        /// <value>[Optional]Second MFA step login with the token received on the previous response(&#039;QR Code&#039;, &#039;Sms&#039; grant types).</value>
        [DataMember(Name = "mfa_token")]
        public string MfaToken { get; set; }

        /// <summary>
        /// [Optional]Second MFA step login with the verification code(for personal MFA account type).
        /// </summary>
        /// <value>[Optional]Second MFA step login with the verification code(for personal MFA account type).</value>
        [DataMember(Name = "mfa_code")]
        public string MfaCode { get; set; }

        /// <summary>
        /// [Optional]Show short term refresh token(of default duration(15 minutes)) in the response and use it to refresh expired access token while awaiting MFA code;The short term refresh token is&#x2F;was intended to be used only when customer uses proxy authentication through server side code;The short term refresh token is automatically revoked after first usage.
        /// </summary>
        /// <value>[Optional]Show short term refresh token(of default duration(15 minutes)) in the response and use it to refresh expired access token while awaiting MFA code;The short term refresh token is&#x2F;was intended to be used only when customer uses proxy authentication through server side code;The short term refresh token is automatically revoked after first usage.</value>
        [DataMember(Name = "use_short_term_refresh")]
        public bool? UseShortTermRefresh { get; set; }
    }
}

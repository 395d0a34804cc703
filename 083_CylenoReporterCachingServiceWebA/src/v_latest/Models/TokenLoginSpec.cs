using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    /// <summary>
    /// The form of a token request; the same shape as the v1_0_rev0 model.
    /// </summary>
    [DataContract]
    public class TokenLoginSpec
    {
        [JsonConstructor]
        public TokenLoginSpec()
        { }

        /// <summary>
        /// Nullable, so a request without grant_type stays null instead of taking the enum's
        /// default member.
        /// </summary>
        [DataMember(Name = "grant_type")]
        public ELoginGrantType? GrantType { get; set; }

        [DataMember(Name = "username")]
        public string Username { get; set; }

        [DataMember(Name = "password")]
        public string Password { get; set; }

        [DataMember(Name = "refresh_token")]
        public string RefreshToken { get; set; }

        [DataMember(Name = "code")]
        public string Code { get; set; }

        [DataMember(Name = "mfa_token")]
        public string MfaToken { get; set; }

        [DataMember(Name = "mfa_code")]
        public string MfaCode { get; set; }

        /// <summary>
        /// Nullable, so a request without the flag stays null rather than false.
        /// </summary>
        [DataMember(Name = "use_short_term_refresh")]
        public bool? UseShortTermRefresh { get; set; }
    }
}

using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    /// <summary>
    /// An issued token pair; the same shape as the v1_0_rev0 model.
    /// </summary>
    [DataContract]
    public class TokenModel
    {
        [JsonConstructor]
        public TokenModel()
        { }

        /// <summary>
        /// Stores the arguments as given. The parameterless constructor is the one used for
        /// deserialization.
        /// </summary>
        public TokenModel(string accessToken, string tokenType, string refreshToken, int? expiresIn, DateTime? issued, DateTime? expires)
        {
            AccessToken = accessToken;
            TokenType = tokenType;
            RefreshToken = refreshToken;
            ExpiresIn = expiresIn;
            Issued = issued;
            Expires = expires;
        }

        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        [DataMember(Name = "token_type")]
        public string TokenType { get; set; }

        [DataMember(Name = "refresh_token")]
        public string RefreshToken { get; set; }

        [DataMember(Name = "expires_in")]
        public int? ExpiresIn { get; set; }

        /// <summary>
        /// The leading dots are part of the wire names ".issued" and ".expires"; renaming either
        /// changes the JSON that clients read.
        /// </summary>
        [DataMember(Name = ".issued")]
        public DateTime? Issued { get; set; }

        [DataMember(Name = ".expires")]
        public DateTime? Expires { get; set; }
    }
}

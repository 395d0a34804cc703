/*
 * Carries a multi-factor token and a description text.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models
{
    [DataContract]
    public class MfaStepRequest
    {
        [JsonConstructor]
        public MfaStepRequest()
        {
        }

        public MfaStepRequest(string mfaToken, string description)
        {
            MfaToken = mfaToken;
            Description = description;
        }

        /// <summary>
        /// Keyed "mfa_token" in snake case, unlike the camelCase keys elsewhere; the DataMember
        /// name fixes the key, so renaming the property leaves the wire key unchanged.
        /// </summary>
        [DataMember(Name = "mfa_token")]
        public string MfaToken { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }
    }
}

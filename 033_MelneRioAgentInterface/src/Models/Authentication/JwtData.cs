/*
 * Holds JWT claims, mapped by DataMember names to the keys jti, iss, sub, aud, exp, iat and nbf,
 * plus loc and cid. The time claims are Unix seconds stored as int and converted to UTC DateTime
 * on demand. IsExpired compares only the expiry claim with the current time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelneRio.Agent.Interface.Models.Authentication
{
    [DataContract]
    public struct JwtData
    {
        [DataMember(Name = "jti")]
        public Guid Id;

        [DataMember(Name = "iss")]
        public string Issuer;

        [DataMember(Name = "sub")]
        public Guid CompanyId;

        [DataMember(Name = "loc")]
        public Guid? LocationId;

        [DataMember(Name = "aud")]
        public string Audience;

        [DataMember(Name = "exp")]
        public int NotAfterUnixTime;

        [DataMember(Name = "iat")]
        public int IssuedAtUnixTime;

        [DataMember(Name = "nbf")]
        public int NotBeforeUnixTime;

        [DataMember(Name = "cid")]
        public string ConnectionIdentity;

        /// <summary>
        /// Has no DataMember attribute, so DataContract serializers skip it.
        /// </summary>
        public Dictionary<string, object>? Extra;

        public DateTime GetNotAfterTime()
        {
            // An unset value of 0 maps to the Unix epoch, so a token with no expiry counts as
            // expired.
            return DateTimeOffset.FromUnixTimeSeconds(NotAfterUnixTime).UtcDateTime;
        }

        public DateTime GetIssuedAtTime()
        {
            return DateTimeOffset.FromUnixTimeSeconds(IssuedAtUnixTime).UtcDateTime;
        }

        public DateTime GetNotBeforeTime()
        {
            return DateTimeOffset.FromUnixTimeSeconds(NotBeforeUnixTime).UtcDateTime;
        }

        public bool IsExpired()
        {
            // Strict less-than: a token is still valid at exactly its expiry second. The
            // not-before time is not checked here.
            return GetNotAfterTime() < DateTime.UtcNow;
        }

        public override string ToString()
        {
            // Issuer and time claims are left out of this text.
            return $"Token, company id: {CompanyId}, location id: {LocationId}, credential id: {Id}, audience: {Audience}, connection id: {ConnectionIdentity}";
        }
    }
}

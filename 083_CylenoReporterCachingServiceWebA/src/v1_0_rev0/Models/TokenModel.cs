using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;
using System;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    /// <summary>
    /// Token reply; JSON names follow token endpoint conventions, with dot-prefixed names for the
    /// issue and expiry times.
    /// </summary>
    [DataContract]
    public class TokenModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TokenModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TokenModel()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TokenModel" /> class.
        /// </summary>
        public TokenModel(string accessToken, string tokenType, string refreshToken, int? expiresIn, DateTime? issued, DateTime? expires)        {
            // Values are stored as given; ExpiresIn is not derived from Issued and Expires here,
            // so they can disagree.
            AccessToken = accessToken;
            TokenType = tokenType;
            RefreshToken = refreshToken;
            ExpiresIn = expiresIn;
            // If Issued is 10:00 UTC and Expires is 11:00 UTC, a consistent ExpiresIn at issue
            // time is 3600.
            Issued = issued;
            Expires = expires;

        }

        /// <summary>
        /// Title# Gets or sets the access token.
        /// 
        /// The value of this property depends on the authentication type specified in TokenType.
        /// Remarks# The value of this property depends on the authentication type specified in TokenType.Gets or sets the access token.
        /// 
        /// The value of this property depends on the authentication type specified in TokenType.
        /// </summary>
        [DataMember(Name="access_token")]        public string AccessToken { get; set; }

        /// <summary>
        /// Title# Gets or sets the type of Authentication.
        /// 
        /// This parameter defines the type of authentication used to access resources on the server.
        /// The possible values are:
        /// Remarks# This parameter defines the type of authentication used to access resources on the server.
        /// The possible values are:Gets or sets the type of Authentication.
        /// 
        /// This parameter defines the type of authentication used to access resources on the server.
        /// The possible values are:
        /// </summary>
        [DataMember(Name="token_type")]        public string TokenType { get; set; }

        /// <summary>
        /// Gets or sets the refresh token.
        /// </summary>
        [DataMember(Name="refresh_token")]        public string RefreshToken { get; set; }

        /// <summary>
        /// Title# Use this type to get seconds until the current access token expires.
        /// 
        /// The time remaining until the access token expires (in seconds). Can be used to obtain a new access token with the refresh_token. Automatically calculated on each request.
        /// Remarks# The time remaining until the access token expires (in seconds). Can be used to obtain a new access token with the refresh_token. Automatically calculated on each request.Use this type to get seconds until the current access token expires.
        /// 
        /// The time remaining until the access token expires (in seconds). Can be used to obtain a new access token with the refresh_token. Automatically calculated on each request.
        /// </summary>
        [DataMember(Name="expires_in")]        public int? ExpiresIn { get; set; }

        /// <summary>
        /// Title# Use this type to get the time in UTC when was issued this access token.
        /// 
        /// The time in UTC when was issued this access token. Automatically calculated on each request.
        /// Remarks# The time in UTC when was issued this access token. Automatically calculated on each request.Use this type to get the time in UTC when was issued this access token.
        /// 
        /// The time in UTC when was issued this access token. Automatically calculated on each request.
        /// </summary>
        [DataMember(Name=".issued")]        public DateTime? Issued { get; set; }

        /// <summary>
        /// Title# Use this type to get the expiration time in UTC of the current access token.
        /// 
        /// The expiration time in UTC of the current access token. Automatically calculated on each request.
        /// Remarks# The expiration time in UTC of the current access token. Automatically calculated on each request.Use this type to get the expiration time in UTC of the current access token.
        /// 
        /// The expiration time in UTC of the current access token. Automatically calculated on each request.
        /// </summary>
        [DataMember(Name=".expires")]        public DateTime? Expires { get; set; }
    }
}

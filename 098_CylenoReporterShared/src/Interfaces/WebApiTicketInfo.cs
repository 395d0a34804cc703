/*
 * Bundles a login identity with access-token flags, JWT access and refresh tokens, an optional
 * expiry value, a token type and a list of cookie DTOs.
 */
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Dtos;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public class WebApiTicketInfo
    {
        public LoginIdentity Identity { get; set; }

        public AccessTokenFlags Options { get; set; }

        public string JwtAccessToken { get; set; }

        public string JwtRefreshToken { get; set; }

        public int? AccessTokenExpiresIn { get; set; }

        public string TokenType { get; set; }

        public List<HttpCookieDto> Cookies { get; set; }
    }
}

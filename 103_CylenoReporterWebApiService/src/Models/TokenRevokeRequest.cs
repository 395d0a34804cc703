/*
 * Revoke request. Token and cookie_authentication are bound by snake_case names, while UserSid
 * carries no binding attribute.
 */
using Microsoft.AspNetCore.Mvc;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Models;

public class TokenRevokeRequest
{
    [BindProperty(Name = "token")]
    public string Token { get; set; }

    public string UserSid { get; set; }
    
    [BindProperty(Name = "cookie_authentication"), SwaggerIgnoreAttribute]
    public bool? CookieAuthentication { get; set; }
}

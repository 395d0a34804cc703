/*
 * Token request bound from snake_case field names such as grant_type and refresh_token. Only
 * GrantType is marked Required. The other fields may be absent depending on the grant used.
 */
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.WebApiService.Filters;

namespace Cyleno.Reporter.WebApiService.Models;

public class TokenRequest
{
    [BindProperty(Name = "username")]
    public string Username { get; set; }

    [BindProperty(Name = "password")]
    public string Password { get; set; }

    [BindProperty(Name = "grant_type"), DefaultValue("password"), Filters.SwaggerAvailableValues(typeof(GrantType)), Required]
    public string GrantType { get; set; }

    [BindProperty(Name = "refresh_token")]
    public string RefreshToken { get; set; }

    /// <summary>
    /// JwtToken and UiLogin are bound like the others but carry SwaggerIgnoreAttribute.
    /// </summary>
    [BindProperty(Name = "jwt_token"), SwaggerIgnoreAttribute]
    public string JwtToken { get; set; }

    /// <summary>
    /// Nullable, so an absent ui_login stays null rather than false.
    /// </summary>
    [BindProperty(Name = "ui_login"), SwaggerIgnoreAttribute]
    public bool? UiLogin { get; set; }
}

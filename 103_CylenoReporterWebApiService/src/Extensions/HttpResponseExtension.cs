/*
 * Helpers for HTTP responses and cookies: one builds a JSON error result inside an action filter,
 * one writes a cookie from a DTO, and one reads a cookie holding URL-encoded JSON into a
 * case-insensitive dictionary.
 */
using System.Collections.Generic;

using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

using Newtonsoft.Json;

using SelvoVio;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.WebApiService.Extensions;

public static class HttpResponseExtension
{
    public static void CreateErrorResponse(this ActionExecutingContext context, int statusCode, object model)
    {
        // Status, content type and headers can be set only before the response has started; the
        // result is assigned in either case.
        if (!context.HttpContext.Response.HasStarted)
        {
            context.HttpContext.Response.ContentType = "application/json";
            context.HttpContext.Response.StatusCode = statusCode;

            if (statusCode == StatusCodes.Status503ServiceUnavailable)
            {
                // https://www.rfc-editor.org/rfc/rfc7231#section-7.1.3
                // The value of this field can be either an HTTP-date or a number of
                // seconds to delay after the response is received.
                context.HttpContext.Response.Headers.Add(
                    "Retry-After", $"{ReporterSettings.ServiceUnavailableRetryAfter.ToTimeSpan().TotalSeconds}");
            }
        }

        // The model is serialized to a JSON string first, and the ObjectResult carries that
        // string. Setting Result in an executing filter stops the action from running.
        context.Result = new ObjectResult(JsonConvert.SerializeObject(model));
    }

    public static void AppendDto(this IResponseCookies responseCookies, HttpCookieDto cookie)
    {
        // SameSite is cast by number, so the DTO's values must match SameSiteMode's numbering.
        responseCookies.Append(
            cookie.Key,
            cookie.Value,
            new CookieOptions
            {
                Path = cookie.Path,
                Expires = cookie.Expires,
                Secure = cookie.Secure,
                HttpOnly = cookie.HttpOnly,
                SameSite = (SameSiteMode)cookie.SameSite
            });
    }

    public static bool TryReadCookieDtoValues(this IRequestCookieCollection requestCookies, string key, out IDictionary<string, string> cookieValues)
    {
        cookieValues = null;

        // A missing or empty cookie gives false and null values.
        if (!requestCookies.TryGetValue(key, out var cookieValue) || string.IsNullOrEmpty(cookieValue))
        {
            return false;
        }
        // Any decoding or parsing failure gives false instead of throwing; JSON null deserializes
        // to null and also gives false.
        try
        {
            cookieValue = System.Web.HttpUtility.UrlDecode(cookieValue);
            var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(cookieValue);
            if (dict == null)
            {
                return false;
            }
            // Keys that differ only by case make this copy throw, which the catch turns into
            // false.
            cookieValues = new Dictionary<string, string>(dict, StringComparer.OrdinalIgnoreCase);

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}

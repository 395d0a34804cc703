using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.WebSite.Extensions
{
    public static class WebExtensions
    {
        /// <summary>
        /// Adds the cookie with every attribute of the DTO, as the web API sets its cookies.
        /// </summary>
        public static void AddDto(HttpCookieCollection cookies, HttpCookieDto cookie)
        {
            var httpCookie = new HttpCookie(cookie.Key, cookie.Value)
            {
                Path = cookie.Path,
                Secure = cookie.Secure,
                HttpOnly = cookie.HttpOnly,
                SameSite = (SameSiteMode)cookie.SameSite
            };
            if (cookie.Expires is DateTimeOffset expires)
                httpCookie.Expires = expires.LocalDateTime;
            cookies.Add(httpCookie);
        }

        /// <summary>
        /// Reads a cookie that holds a URL-encoded JSON object of string pairs; keys are matched
        /// case-insensitively. A missing, empty or unreadable cookie gives false.
        /// </summary>
        public static bool TryReadCookieDtoValues(this HttpCookieCollection cookies, string key, out IDictionary<string, string> cookieValues)
        {
            cookieValues = null;
            var value = cookies[key]?.Value;
            if (string.IsNullOrEmpty(value))
                return false;
            try
            {
                var values = JsonConvert.DeserializeObject<Dictionary<string, string>>(HttpUtility.UrlDecode(value));
                if (values == null)
                    return false;
                cookieValues = new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The message with the messages one level down (all inner ones of an AggregateException, else
        /// the inner one), joined by the separator.
        /// </summary>
        public static string GetNormalMessage(this Exception ex, string separator)
        {
            var messages = new List<string> { ex.Message };
            if (ex is AggregateException aggregate)
                aggregate.InnerExceptions.Select(e => e.Message).ToList().ForEach(messages.Add);
            else if (ex.InnerException != null)
                messages.Add(ex.InnerException.Message);
            return string.Join(separator, messages);
        }
    }
}

/*
 * Logs each HTTP request that passes through this middleware and, when response logging is on, its
 * response, masking sensitive values first. InvokeAsync tags the request with a GUID. LogRequest
 * buffers the body into a MemoryStream, reads it for the log, and hands the rewound buffer to
 * later middleware. LogResponse swaps the response body for a buffer so the written output can be
 * logged and then copied to the real stream. TryHidePassword picks a chain of regex replacements
 * by content type, and the endpoint lists from RequestLoggingSettings decide the log level,
 * wholesale body masking and which paths skip response logging.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Primitives;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Logging;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    /// <summary>
    /// Settings are read once in the constructor through IOptions, so later changes to
    /// RequestLoggingSettings don't reach an existing instance.
    /// </summary>
    public sealed class CRequestLoggerMiddleware
    {
        private readonly RequestDelegate _next;
        private readonly ILogger<CRequestLoggerMiddleware> _logger;
        /// <summary>
        /// When false, no response is buffered or logged for any path.
        /// </summary>
        private readonly bool _needLogResponse;
        /// <summary>
        /// Requests to these paths are logged at Warning instead of Information.
        /// </summary>
        private readonly List<PathString> _highDetailedEndpoints;
        /// <summary>
        /// These paths are excluded only from response logging; LogRequest still logs their
        /// requests.
        /// </summary>
        private readonly List<PathString> _ignoredEndpoints;
        /// <summary>
        /// Request and response bodies for these paths are logged as asterisks instead of going
        /// through the masking regexes.
        /// </summary>
        private readonly List<PathString> _notLoggedParamsEndpoints;

        public CRequestLoggerMiddleware(RequestDelegate next, ILogger<CRequestLoggerMiddleware> logger,
            IOptions<RequestLoggingSettings> options)
        {
            _next = next;
            _logger = logger;

            var requestLoggingOptions = options.Value;
            _needLogResponse = requestLoggingOptions.NeedLogResponse;
            // A missing list in configuration becomes an empty list, so the Any/All checks match
            // nothing instead of throwing.
            _highDetailedEndpoints =
                ToPathStringList(requestLoggingOptions.HighDetailedEndpoints ?? new List<string>());
            _ignoredEndpoints = ToPathStringList(requestLoggingOptions.IgnoredEndpoints ?? new List<string>());
            _notLoggedParamsEndpoints = ToPathStringList(requestLoggingOptions.EndpointsWithNotLoggedParameters ?? new List<string>());
        }

        public async Task InvokeAsync(HttpContext context)
        {
            try
            {
                // The same id appears in the request and response entries so the two can be
                // paired.
                string requestUniqueIdentifier = Guid.NewGuid().ToString();
                // LogRequest installs this buffer as the request body, so it has to stay open
                // until _next has finished; it is disposed only after that.
                using (var streamCopy = new MemoryStream())
                {
                    await LogRequest(context, streamCopy, requestUniqueIdentifier);
                    // All over an empty ignore list is true, so with no configured ignores every
                    // response is logged whenever response logging is on.
                    if (_needLogResponse && _ignoredEndpoints.All(x => !context.Request.Path.StartsWithSegments(x)))
                    {
                        // LogResponse calls _next itself, so exactly one branch runs the rest of
                        // the pipeline.
                        await LogResponse(context, requestUniqueIdentifier);
                    }
                    else
                    {
                        await _next(context);
                    }

                    return;
                }
            }
            catch (Exception e)
            {
                try
                {
                    // A failure while logging is swallowed so that the original exception is the
                    // one rethrown.
                    LogException(context, e);
                }
                catch (Exception)
                {
                    // ignore
                }

                throw;
            }
        }

        private void LogException(HttpContext context, Exception ex)
        {
            // An unreadable body becomes an empty stream; the empty string then turns into the
            // "null" or "<NULL>" placeholder in TryHidePassword.
            var body = context.Request.Body.CanRead ? context.Request.Body : Stream.Null;
            using (var reader = new StreamReader(body))
            {
                // Blocks on the async read because this method is synchronous.
                string data = reader.ReadToEndAsync().Result;
                string message = TryHidePassword(data, context.Request.ContentType);
                string headers = TryHideBearerToken(GetHeaders(context));
                _logger.LogError(ex, $"Failed to deserialize [{context.Request.Method}] request to [{context.Request.Path}] (" +
                                     $"Message: [{message}]; " +
                                     $"Parameters: [{headers}]) due to an exception.");
            }
        }

        private async Task LogRequest(HttpContext context, MemoryStream streamCopy, string reqId)
        {
            // The whole request body is copied into memory so it can be read here and read again
            // downstream.
            await context.Request.Body.CopyToAsync(streamCopy);
            // Rewinds before reading; otherwise the reader would start at the end and return an
            // empty string.
            streamCopy.Position = 0;

            // The reader is not disposed, so streamCopy stays open for later middleware.
            string data = await new StreamReader(streamCopy).ReadToEndAsync();
            string message = _notLoggedParamsEndpoints.Any(x => context.Request.Path.StartsWithSegments(x))
                ? "*****"
                : TryHidePassword(data, context.Request.ContentType);
            string headers = TryHideBearerToken(GetHeaders(context));
            string username = GetUsernameFromToken(context);

            var logLevel = LogLevel.Information;
            // StartsWithSegments matches whole segments: with /api/admin configured,
            // /api/admin/users is logged at Warning but /api/administrator is not.
            if (_highDetailedEndpoints.Any(s => context.Request.Path.StartsWithSegments(s)))
            {
                logLevel = LogLevel.Warning;
            }

            _logger.Log(logLevel,
                $"[{reqId}][User: {username}][{context.Request.Method}] request to [{context.Request.Path}] deserialized. " +
                $"Message: [{message}]; " +
                $"Parameters: [{headers}].");

            // Rewinds again before installing the buffer, so later middleware reads the payload
            // from its start.
            streamCopy.Position = 0;
            context.Request.Body = streamCopy;
        }

        private string GetUsernameFromToken(HttpContext context)
        {
            // Every early exit returns this default.
            var username = "Anonymous";
            if (!context.Request.Headers.ContainsKey("Authorization"))
            {
                return username;
            }

            var authorizationHeader = context.Request.Headers["Authorization"].ToString();
            // Captures the first run of non-whitespace after "Bearer" and one whitespace character
            // as the token; the pattern is unanchored, so it can match anywhere in the header.
            var authHeaderRegex = new Regex(@"(Bearer\s)(?<token>[^\s]+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            // Headers without a Bearer token, such as Basic credentials, produce a warning and are
            // treated as anonymous.
            if (!authHeaderRegex.IsMatch(authorizationHeader))
            {
                // These warnings go through the static Log class, not the injected _logger.
                Log.Warning("Malicious authorization header");
                return username;
            }

            var authHeaderRegexMatch = authHeaderRegex.Match(authorizationHeader);
            string bearerToken = authHeaderRegexMatch.Groups["token"].Value;

            Claim nameClaim;
            try
            {
                var tokenHandler = new JwtSecurityTokenHandler();
                // ReadJwtToken only decodes the token and checks neither its signature nor its
                // lifetime, so the logged name is whatever the payload carries.
                var securityToken = tokenHandler.ReadJwtToken(bearerToken);
                nameClaim = securityToken.Payload.Claims.FirstOrDefault(claim => claim.Type == "unique_name");
            }
            catch
            {
                // A string that is not a well-formed JWT makes ReadJwtToken throw and ends here.
                Log.Warning("Malicious authorization token");
                return username;
            }

            if (nameClaim == null)
            {
                Log.Warning("Empty username");
                return username;
            }

            return nameClaim.Value;
        }

        /// <summary>
        /// Runs in place of _next when responses are logged and sends the rest of the pipeline to a
        /// memory buffer.
        /// </summary>
        private async Task LogResponse(HttpContext context, string reqId)
        {
            // Copy a pointer to the original response body stream
            var originalResponseBodyStream = context.Response.Body;

            // Create a new memory stream...
            using (var responseStreamCopy = new MemoryStream())
            {
                // ...and use that for the temporary response body
                context.Response.Body = responseStreamCopy;
                // The finally restores the original body even when the pipeline throws, so outer
                // middleware writes to the real stream.
                try
                {
                    await _next(context);

                    // Reads the buffer only after the pipeline has finished writing to it.
                    string text = await FormatResponse(context, reqId);
                    _logger.LogInformation(text);
                    // FormatResponse leaves the buffer at position 0, so the whole response is
                    // copied to the client.
                    await responseStreamCopy.CopyToAsync(originalResponseBodyStream);
                }
                finally
                {
                    context.Response.Body = originalResponseBodyStream;
                }
            }
        }

        private async Task<string> FormatResponse(HttpContext context, string reqId)
        {
            HttpResponse response = context.Response;
            // After the pipeline writes, the buffer sits at its end; rewinding lets the reader see
            // the whole body.
            response.Body.Seek(0, SeekOrigin.Begin);
            string message;
            if (_notLoggedParamsEndpoints.Any(x => context.Request.Path.StartsWithSegments(x)))
            {
                message = "*****";
            }
            else
            {
                // The response is logged as written, with none of the password masking applied to
                // requests.
                message = await new StreamReader(response.Body).ReadToEndAsync();
            }
            // Rewinds again so that LogResponse copies the full body.
            response.Body.Seek(0, SeekOrigin.Begin);
            
            string method = context.Request.Method;
            var path = (string)context.Request.Path;
            string text = $"[{reqId}][{method} {path}]: [{response.StatusCode}] {message}";

            return text;
        }

        private static string TryHideBearerToken(string headers)
        {
            // GetHeaders ends each entry with "; ", and the trailing semicolon in the pattern uses
            // that separator: "Authorization: Bearer abc; " becomes "Authorization: Bearer :****
            // ".
            var regex = new Regex(@"(Bearer\s)([^\s]+);", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "$1:****";

            return regex.Replace(headers, replacement);
        }

        private static string GetHeaders(HttpContext context)
        {
            var headersBuilder = new StringBuilder();
            // Multiple values for one header are joined with ", ".
            foreach (var (key, value) in context.Request.Headers)
            {
                headersBuilder.AppendFormat("{0}: {1}; ", key, String.Join(", ", value));
            }

            return headersBuilder.ToString();
        }

        /// <summary>
        /// The XML chain runs when the content type contains application/xml; any other content
        /// type, or none, takes the JSON chain. Each step gets the previous step's output, so the
        /// masks stack.
        /// </summary>
        private string TryHidePassword(string message, string formatType)
        {
            if (formatType?.Contains("application/xml") == true)
            {
                if (string.IsNullOrEmpty(message))
                    return "<NULL>";

                var secureMessage = ReplacePasswordXmlFormat(message.ToString());
                secureMessage = ReplaceEncryptedPasswordXmlFormat(secureMessage);
                // The XML chain still includes the JSON-style externalId and oldpassword patterns
                // and both form patterns.
                secureMessage = ReplaceExternalIdJsonFormat(secureMessage);
                secureMessage = ReplaceOldPasswordJsonFormat(secureMessage);
                secureMessage = ReplacePasswordInDataForm(secureMessage);
                secureMessage = ReplacePasswordInUrlEncodedForm(secureMessage);
                secureMessage = ReplaceSecretKeyXmlFormat(secureMessage);
                
                return secureMessage;
            }
            else
            {
                if (string.IsNullOrEmpty(message))
                    return "null";

                var secureMessage = ReplacePasswordJsonFormat(message);
                secureMessage = ReplaceEncryptedPasswordJsonFormat(secureMessage);
                secureMessage = ReplaceExternalIdJsonFormat(secureMessage);
                secureMessage = ReplacePasswordInDataForm(secureMessage);
                secureMessage = ReplaceOldPasswordJsonFormat(secureMessage);
                secureMessage = ReplacePasswordInUrlEncodedForm(secureMessage);
                secureMessage = ReplaceSecretKeyJsonFormat(secureMessage);

                return secureMessage;
            }
        }

        private string ReplacePasswordInDataForm(string processedMessage)
        {
            // The match runs from name="password" through the value line and is replaced by the
            // last captured line break, if any, followed by ":****". The field name is removed
            // along with the value.
            var regex = new Regex(@"name\s*=\s*""password""(\r\n)*\s*(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "$1:****";

            return regex.Replace(processedMessage, replacement);
        }

        private static string ReplacePasswordInUrlEncodedForm(string processedMessage)
        {
            // The greedy .* runs to the end of the line, so "user=a&password=b&x=c" becomes
            // "user=a&password=****" and the fields after the password are removed too. Because it
            // is case-insensitive, "oldPassword=" also matches.
            var regex = new Regex(@"(password)=(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "$1=****";

            return regex.Replace(processedMessage, replacement);
        }

        private static string ReplaceSecretKeyJsonFormat(string processedSedMessage)
        {
            // The lazy group stops at the first closing quote, so "secretKey": "abc" becomes
            // "secretKey":****, and the value's quotes are removed with it.
            var regex = new Regex(@"(\""secretKey\""):\s?\""(.*?)\""", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "$1:****";

            return regex.Replace(processedSedMessage, replacement);
        }

        private static string ReplaceSecretKeyXmlFormat(string processedMessage)
        {
            // Case-insensitive and lazy, so each SecretKey element is replaced on its own,
            // whatever attributes or prefixed closing tag it has.
            var regex = new Regex(@"<SecretKey.*?>(.*?)</.*?SecretKey.*?>", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "<SecretKey>****</SecretKey>";

            return regex.Replace(processedMessage, replacement);
        }

        private static string ReplacePasswordJsonFormat(string processedMessage)
        {
            // Only zero or one whitespace character between the colon and the opening quote is
            // matched.
            var regex = new Regex(@"(\""password\""):\s?\""(.*?)\""", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "$1:****";

            return regex.Replace(processedMessage, replacement);
        }

        private static string ReplaceOldPasswordJsonFormat(string processedMessage)
        {
            // Case-insensitive, so an "oldPassword" key matches too.
            var regex = new Regex(@"(\""oldpassword\""):\s?\""(.*?)\""", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "$1:****";

            return regex.Replace(processedMessage, replacement);
        }

        private static string ReplaceEncryptedPasswordJsonFormat(string processedMessage)
        {
            // Null input yields the literal "null" instead of throwing in Regex.Replace.
            if (processedMessage == null)
                return "null";

            var regex = new Regex(@"(\""EncryptedPassword\""):\s?\""(.*?)\""", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "$1:****";

            return regex.Replace(processedMessage, replacement);
        }

        private static string ReplacePasswordXmlFormat(string processedMessage)
        {
            // Attributes are dropped: <Password type="x">s</Password> becomes
            // <Password>****</Password>. Because .*? follows the name, elements such as
            // <PasswordHint> also match and are rewritten as <Password>.
            var regex = new Regex(@"<Password.*?>(.*?)</.*?Password.*?>", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "<Password>****</Password>";

            return regex.Replace(processedMessage, replacement);
        }

        private static string ReplaceExternalIdJsonFormat(string processedMessage)
        {
            // Same replacement shape as the password pattern, applied to externalId values.
            var regex = new Regex(@"(\""externalId\""):\s?\""(.*?)\""", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "$1:****";

            return regex.Replace(processedMessage, replacement);
        }

        private static string ReplaceEncryptedPasswordXmlFormat(string processedMessage)
        {
            if (processedMessage == null)
                return "<NULL>";

            var regex = new Regex(@"<EncryptedPassword.*?>(.*?)</.*?EncryptedPassword.*?>", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            string replacement = "<EncryptedPassword>****</EncryptedPassword>";

            return regex.Replace(processedMessage, replacement);
        }

        private static List<PathString> ToPathStringList(List<string> endpoints)
        {
            // Each configured string goes through PathString's implicit conversion, and the order
            // is kept.
            var res = new List<PathString>(endpoints.Count);
            res.AddRange(endpoints.Select(x => (PathString) x));
            return res;
        }
    }
}

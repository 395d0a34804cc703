using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MailKit.Net.Smtp;
using MailKit.Security;
using Microsoft.Extensions.Logging;
using MelneRio.NetSec;
using Cyleno.MailService.MailApi;
using Cyleno.MailService.Persistence;
using Mime = MimeKit;

namespace Cyleno.MailService;

/// <summary>
/// Sends messages through registered servers: OAuth2 servers through the provider's mail API
/// (Gmail or Microsoft Graph) with a bearer token, other servers through SMTP.
/// </summary>
public class MailService : IMailService
{
    private readonly ISettingsPersistenceService _persistence;
    private readonly OAuth2Service _oauth2;
    private readonly IHttpClientFactory _httpClientFactory;
    private readonly INetSecPolicy _netSecPolicy;
    private readonly ILogger _log;

    public MailService(ISettingsPersistenceService persistence, OAuth2Service oauth2, IHttpClientFactory httpClientFactory,
        INetSecPolicy netSecPolicy, ILoggerFactory loggerFactory)
    {
        _persistence = persistence;
        _oauth2 = oauth2;
        _httpClientFactory = httpClientFactory;
        _netSecPolicy = netSecPolicy;
        _log = loggerFactory.CreateLogger(GetType().FullName!);
    }

    public Task CreateMailServerAsync(MailServerSettings server, CancellationToken cancel = default)
    {
        _persistence.SaveServer(server);
        return Task.CompletedTask;
    }

    public Task DeleteMailServerAsync(string serverId, CancellationToken cancel = default)
    {
        _persistence.DeleteServer(serverId);
        return Task.CompletedTask;
    }

    public async Task SendMessageAsync(string serverId, MailMessage message, CancellationToken cancel = default)
    {
        // An unknown id fails before any connection is made.
        var server = _persistence.GetServer(serverId) ?? throw new MailApiException($"Mail server \"{serverId}\" not found");
        // The MIME message is built once, and either transport sends this same content.
        var mime = ToMimeMessage(message);
        _log.LogInformation("Sending \"{Subject}\" through {Server}", message.Subject, serverId);
        // Servers without OAuth2 settings use SMTP, signing in only when a PasswordCredential is
        // present.
        if (server.OAuth2 == null)
        {
            using var smtp = await ConnectSmtpAsync(server, cancel);
            await RunSmtpAsync(() => smtp.SendAsync(mime, cancel));
            // Quits the session cleanly. The using statement still disposes the client when
            // sending throws.
            await smtp.DisconnectAsync(true, cancel);
            return;
        }

        using var stream = new MemoryStream();
        // The whole message is serialized into memory and then base64-encoded, so it grows by
        // about a third.
        await mime.WriteToAsync(stream, cancel);
        var raw = Convert.ToBase64String(stream.ToArray());
        // Every kind other than Google is treated as a Microsoft Graph server.
        var google = server.OAuth2.ClientSettings.Kind == OAuth2ServiceKind.Google;
        // Gmail takes the message as base64url JSON, Graph as base64 text.
        HttpContent content = google
            ? JsonContent.Create(new { raw = raw.TrimEnd('=').Replace('+', '-').Replace('/', '_') })
            : new StringContent(raw, Encoding.ASCII, "text/plain");
        await CallApiAsync(server, HttpMethod.Post, google ? "gmail/v1/users/me/messages/send" : "v1.0/me/sendMail", content, cancel);
    }

    public async Task TestMailServerSettingsAsync(MailServerSettings server, CancellationToken cancel = default)
    {
        if (server.OAuth2 == null)
        {
            using var smtp = await ConnectSmtpAsync(server, cancel);
            await smtp.DisconnectAsync(true, cancel);
            return;
        }

        var google = server.OAuth2.ClientSettings.Kind == OAuth2ServiceKind.Google;
        // A read-only call that checks the token and the API without sending any mail.
        await CallApiAsync(server, HttpMethod.Get, google ? "gmail/v1/users/me/profile" : "v1.0/me", null, cancel);
    }

    /// <summary>
    /// Graph roots for the national clouds. Every other kind, Google included, gets the global
    /// root. The trailing slashes matter for the relative paths.
    /// </summary>
    internal static string GetGraphUrl(OAuth2ServiceKind kind) => kind switch
    {
        OAuth2ServiceKind.AzureGovUs => "https://graph.microsoft.us/",
        OAuth2ServiceKind.AzureGermany => "https://graph.microsoft.de/",
        OAuth2ServiceKind.AzureChina => "https://microsoftgraph.chinacloudapi.cn/",
        _ => "https://graph.microsoft.com/"
    };

    private async Task CallApiAsync(MailServerSettings server, HttpMethod method, string path, HttpContent content, CancellationToken cancel)
    {
        // The refreshed credential replaces the one on the settings object in memory. This method
        // does not save it.
        server.OAuth2 = await _oauth2.GetValidCredentialAsync(server.OAuth2, cancel);
        using var http = _httpClientFactory.CreateClient(nameof(MailService));
        // Set before the first request, because HttpClient rejects changes to its properties after
        // that.
        http.Timeout = server.Timeout;
        // Paths are resolved against BaseUrl. Without a trailing slash, its last segment is
        // replaced rather than extended.
        using var request = new HttpRequestMessage(method, new Uri(new Uri(server.BaseUrl), path)) { Content = content };
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", server.OAuth2.AccessToken);
        using var response = await http.SendAsync(request, cancel);
        if (!response.IsSuccessStatusCode)
        {
            // The error body goes into the message. A 401 or 403 is marked AuthenticationFailed;
            // any other status gets code 0.
            var body = await response.Content.ReadAsStringAsync(cancel);
            throw new MailApiException($"The mail API answered {(int)response.StatusCode} {response.ReasonPhrase}: {body}",
                response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.Forbidden ? MailApiException.AuthenticationFailed : 0);
        }
    }

    /// <summary>
    /// Connects to BaseUrl's host (port 25 when none is given) and signs in with the password
    /// credential when there is one; the policy decides on the server's certificate.
    /// </summary>
    private async Task<SmtpClient> ConnectSmtpAsync(MailServerSettings server, CancellationToken cancel)
    {
        var uri = new UriBuilder(server.BaseUrl);
        var port = uri.Port > 0 ? uri.Port : 25;
        // MailKit takes milliseconds, so 30 s becomes 30000.
        var client = new SmtpClient { Timeout = (int)server.Timeout.TotalMilliseconds };
        // The policy judges the certificate against the host and port actually dialled.
        client.ServerCertificateValidationCallback = (_, certificate, chain, errors) =>
            _netSecPolicy.ServerCertificateValidator(new KeyValuePair<string, int>(uri.Host, port), certificate, chain, errors);
        try
        {
            // StartTls insists on the upgrade, so a server that does not offer STARTTLS fails the
            // connect.
            await RunSmtpAsync(() => client.ConnectAsync(uri.Host, port, SecureSocketOptions.StartTls, cancel));
            if (server.PasswordCredential != null)
            {
                await RunSmtpAsync(() => client.AuthenticateAsync(server.PasswordCredential.UserName, server.PasswordCredential.Password, cancel));
            }

            return client;
        }
        catch
        {
            // Disposed only on failure; on success the caller owns the client.
            client.Dispose();
            throw;
        }
    }

    /// <summary>
    /// SMTP failures become MailApiException; a refused sign-in is an authentication failure.
    /// </summary>
    private static async Task RunSmtpAsync(Func<Task> action)
    {
        try
        {
            // Cancellation passes through unwrapped, so callers still see
            // OperationCanceledException.
            await action();
        }
        catch (MailKit.Security.AuthenticationException e)
        {
            throw new MailApiException(e.Message, MailApiException.AuthenticationFailed, e);
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            throw new MailApiException(e.Message, 0, e);
        }
    }

    internal static Mime.MimeMessage ToMimeMessage(MailMessage message)
    {
        // A null subject is sent as empty.
        var mime = new Mime.MimeMessage { Subject = message.Subject ?? "" };
        mime.From.AddRange(ToMime(message.From));
        mime.To.AddRange(ToMime(message.To));
        mime.Cc.AddRange(ToMime(message.Cc));
        mime.Bcc.AddRange(ToMime(message.Bcc));
        // A single entity is the whole body; several become the parts of multipart/mixed. An empty
        // list gives an empty multipart.
        mime.Body = message.Entities.Count == 1
            ? ToMime(message.Entities[0])
            : ToMultipart("mixed", message.Entities);
        return mime;
    }

    private static IEnumerable<Mime.InternetAddress> ToMime(IReadOnlyList<MailboxAddress> addresses)
    {
        return (addresses ?? []).Select(a => new Mime.MailboxAddress(a.Name, a.Route ?? [], a.Address));
    }

    private static Mime.Multipart ToMultipart(string subtype, IEnumerable<MailEntity> entities)
    {
        var multipart = new Mime.Multipart(subtype);
        foreach (var entity in entities)
        {
            multipart.Add(ToMime(entity));
        }

        return multipart;
    }

    private static Mime.MimeEntity ToMime(MailEntity entity)
    {
        // Parse throws on a malformed type. For a multipart only the subtype is kept, and the
        // entity's bytes and other fields are ignored.
        var contentType = Mime.ContentType.Parse(entity.ContentType);
        if (entity.Children != null)
        {
            return ToMultipart(contentType.MediaSubtype, entity.Children);
        }

        var part = new Mime.MimePart(contentType)
        {
            Content = new Mime.MimeContent(new MemoryStream(entity.ContentBytes ?? [])),
            ContentTransferEncoding = entity.ContentTransferEncoding == ContentTransferEncoding.Base64
                ? Mime.ContentEncoding.Base64
                : Mime.ContentEncoding.QuotedPrintable,
            ContentId = entity.ContentIid,
            ContentMd5 = entity.ContentMd5,
            ContentDescription = entity.ContentDescription
        };
        // Applied after the typed fields, so a header with the same name overrides them.
        foreach (var header in entity.ContentHeaders ?? new Dictionary<string, string>())
        {
            part.Headers[header.Key] = header.Value;
        }

        if (entity.ContentDispositionAntecedent is { } disposition)
        {
            part.ContentDisposition = new Mime.ContentDisposition(disposition.Disposition == ContentDispositionType.Inline
                ? Mime.ContentDisposition.Inline
                : Mime.ContentDisposition.Attachment)
            {
                FileName = disposition.FileName,
                CreationDate = disposition.CreationDate,
                ModificationDate = disposition.ModificationDate,
                ReadDate = disposition.ReadDate
            };
            // Added after FileName, so a "filename" parameter replaces it.
            foreach (var parameter in disposition.Headers ?? new Dictionary<string, string>())
            {
                part.ContentDisposition.Parameters[parameter.Key] = parameter.Value;
            }
        }

        return part;
    }
}

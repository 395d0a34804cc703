/*
 * Extension methods that turn the reporter's stored email message and server entities into the
 * mail library's models. ToMailServiceLibModel builds a message whose first part is the body,
 * followed by one part per attachment. ToMailLibModel builds server settings and, for OAuth2
 * kinds, a credential whose client settings come from ToMailLibOAuth2ClientSettings. That method
 * uses the stored client values only when custom settings are enabled, otherwise built-in
 * constants, and picks the Azure cloud through ToOAuth2ServiceKind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyleno.MailService;
using Cyleno.MailService.MailApi;
using MelneRio.Enums;
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Settings;

namespace Cyleno.Reporter.Email.MailServiceUtilities;

internal static class MailServiceConverters
{
    /// <summary>
    /// The body entity is added first and the attachments follow in their original order; To, Cc
    /// and Bcc are each split into address lists.
    /// </summary>
    public static MailMessage ToMailServiceLibModel(this EmailMessage emailMessage, string? from)
    {
        var entities = new List<MailEntity>();
        var result = new MailMessage(
            subject: emailMessage.Subject,
            entities: entities,
            from: from.ToMailboxAddress(),
            to: emailMessage.To.ToMailboxAddress(),
            cc: emailMessage.Cc.ToMailboxAddress(),
            bcc: emailMessage.Bcc.ToMailboxAddress());

        // The body is always UTF-8, so the content type reads for example "text/html;
        // charset=utf-8", sent as quoted-printable.
        entities.Add(new MailEntity(
            contentType: (emailMessage.ContentIsHtml ? "text/html" : "text/plain") + "; charset=" + Encoding.UTF8.WebName,
            contentIid: null,
            contentMd5: null,
            contentDescription: null,
            contentHeaders: null,
            contentDispositionAntecedent: null,
            contentTransferEncoding: ContentTransferEncoding.QuotedPrintable,
            contentBytes: Encoding.UTF8.GetBytes(emailMessage.Content),
            children: null));

        if (emailMessage.Attachments != null)
        {
            // Each attachment's MIME type is guessed by MimeKit from its file name, its Inline
            // flag selects an inline or attachment disposition, and its bytes go as Base64.
            entities.AddRange(emailMessage.Attachments.Select(
                attachment => new MailEntity(
                    contentType: MimeKit.MimeTypes.GetMimeType(attachment.AttachmentName),
                    contentIid: null,
                    contentMd5: null,
                    contentDescription: null,
                    contentHeaders: null,
                    contentDispositionAntecedent: new ContentDisposition(
                        disposition:attachment.Inline ? ContentDispositionType.Inline : ContentDispositionType.Attachment,
                        headers: new Dictionary<string, string>(),
                        fileName: attachment.AttachmentName,
                        creationDate: null,
                        modificationDate: null,
                        readDate: null),
                    contentTransferEncoding: ContentTransferEncoding.Base64,
                    contentBytes: attachment.Data,
                    children: null)));
        }

        return result;
    }

    /// <summary>
    /// The adapter passes overrideId to register the server under a temporary id instead of the
    /// stored Id.
    /// </summary>
    public static MailServerSettings ToMailLibModel(this DbEmailSettingsServer src, string? overrideId = null)
    {
        OAuth2Credential? oauth2Credential = null;

        var serverAddress = src.ServerAddress.EmptyToNull();

        if (src.ServerType is EmailServerKind.OAuth2Azure or EmailServerKind.OAuth2Google)
        {
            // A stored address survives only with custom settings on and when it parses as an
            // absolute URI; "graph.microsoft.com" without a scheme is dropped and replaced by the
            // provider default below.
            if (src.OAuth2UseCustomSettings == false || (serverAddress.NotEmpty() && !Uri.TryCreate(serverAddress, UriKind.Absolute, out _)))
            {
                serverAddress = null;
            }

            if (serverAddress.IsEmpty())
            {
                serverAddress = src.ServerType switch
                {
                    EmailServerKind.OAuth2Google => EmailConstants.OauthGoogle.ApiUrl,
                    EmailServerKind.OAuth2Azure => EmailConstants.OauthAzure.ApiUrl,
                    _ => null
                };
            }

            var accessToken = src.OAuth2AccessToken.EmptyToNull();
            // A missing token expiration is passed as DateTimeOffset.MinValue.
            var accessTokenExpiration = src.OAuth2AccessTokenExpiration ?? DateTimeOffset.MinValue;
            var refreshToken = src.OAuth2RefreshToken.EmptyToNull();
            // SendFrom doubles as the OAuth2 user id.
            var userId = src.SendFrom.EmptyToNull();

            oauth2Credential = new OAuth2Credential(src.ToMailLibOAuth2ClientSettings(), userId, accessToken, accessTokenExpiration, refreshToken);
        }

        // TLS mode is always StartTls; a TimeoutMs of null, zero or below uses the default
        // timeout, while 30000 gives 30 seconds; a password credential is built only for the
        // Password kind.
        var result = new MailServerSettings(
            server: overrideId ?? src.Id,
            baseUrl: serverAddress,
            tlsMode: MailServerTlsMode.StartTls,
            timeout: src.TimeoutMs is > 0 ? TimeSpan.FromMilliseconds(src.TimeoutMs.Value) : EmailConstants.ConnectionTimeout,
            passwordCredential: src.ServerType == EmailServerKind.Password ? new PasswordCredential(src.SmtpUserName, src.SmtpPassword) : null,
            oauth2: oauth2Credential);

        return result;
    }

    /// <summary>
    /// With custom settings off every stored value is ignored; with them on, an empty stored value
    /// still falls back to the constant. Google gets a scope but no tenant, Azure a tenant and a
    /// cloud kind but no scope, and any other kind throws EmailInvalidServerTypeException.
    /// </summary>
    public static OAuth2ClientSettings ToMailLibOAuth2ClientSettings(this DbEmailSettingsServer emailServer)
    {
        var customSettings = emailServer.OAuth2UseCustomSettings;
        var clientId = customSettings ? emailServer.OAuth2ClientId : null;
        var clientSecret = customSettings ? emailServer.OAuth2ClientSecret : null;
        var azureTenantId = customSettings ? emailServer.OAuth2AzureTenantId : null;
        var scope = customSettings ? emailServer.OAuth2Scope : null;
        var serverAddress = customSettings ? emailServer.ServerAddress : null;

        OAuth2ClientSettings result = emailServer.ServerType switch
        {
            EmailServerKind.OAuth2Google =>
                new OAuth2ClientSettings(
                    kind: OAuth2ServiceKind.Google,
                    clientId: clientId.EmptyToNull() ?? EmailConstants.OauthGoogle.ClientId.EmptyToNull(),
                    clientSecret: clientSecret.EmptyToNull() ?? EmailConstants.OauthGoogle.ClientSecret.EmptyToNull(),
                    scope: scope.EmptyToNull() ?? EmailConstants.OauthGoogle.Scope.EmptyToNull()),
            EmailServerKind.OAuth2Azure =>
                new OAuth2ClientSettings(
                    kind: serverAddress.ToOAuth2ServiceKind(),
                    clientId: clientId.EmptyToNull() ?? EmailConstants.OauthAzure.ClientId.EmptyToNull(),
                    clientSecret: clientSecret.EmptyToNull() ?? EmailConstants.OauthAzure.ClientSecret.EmptyToNull(),
                    azureTenantId: azureTenantId.EmptyToNull() ?? EmailConstants.OauthAzure.TenantId.EmptyToNull()),
            _ => throw new EmailInvalidServerTypeException()
        };

        return result;
    }

    /// <summary>
    /// Keys are compared case-insensitively with the host of the server address.
    /// </summary>
    private static readonly Dictionary<string, OAuth2ServiceKind> AzureKindMap = new(StringComparer.InvariantCultureIgnoreCase)
    {
        { "portal.azure.com", OAuth2ServiceKind.AzureGlobal },
        { "graph.microsoft.com", OAuth2ServiceKind.AzureGlobal },
        { "portal.azure.us", OAuth2ServiceKind.AzureGovUs },
        { "graph.microsoft.us", OAuth2ServiceKind.AzureGovUs },
        { "dod-graph.microsoft.us", OAuth2ServiceKind.AzureGovUs },
        { "microsoftgraph.chinacloudapi.cn", OAuth2ServiceKind.AzureChina },
    };

    internal static IReadOnlyList<MailboxAddress> ToMailboxAddress(this string? value)
    {
        return (value ?? "")
            .Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
            .Where(s => !string.IsNullOrWhiteSpace(s))
            .Select(s => new MailboxAddress(null, null, s.Trim()))
            .ToList();
    }

    internal static OAuth2ServiceKind ToOAuth2ServiceKind(this string? serverAddress)
    {
        // A registry value of 1 to 4 forces the Azure cloud regardless of the address; any other
        // value falls through to the host lookup.
        int kind = RegistrySettings.EmailServiceKind;
        
        if (kind == 1)
        {
            return OAuth2ServiceKind.AzureGlobal;
        }

        if (kind == 2)
        {
            return OAuth2ServiceKind.AzureGovUs;    
        }

        if (kind == 3)
        {
            return OAuth2ServiceKind.AzureGermany;
        }

        if (kind == 4)
        {
            return OAuth2ServiceKind.AzureChina;
        }

        // Only the URI's host is looked up, so a path or port in the address does not affect the
        // match; an unmapped host falls back to the global cloud.
        if (serverAddress.NotEmpty() && AzureKindMap.TryGetValue(new Uri(serverAddress!).Host, out var azureKind))
        {
            return azureKind;
        }

        // fallback
        return OAuth2ServiceKind.AzureGlobal;
    }
}

/*
 * Throws when email configuration is invalid, covering three checks: the form of an SMTP host, the
 * completeness of a single server record, and whether the global settings agree with the stored
 * servers. EmailService calls these before saving servers or settings and when checking whether
 * sending is configured.
 */
using GrpcEmailServiceProto;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

using MelneRio.Enums;
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared;

using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Email;

namespace Cyleno.Reporter.Email.Utilities;

public static class EmailValidatorsExtensions
{
    public static void Validate(EmailSettingsData mailInfo, DbEmailSettings dbSettings, HashSet<string> serversIds)
    {
        Validate(mailInfo.EnableEmailNotifications, mailInfo.SelectedKind.ToDbServerKind(), mailInfo.SmtpServerId, mailInfo.AzureServerId, mailInfo.GoogleServerId, dbSettings, serversIds);
    }

    /// <summary>
    /// Accepts only a non-empty host that is a DNS name or an IPv4 address. A null or empty host
    /// throws, and so does an IPv6 address such as "::1".
    /// </summary>
    public static void ValidateSmtpHost(string host)
    {
        if (!new[] { host }
                .Any(s => (s.NotEmpty()) &&
                          (Uri.CheckHostName(s) == UriHostNameType.Dns || IsValidIpV4Address(s))))
        {
            throw new EmailInvalidServerHostException(default, default, "Host must be valid DNS name or IP address");
        }
    }

    /// <summary>
    /// Every known kind needs its matching nested settings and a non-empty SendFrom. SMTP also
    /// needs a valid host, and OAuth needs a client id, a client secret and a refresh token.
    /// </summary>
    public static void ValidateServerSettings(DbEmailSettingsServer server, bool checkId)
    {
        bool isServerMissing;
        switch (server.ServerType)
        {
            case EmailServerKind.UnknownServer:
                throw new EmailInvalidServerTypeException();
            case EmailServerKind.Smtp:
                if (server.Smtp == null)
                {
                    throw new EmailInvalidServerTypeException();
                }
                // With checkId set, an empty Id fails with the same message as a missing SendFrom.
                isServerMissing = checkId && server.Id.IsEmpty();
                if (isServerMissing || server.SendFrom.IsEmpty())
                {
                    throw new EmailInvalidConfigurationException("Default mail server is missing or invalid", default, default);
                }
                ValidateSmtpHost(server.Smtp.Host);
                break;
            case EmailServerKind.GoogleOauth:
            case EmailServerKind.AzureOauth:
                if (server.OAuth == null)
                {
                    throw new EmailInvalidServerTypeException();
                }
                isServerMissing = checkId && server.Id.IsEmpty();
                if (isServerMissing || server.SendFrom.IsEmpty())
                {
                    throw new EmailInvalidConfigurationException("Default mail server is missing or invalid", default, default);
                }
                if (server.OAuth.ClientId.IsEmpty() || server.OAuth.ClientSecret.IsEmpty() || server.OAuth.RefreshToken.IsEmpty())
                {
                    throw new EmailInvalidOAuthSettingsException<DbEmailSettingsServer>(server, default, "Not specified or invalid client secrets");
                }
                break;
            default:
                throw new EmailInvalidServerTypeException();
        }
    }

    /// <summary>
    /// Does nothing when notifications are disabled. Otherwise the selected kind's slot id must be
    /// in serversIds, and dbSettings must have the same slot id set along with that slot's loaded
    /// server object, whose Id must match.
    /// </summary>
    private static void Validate(bool enableEmailNotifications, EmailServerKind selectedKind, string smtpServerId, string azureServerId, string googleServerId, DbEmailSettings dbSettings, HashSet<string> serversIds)
    {
        if (serversIds == null)
        {
            // A null set is treated as empty, so any enabled kind then fails the membership check.
            serversIds = [];
        }

        if (enableEmailNotifications)
        {
            switch (selectedKind)
            {
                case EmailServerKind.UnknownServer:
                    throw new EmailInvalidConfigurationException("Missing selected mail server type", default, default);
                case EmailServerKind.Smtp:
                    if (smtpServerId.IsEmpty() || !serversIds.Contains(smtpServerId))
                    {
                        throw new EmailInvalidConfigurationException("Default mail server is missing or invalid", default, default);
                    }
                    if (dbSettings.SmtpSettingsId.IsEmpty() || dbSettings.SmtpSettings == null || !smtpServerId.EqualsInv(dbSettings.SmtpSettings.Id))
                    {
                        throw new EmailInvalidConfigurationException("Default mail server is missing or invalid", default, default);
                    }
                    break;
                case EmailServerKind.GoogleOauth:
                    if (googleServerId.IsEmpty() || !serversIds.Contains(googleServerId))
                    {
                        throw new EmailInvalidConfigurationException("Default mail server is missing or invalid", default, default);
                    }
                    if (dbSettings.GoogleSettingsId.IsEmpty() || dbSettings.GoogleSettings == null || !googleServerId.EqualsInv(dbSettings.GoogleSettings.Id))
                    {
                        throw new EmailInvalidConfigurationException("Default mail server is missing or invalid", default, default);
                    }
                    break;
                case EmailServerKind.AzureOauth:
                    if (azureServerId.IsEmpty() || !serversIds.Contains(azureServerId))
                    {
                        throw new EmailInvalidConfigurationException("Default mail server is missing or invalid", default, default);
                    }
                    if (dbSettings.AzureSettingsId.IsEmpty() || dbSettings.AzureSettings == null || !azureServerId.EqualsInv(dbSettings.AzureSettings.Id))
                    {
                        throw new EmailInvalidConfigurationException("Default mail server is missing or invalid", default, default);
                    }
                    break;
                default:
                    throw new EmailInvalidServerTypeException();
            }
        }
    }

    /// <summary>
    /// Requires both that Uri.CheckHostName reports IPv4 and that IPAddress.TryParse succeeds.
    /// </summary>
    private static bool IsValidIpV4Address(string ip)
    {
        if (Uri.CheckHostName(ip) != UriHostNameType.IPv4)
        {
            return false;
        }

        if (!IPAddress.TryParse(ip, out _))
        {
            return false;
        }

        return true;
    }
}

/*
 * Converts between the gRPC email messages, the database entities and the internal email model,
 * maps between the several server-kind enums, and clones server records. EmailService uses these
 * to turn requests into entities before validating and saving them, and to turn entities back into
 * responses. Null becomes an empty string for gRPC fields, and an empty string becomes null for
 * entity and model fields. Timeouts are stored in milliseconds but exchanged in seconds, and an
 * unmapped enum value throws EmailInvalidServerTypeException.
 */
using GrpcEmailServiceProto;

using Google.Protobuf.WellKnownTypes;

using System;
using System.Collections.Generic;
using System.Linq;

using MelneRio.Enums;
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.Email;

namespace Cyleno.Reporter.Email.Utilities;

public static class EmailConvertersExtensions
{
    /// <summary>
    /// Returns the id stored in the slot that matches SelectedKind, or null for UnknownServer; the
    /// slot itself may still be null or empty.
    /// </summary>
    public static string GetSelectedServerId(this DbEmailSettings dbSettings)
    {
        if (dbSettings.SelectedKind == EmailServerKind.UnknownServer)
        {
            return null;
        }

        return dbSettings.SelectedKind switch
        {
            EmailServerKind.UnknownServer => null,
            EmailServerKind.GoogleOauth => dbSettings.GoogleSettingsId,
            EmailServerKind.AzureOauth => dbSettings.AzureSettingsId,
            EmailServerKind.Smtp => dbSettings.SmtpSettingsId,
            _ => throw new EmailInvalidServerTypeException()
        };
    }

    public static EmailRequest ToGrpcModel(this EmailMessage emailMessage)
    {
        // Protobuf string fields reject null, so every optional string is replaced with an empty
        // one; attachment bytes are copied into a ByteString.
        EmailRequest request = new()
        {
            Attachments =
                {
                    emailMessage.Attachments.Select(attachment => new EmailAttachment { Data = Google.Protobuf.ByteString.CopyFrom(attachment.Data), GraphId = attachment.GraphId ?? string.Empty, Name = attachment.Name, MimeType = attachment.MimeType ?? string.Empty, ContentId = attachment.ContentId ?? string.Empty })
                },
            Body = emailMessage.Body.NotEmpty() ? emailMessage.Body : string.Empty,
            Subject = emailMessage.Subject.NotEmpty() ? emailMessage.Subject : string.Empty
        };

        if (emailMessage.From != null)
        {
            request.From = emailMessage.From;
        }

        if (emailMessage.To != null)
        {
            request.To.AddDistinctRange(emailMessage.To);
        }

        if (emailMessage.CC != null)
        {
            request.Cc.AddDistinctRange(emailMessage.CC);
        }

        if (emailMessage.BCC != null)
        {
            request.Bcc.AddDistinctRange(emailMessage.BCC);
        }

        return request;
    }

    /// <summary>
    /// A missing timestamp becomes a default Timestamp, and TimeoutMs is divided by 1000, so 45500
    /// ms becomes 45 seconds. Only non-secret fields are set: the SMTP password is always empty,
    /// and the OAuth client secret and refresh token are not included.
    /// </summary>
    public static EmailServerInfo ToGrpcModel(this DbEmailSettingsServer server)
    {

        EmailServerInfo res = new()
        {
            ServerId = server.Id,
            OauthStatus = new OAuthStatus
            {
                LastAccessTime = server.LastAccessTime?.ToTimestamp() ?? new Google.Protobuf.WellKnownTypes.Timestamp(),
                RefreshTokenExpirationTime = server.OAuth?.TokenExpirationTime?.ToTimestamp() ?? new Google.Protobuf.WellKnownTypes.Timestamp()
            },
            ServerStatus = new EmailServerStatus
            {
                Authenticated = server.Authenticated,
                Verified = server.Verified
            }
        };

        switch (server.ServerType)
        {
            // An unknown server gets only its status, with no settings block.
            case EmailServerKind.UnknownServer:
                break;
            case EmailServerKind.GoogleOauth:
            case EmailServerKind.AzureOauth:
                res.OauthSettings = new OAuthEmailServerSettings
                {
                    ClientId = server.OAuth.ClientId ?? string.Empty,
                    Host = server.OAuth.Host ?? string.Empty,
                    SendFrom = server.SendFrom ?? string.Empty,
                    TimeoutSec = server.TimeoutMs / 1000,
                    TenantId = server.OAuth.TenantId ?? string.Empty,
                    Port = server.OAuth.Port,
                };
                break;
            case EmailServerKind.Smtp:
                res.SmtpSettings = new SmtpEmailServerSettings
                {
                    Host = server.Smtp.Host ?? string.Empty,
                    SendFrom = server.SendFrom ?? string.Empty,
                    TimeoutSec = server.TimeoutMs / 1000,
                    UseAuthentication = server.Smtp.UseAuthentication,
                    UseSsl = server.Smtp.UseSsl,
                    Port = server.Smtp.Port,
                    Username = server.Smtp.Username ?? string.Empty,
                    Password = string.Empty
                };
                break;
            default:
                throw new EmailInvalidServerTypeException();
        }

        return res;
    }

    /// <summary>
    /// Only non-empty slot ids are set; the others keep their protobuf default.
    /// </summary>
    public static EmailSettingsInfo ToGrpcModel(DbEmailSettings settings)
    {
        EmailSettingsInfo info = new()
        {
            SelectedKind = settings.SelectedKind.ToGrpcServerType()
        };

        if (settings.SmtpSettingsId.NotEmpty())
        {
            info.SmtpServerId = settings.SmtpSettingsId;
        }

        if (settings.AzureSettingsId.NotEmpty())
        {
            info.AzureServerId = settings.AzureSettingsId;
        }

        if (settings.GoogleSettingsId.NotEmpty())
        {
            info.GoogleServerId = settings.GoogleSettingsId;
        }

        info.EnableEmailNotifications = settings.EnableEmailNotifications;

        return info;
    }

    /// <summary>
    /// Adds one status entry per server, in the order given.
    /// </summary>
    public static EmailSettingsInfo ToGrpcModel(this DbEmailSettings settings, IEnumerable<DbEmailSettingsServer> servers)
    {
        EmailSettingsInfo info = ToGrpcModel(settings);
        foreach (DbEmailSettingsServer mailServer in servers)
        {
            info.Servers.Add(new EmailSettingsServerInfo
            {
                ServerStatus = new EmailServerStatus
                {
                    Authenticated = mailServer.Authenticated,
                    Verified = mailServer.Verified,
                    OauthStatus = new OAuthStatus
                    {
                        LastAccessTime = mailServer.LastAccessTime?.ToTimestamp() ?? new Google.Protobuf.WellKnownTypes.Timestamp(),
                        RefreshTokenExpirationTime = mailServer.OAuth?.TokenExpirationTime?.ToTimestamp() ?? new Google.Protobuf.WellKnownTypes.Timestamp()
                    }
                },
                ServerId = mailServer.Id,
                ServerType = mailServer.ServerType.ToGrpcServerType()
            });
        }

        return info;
    }

    /// <summary>
    /// The reverse of the EmailMessage conversion: empty strings become null, and the recipient
    /// lists are copied into arrays.
    /// </summary>
    public static EmailMessage ToEmailModel(this EmailRequest emailRequest)
    {
        EmailMessage message = new()
        {
            Attachments = emailRequest.Attachments.Select(attachment => new EmailAttachmentData(attachment.Name, attachment.MimeType.EmptyToNull(false), attachment.Data.ToByteArray())
            { ContentId = attachment.ContentId.EmptyToNull(false), GraphId = attachment.GraphId.EmptyToNull(false) }).ToArray(),
            Subject = emailRequest.Subject.EmptyToNull(false),
            Body = emailRequest.Body.EmptyToNull(false),
            From = emailRequest.From.EmptyToNull(false),
            To = emailRequest.To.ToArray(),
            BCC = emailRequest.Bcc.ToArray(),
            CC = emailRequest.Cc.ToArray()
        };

        return message;
    }

    public static EmailServerKind ToDbServerKind(this EmailServerType emailKind)
    {
        return emailKind switch
        {
            EmailServerType.UnknownServer => EmailServerKind.UnknownServer,
            EmailServerType.GoogleOauth => EmailServerKind.GoogleOauth,
            EmailServerType.AzureOauth => EmailServerKind.AzureOauth,
            EmailServerType.Smtp => EmailServerKind.Smtp,
            _ => throw new EmailInvalidServerTypeException(),
        };
    }

    public static EmailServerKind ToDbServerKind(this EmailSettingsData.Types.EmailServerType emailKind)
    {
        return emailKind switch
        {
            EmailSettingsData.Types.EmailServerType.UnknownServer => EmailServerKind.UnknownServer,
            EmailSettingsData.Types.EmailServerType.GoogleOauth => EmailServerKind.GoogleOauth,
            EmailSettingsData.Types.EmailServerType.AzureOauth => EmailServerKind.AzureOauth,
            EmailSettingsData.Types.EmailServerType.Smtp => EmailServerKind.Smtp,
            _ => throw new EmailInvalidServerTypeException(),
        };
    }

    /// <summary>
    /// This oneof has a single OAuth case, and it maps to GoogleOauth.
    /// </summary>
    public static EmailServerKind ToDbServerKind(this EmailServerData.ServerSettingsOneofCase kind)
    {
        return kind switch
        {
            EmailServerData.ServerSettingsOneofCase.OauthSettings => EmailServerKind.GoogleOauth,
            EmailServerData.ServerSettingsOneofCase.SmtpSettings => EmailServerKind.Smtp,
            EmailServerData.ServerSettingsOneofCase.None => EmailServerKind.UnknownServer,
            _ => throw new EmailInvalidServerTypeException(),
        };
    }

    public static EmailServerKind ToDbServerKind(this NewEmailServerData.ServerSettingsOneofCase kind)
    {
        return kind switch
        {
            NewEmailServerData.ServerSettingsOneofCase.OauthSettings => EmailServerKind.GoogleOauth,
            NewEmailServerData.ServerSettingsOneofCase.SmtpSettings => EmailServerKind.Smtp,
            NewEmailServerData.ServerSettingsOneofCase.None => EmailServerKind.UnknownServer,
            _ => throw new EmailInvalidServerTypeException(),
        };
    }

    public static EmailServerType ToGrpcServerType(this EmailServerKind emailKind)
    {
        return emailKind switch
        {
            EmailServerKind.UnknownServer => EmailServerType.UnknownServer,
            EmailServerKind.GoogleOauth => EmailServerType.GoogleOauth,
            EmailServerKind.AzureOauth => EmailServerType.AzureOauth,
            EmailServerKind.Smtp => EmailServerType.Smtp,
            _ => throw new EmailInvalidServerTypeException(),
        };
    }

    public static EmailSettingsData.Types.EmailServerType ToGrpcProtoServerType(this EmailServerKind emailKind)
    {
        return emailKind switch
        {
            EmailServerKind.UnknownServer => EmailSettingsData.Types.EmailServerType.UnknownServer,
            EmailServerKind.GoogleOauth => EmailSettingsData.Types.EmailServerType.GoogleOauth,
            EmailServerKind.AzureOauth => EmailSettingsData.Types.EmailServerType.AzureOauth,
            EmailServerKind.Smtp => EmailSettingsData.Types.EmailServerType.Smtp,
            _ => throw new EmailInvalidServerTypeException(),
        };
    }

    /// <summary>
    /// Builds a new entity from a create request. Seconds become milliseconds (30 gives 30000), and
    /// empty optional strings become null. The OAuth refresh token and expiry start as null, and
    /// the OAuth case is stored as AzureOauth. No Id is set here; the caller assigns it.
    /// </summary>
    public static DbEmailSettingsServer ToDbModel(this NewEmailServerData serverSettingsData)
    {
        DbEmailSettingsServer dbModel = new()
        {
            SendFrom = serverSettingsData.SendFrom
        };

        switch (serverSettingsData.ServerSettingsCase)
        {
            case NewEmailServerData.ServerSettingsOneofCase.OauthSettings:
                dbModel.ServerType = EmailServerKind.AzureOauth;
                dbModel.TimeoutMs = serverSettingsData.OauthSettings.TimeoutSec * 1000;
                dbModel.OAuth = new DbEmailOAuthSettings()
                {
                    ClientId = serverSettingsData.OauthSettings.ClientId,
                    ClientSecret = serverSettingsData.OauthSettings.ClientSecret.EmptyToNull(false),
                    Host = serverSettingsData.OauthSettings.Host.EmptyToNull(false),
                    RefreshToken = null,
                    TenantId = serverSettingsData.OauthSettings.TenantId.EmptyToNull(false),
                    Port = serverSettingsData.OauthSettings.Port,
                    TokenExpirationTime = null
                };
                break;
            case NewEmailServerData.ServerSettingsOneofCase.SmtpSettings:
                dbModel.ServerType = EmailServerKind.Smtp;
                dbModel.TimeoutMs = serverSettingsData.SmtpSettings.TimeoutSec * 1000;
                dbModel.Smtp = new DbEmailSmtp()
                {
                    Host = serverSettingsData.SmtpSettings.Host,
                    Port = serverSettingsData.SmtpSettings.Port,
                    UseAuthentication = serverSettingsData.SmtpSettings.UseAuthentication,
                    Username = serverSettingsData.SmtpSettings.Username.EmptyToNull(false),
                    Password = serverSettingsData.SmtpSettings.Password.EmptyToNull(false),
                    UseSsl = serverSettingsData.SmtpSettings.UseSsl
                };
                break;
            default:
                throw new EmailInvalidServerTypeException();
        }

        return dbModel;
    }

    /// <summary>
    /// Builds an entity from an update request with its id. The timeout is converted only when the
    /// request's oneof actually sets it; otherwise TimeoutMs keeps the entity's initial value.
    /// </summary>
    public static DbEmailSettingsServer ToDbModel(this EmailServerData serverSettingsData)
    {
        DbEmailSettingsServer dbModel = new()
        {
            Id = serverSettingsData.ServerId,
            SendFrom = serverSettingsData.SendFrom
        };

        if (serverSettingsData.TimeoutSecSetCase == EmailServerData.TimeoutSecSetOneofCase.TimeoutSec)
        {
            dbModel.TimeoutMs = serverSettingsData.TimeoutSec * 1000;
        }

        switch (serverSettingsData.ServerSettingsCase)
        {
            case EmailServerData.ServerSettingsOneofCase.OauthSettings:
                dbModel.ServerType = EmailServerKind.AzureOauth;
                dbModel.OAuth = new DbEmailOAuthSettings()
                {
                    ClientId = serverSettingsData.OauthSettings.ClientId,
                    ClientSecret = serverSettingsData.OauthSettings.ClientSecret.EmptyToNull(true),
                    RefreshToken = serverSettingsData.OauthSettings.RefreshToken.EmptyToNull(true),
                    TokenExpirationTime = serverSettingsData.OauthSettings.TokenExpirationTime?.ToDateTimeOffset(),
                    TenantId = serverSettingsData.OauthSettings.TenantId.EmptyToNull(false),
                    Host = serverSettingsData.OauthSettings.Host.EmptyToNull(false),
                    Port = serverSettingsData.OauthSettings.Port
                };
                break;
            case EmailServerData.ServerSettingsOneofCase.SmtpSettings:
                dbModel.ServerType = EmailServerKind.Smtp;
                dbModel.Smtp = new DbEmailSmtp()
                {
                    Host = serverSettingsData.SmtpSettings.Host,
                    Port = serverSettingsData.SmtpSettings.Port,
                    UseAuthentication = serverSettingsData.SmtpSettings.UseAuthentication,
                    Username = serverSettingsData.SmtpSettings.Username.EmptyToNull(false),
                    Password = serverSettingsData.SmtpSettings.Password.EmptyToNull(false),
                    UseSsl = serverSettingsData.SmtpSettings.UseSsl
                };
                break;
            default:
                throw new EmailInvalidServerTypeException();
        }

        return dbModel;
    }

    /// <summary>
    /// Unpacks the request fields into the private CopyTo overload.
    /// </summary>
    public static void CopyTo(EmailSettingsData mailSettingsGrpc, DbEmailSettings mailSettings)
    {
        CopyTo(mailSettingsGrpc.EnableEmailNotifications, mailSettingsGrpc.SelectedKind, mailSettingsGrpc.SmtpServerId, mailSettingsGrpc.AzureServerId, mailSettingsGrpc.GoogleServerId, mailSettings);
    }

    /// <summary>
    /// Copies the scalar fields and gives the copy its own OAuth and SMTP parts through their Clone
    /// methods, when those parts are present.
    /// </summary>
    public static DbEmailSettingsServer Clone(this DbEmailSettingsServer server)
    {
        DbEmailSettingsServer serverClone = new()
        {
            Id = server.Id,
            ServerType = server.ServerType,
            SendFrom = server.SendFrom,
            TimeoutMs = server.TimeoutMs,
            Verified = server.Verified,
            Authenticated = server.Authenticated,
            Flags = server.Flags,
            LastAccessTime = server.LastAccessTime
        };

        if (server.OAuth != null)
        {
            serverClone.OAuth = server.OAuth.Clone();
        }

        if (server.Smtp != null)
        {
            serverClone.Smtp = server.Smtp.Clone();
        }

        return serverClone;
    }

    /// <summary>
    /// The kind and the enabled flag always overwrite; each id overwrites only when non-empty, so a
    /// slot cannot be cleared through this path.
    /// </summary>
    private static void CopyTo(bool enableEmailNotifications, EmailSettingsData.Types.EmailServerType selectedKind, string smtpServerId, string azureServerId, string googleServerId, DbEmailSettings mailSettings)
    {
        mailSettings.SelectedKind = ToDbServerKind(selectedKind);
        mailSettings.EnableEmailNotifications = enableEmailNotifications;

        if (smtpServerId.NotEmpty())
        {
            mailSettings.SmtpSettingsId = smtpServerId;
        }

        if (azureServerId.NotEmpty())
        {
            mailSettings.AzureSettingsId = azureServerId;
        }

        if (googleServerId.NotEmpty())
        {
            mailSettings.GoogleSettingsId = googleServerId;
        }
    }
}

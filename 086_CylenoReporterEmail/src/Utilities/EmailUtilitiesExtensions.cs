/*
 * Converts email server settings between the gRPC contract and the database models, and records
 * audit changes when a server's settings are edited. On the way in, each server kind's gRPC
 * settings are copied onto a DbEmailSettingsServer. The timeout is stored as null when it equals
 * the default, and an empty secret leaves the stored one in place. On the way out, the default
 * timeout is filled back in and secrets are always returned as empty strings. The audit comparer
 * follows the same rules, so a round trip that only drops a secret or restates the default timeout
 * records no change. Two lazily built AutoMapper instances handle outgoing email messages and
 * same-type cloning.
 */
using AutoMapper;
using MelneRio.Enums;
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Interfaces;
using Cyleno.Reporter.Shared.Infos.Email;

namespace Cyleno.Reporter.Email.Utilities;

internal static class EmailAuditExtensions
{
    /// <summary>
    /// Records one entry per differing field between the stored and edited server. A kind-specific
    /// group of fields is compared when either side is of that kind, so switching between SMTP and
    /// an OAuth kind also logs the fields of the kind being left or entered.
    /// </summary>
    public static void CompareEmailServers(this IValueChangeCollection changeTracker,
        DbEmailSettingsServer oldValue, DbEmailSettingsServer newValue)
    {
        changeTracker.AddIfChanged(nameof(oldValue.Id), oldValue.Id, newValue.Id, (x, y) => x.EqualsInv(y));
        changeTracker.AddIfChanged(nameof(oldValue.ServerType), oldValue.ServerType, newValue.ServerType);
        // Null or non-positive timeouts are mapped to the default before comparing. An old null
        // and a new value equal to the default therefore compare equal, matching how the CopyTo
        // methods store the default as null.
        changeTracker.AddIfChanged(
            nameof(oldValue.TimeoutMs),
            oldValue.TimeoutMs is null or <= 0 ? (int)EmailConstants.ConnectionTimeout.TotalMilliseconds : oldValue.TimeoutMs,
            newValue.TimeoutMs is null or <= 0 ? (int)EmailConstants.ConnectionTimeout.TotalMilliseconds : newValue.TimeoutMs);

        changeTracker.AddIfChanged(nameof(oldValue.SendFrom), oldValue.SendFrom, newValue.SendFrom, (x, y) => x.EqualsInv(y));
        changeTracker.AddIfChanged(nameof(oldValue.ServerAddress), oldValue.ServerAddress, newValue.ServerAddress, (x, y) => x.EqualsInv(y));

        if (oldValue.ServerType == EmailServerKind.Smtp || newValue.ServerType == EmailServerKind.Smtp)
        {
            changeTracker.AddIfChanged(nameof(oldValue.SmtpUseCredentials), oldValue.SmtpUseCredentials, newValue.SmtpUseCredentials);
            changeTracker.AddIfChanged(nameof(oldValue.SmtpUserName), oldValue.SmtpUserName, newValue.SmtpUserName, (x, y) => x.EqualsInv(y));
            // An empty new password counts as unchanged, because CopyTo keeps the stored password
            // when the incoming one is empty; isPrivate keeps the values themselves out of the
            // entry.
            changeTracker.AddIfChanged(nameof(oldValue.SmtpPassword), oldValue.SmtpPassword, newValue.SmtpPassword, (x, y) => y.IsEmpty() || x.EqualsInv(y),
                isPrivate: true);
            changeTracker.AddIfChanged(nameof(oldValue.SmtpUseSsl), oldValue.SmtpUseSsl, newValue.SmtpUseSsl);
        }

        if (oldValue.ServerType == EmailServerKind.AzureOAuth || newValue.ServerType == EmailServerKind.AzureOAuth ||
            oldValue.ServerType == EmailServerKind.GoogleOAuth ||
            newValue.ServerType == EmailServerKind.GoogleOAuth)
        {
            changeTracker.AddIfChanged(nameof(oldValue.OAuth2UseCustomSettings), oldValue.OAuth2UseCustomSettings, newValue.OAuth2UseCustomSettings);
            changeTracker.AddIfChanged(nameof(oldValue.OAuth2ClientId), oldValue.OAuth2ClientId, newValue.OAuth2ClientId, (x, y) => x.EqualsInv(y));
            // Same rule as the SMTP password: an empty incoming secret means the stored one is
            // kept, so it is not an audited change.
            changeTracker.AddIfChanged(nameof(oldValue.OAuth2ClientSecret), oldValue.OAuth2ClientSecret, newValue.OAuth2ClientSecret,
                (x, y) => y.IsEmpty() || x.EqualsInv(y),
                isPrivate: true);
            changeTracker.AddIfChanged(nameof(oldValue.OAuth2AzureTenantId), oldValue.OAuth2AzureTenantId, newValue.OAuth2AzureTenantId,
                (x, y) => x.EqualsInv(y));
            changeTracker.AddIfChanged(nameof(oldValue.OAuth2Scope), oldValue.OAuth2Scope, newValue.OAuth2Scope, (x, y) => x.EqualsInv(y));
            changeTracker.AddIfChanged(nameof(oldValue.OAuth2UserId), oldValue.OAuth2UserId, newValue.OAuth2UserId, (x, y) => x.EqualsInv(y));
        }

        changeTracker.AddIfChanged(nameof(oldValue.Authenticated), oldValue.Authenticated, newValue.Authenticated);
        changeTracker.AddIfChanged(nameof(oldValue.Verified), oldValue.Verified, newValue.Verified);
    }

    /// <summary>
    /// True when at least one recorded change has a name outside exceptNames, with names compared
    /// by EqualsInv. With no exceptNames, any recorded change counts; an empty collection gives
    /// false.
    /// </summary>
    public static bool ContainsAnyChange(this IValueChangeCollection changes, params string[] exceptNames)
    {
        return changes.Items.Any(v => !exceptNames.Any(n => v.Name.EqualsInv(n)));
    }

    /// <summary>
    /// The optional comparer returns true when the two values should be treated as the same, and
    /// then nothing is recorded. Without it, EqualityComparer&lt;T&gt;.Default is used. A null
    /// changeTracker makes the call do nothing.
    /// </summary>
    public static void AddIfChanged<T>(this IValueChangeCollection changeTracker, string name, T oldValue, T newValue, Func<T, T, bool>? comparer = null,
        bool isPrivate = false)
    {
        var changed = comparer?.Invoke(oldValue, newValue) ?? EqualityComparer<T>.Default.Equals(newValue, oldValue);
        if (changed)
        {
            return;
        }

        // For private fields only the name and the fact of a change are kept: both values are
        // replaced by default so secrets never reach the audit entry.
        changeTracker?.Add(isPrivate
            ? AuditValueChange.New<T>(name, oldValue: default!, newValue: default!, @private: isPrivate)
            : AuditValueChange.New(name, oldValue, newValue, isPrivate));
    }
}

internal static class EmailConvertersExtensions
{
    /// <summary>
    /// Converts gRPC email requests to EmailMessage.
    /// </summary>
    private static IMapper Mapper => LazyMapper.Value;
    /// <summary>
    /// Used only for same-type copies by the Clone methods.
    /// </summary>
    private static IMapper Mapper2 => LazyMapper2.Value;

    #region Clone

    /// <summary>
    /// Returns a new instance built by AutoMapper's same-type map, so edits to the copy can be
    /// compared against the original with CompareEmailServers.
    /// </summary>
    public static DbEmailSettingsServer Clone(this DbEmailSettingsServer src)
    {
        return Mapper2.Map<DbEmailSettingsServer>(src);
    }

    public static DbEmailSettings Clone(this DbEmailSettings src)
    {
        return Mapper2.Map<DbEmailSettings>(src);
    }

    #endregion

    /// <summary>
    /// Overwrites every SMTP field and the server kind, but leaves OAuth fields untouched, so
    /// values from an earlier kind stay on a reused model.
    /// </summary>
    private static void CopyTo(this GrpcEmailServiceProto.SmtpServerSettings src, DbEmailSettingsServer model)
    {
        var defaultTimeoutMs = (int)EmailConstants.ConnectionTimeout.TotalMilliseconds;
        model.ServerType = EmailServerKind.Smtp;
        // A timeout equal to the default or not positive is stored as null; ToGrpcModel turns null
        // back into the default.
        model.TimeoutMs = src.TimeoutMs != defaultTimeoutMs && src.TimeoutMs > 0 ? src.TimeoutMs : null;
        model.SendFrom = src.From;
        model.ServerAddress = new UriBuilder("smtp", src.Host, src.Port.Less1ToNull() ?? -1).ToString();
        model.SmtpUseCredentials = src.UseCredentials;
        model.SmtpUserName = src.Login;
        // An empty password means keep the existing one, so clients can resubmit settings without
        // knowing the secret.
        if (src.Password.NotEmpty())
        {
            model.SmtpPassword = src.Password;
        }

        model.SmtpUseSsl = src.UseSSL;
    }

    /// <summary>
    /// Sets the Azure OAuth fields and kind; SMTP fields on the model are left as they were.
    /// </summary>
    private static void CopyTo(this GrpcEmailServiceProto.AzureServerSettings src, DbEmailSettingsServer model)
    {
        var defaultTimeoutMs = (int)EmailConstants.ConnectionTimeout.TotalMilliseconds;
        model.ServerType = EmailServerKind.AzureOAuth;
        model.TimeoutMs = src.TimeoutMs != defaultTimeoutMs && src.TimeoutMs > 0 ? src.TimeoutMs : null;
        model.SendFrom = src.From;
        model.ServerAddress = src.MailApiUrl.EmptyToNull();
        model.OAuth2UseCustomSettings = src.UseCustomSettings;
        model.OAuth2ClientId = src.ClientId;
        if (src.ClientSecret.NotEmpty())
        {
            model.OAuth2ClientSecret = src.ClientSecret;
        }

        model.OAuth2AzureTenantId = src.TenantId;
    }

    /// <summary>
    /// Like the Azure copy, except that it sets no tenant id and stores MailApiUrl as received.
    /// </summary>
    private static void CopyTo(this GrpcEmailServiceProto.GoogleServerSettings src, DbEmailSettingsServer model)
    {
        var defaultTimeoutMs = (int)EmailConstants.ConnectionTimeout.TotalMilliseconds;
        model.ServerType = EmailServerKind.GoogleOAuth;
        model.TimeoutMs = src.TimeoutMs != defaultTimeoutMs && src.TimeoutMs > 0 ? src.TimeoutMs : null;
        model.SendFrom = src.From;
        model.ServerAddress = src.MailApiUrl;
        model.OAuth2UseCustomSettings = src.UseCustomSettings;
        model.OAuth2ClientId = src.ClientId;
        if (src.ClientSecret.NotEmpty())
        {
            model.OAuth2ClientSecret = src.ClientSecret;
        }
    }

    /// <summary>
    /// Builds a fresh model from whichever settings case the request carries. A request with no
    /// case set throws EmailInvalidConfigurationException.
    /// </summary>
    public static DbEmailSettingsServer ToDbModel(this GrpcEmailServiceProto.NewEmailServerData src)
    {
        var model = new DbEmailSettingsServer();
        switch (src.ServerSettingsCase)
        {
            case GrpcEmailServiceProto.NewEmailServerData.ServerSettingsOneofCase.SmtpSettings:
            {
                src.SmtpSettings.CopyTo(model);
                break;
            }

            case GrpcEmailServiceProto.NewEmailServerData.ServerSettingsOneofCase.AzureSettings:
            {
                src.AzureSettings.CopyTo(model);
                break;
            }

            case GrpcEmailServiceProto.NewEmailServerData.ServerSettingsOneofCase.GoogleSettings:
            {
                src.GoogleSettings.CopyTo(model);
                break;
            }

            default:
                throw new EmailInvalidConfigurationException();
        }

        return model;
    }

    /// <summary>
    /// Applies an edit onto an existing model rather than a new one, so fields the chosen case does
    /// not set, including secrets sent empty, keep their stored values.
    /// </summary>
    public static void CopyTo(this GrpcEmailServiceProto.EmailServerData src, DbEmailSettingsServer model)
    {
        switch (src.ServerSettingsCase)
        {
            case GrpcEmailServiceProto.EmailServerData.ServerSettingsOneofCase.SmtpSettings:
            {
                src.SmtpSettings.CopyTo(model);
                break;
            }

            case GrpcEmailServiceProto.EmailServerData.ServerSettingsOneofCase.AzureSettings:
            {
                src.AzureSettings.CopyTo(model);
                break;
            }

            case GrpcEmailServiceProto.EmailServerData.ServerSettingsOneofCase.GoogleSettings:
            {
                src.GoogleSettings.CopyTo(model);
                break;
            }

            default:
                throw new EmailInvalidConfigurationException();
        }
    }

    /// <summary>
    /// Only the settings block matching ServerType is filled. For any other kind, the result
    /// carries just the id and status flags.
    /// </summary>
    public static GrpcEmailServiceProto.EmailServerInfo ToGrpcModel(this DbEmailSettingsServer dbServer)
    {
        var info = new GrpcEmailServiceProto.EmailServerInfo
        {
            ServerId = dbServer.Id,
            Authenticated = dbServer.Authenticated,
            Verified = dbServer.Verified
        };

        // A stored null or non-positive timeout is reported as the default, reversing the
        // normalisation done in CopyTo.
        var timeoutMs = dbServer.TimeoutMs.Less1ToNull() ?? (int)EmailConstants.ConnectionTimeout.TotalMilliseconds;

        //smtp
        if (dbServer.ServerType == EmailServerKind.Smtp)
        {
            // Host and port are parsed back out of the address built by the SMTP CopyTo. The
            // password is always sent as an empty string.
            info.SmtpSettings = new GrpcEmailServiceProto.SmtpServerSettings
            {
                TimeoutMs = timeoutMs,
                From = dbServer.SendFrom ?? "",
                Host = new UriBuilder(dbServer.ServerAddress).Host ?? "",
                Port = new UriBuilder(dbServer.ServerAddress).Port.Less1ToNull() ?? 0,
                UseCredentials = dbServer.SmtpUseCredentials,
                Login = dbServer.SmtpUserName ?? "",
                Password = "",
                UseSSL = dbServer.SmtpUseSsl
            };
        }

        //azureAuth
        if (dbServer.ServerType == EmailServerKind.AzureOAuth)
        {
            // ClientSecret is always blanked so the stored secret never leaves the service.
            info.AzureSettings = new GrpcEmailServiceProto.AzureServerSettings
            {
                TimeoutMs = timeoutMs,
                From = dbServer.SendFrom ?? "",
                MailApiUrl = dbServer.ServerAddress ?? "",
                UseCustomSettings = dbServer.OAuth2UseCustomSettings,
                ClientId = dbServer.OAuth2ClientId ?? "",
                TenantId = dbServer.OAuth2AzureTenantId ?? "",
                ClientSecret = ""
            };
        }

        //googleAuth
        if (dbServer.ServerType == EmailServerKind.GoogleOAuth)
        {
            info.GoogleSettings = new GrpcEmailServiceProto.GoogleServerSettings
            {
                TimeoutMs = timeoutMs,
                From = dbServer.SendFrom ?? "",
                MailApiUrl = dbServer.ServerAddress ?? "",
                UseCustomSettings = dbServer.OAuth2UseCustomSettings,
                ClientId = dbServer.OAuth2ClientId ?? "",
                ClientSecret = "",
            };
        }

        return info;
    }

    /// <summary>
    /// Maps the settings row and each given server; the server list is passed in separately rather
    /// than read from src. A SelectedKind outside the four known values throws
    /// EmailInvalidServerTypeException, and null server ids become empty strings.
    /// </summary>
    public static GrpcEmailServiceProto.EmailSettingsInfo ToGrpcModel(
        this DbEmailSettings src,
        IEnumerable<DbEmailSettingsServer> servers
    )
    {
        return new GrpcEmailServiceProto.EmailSettingsInfo
        {
            SelectedKind = src.SelectedKind switch
            {
                EmailServerKind.Smtp => GrpcEmailServiceProto.EmailServerKind.Smtp,
                EmailServerKind.AzureOAuth => GrpcEmailServiceProto.EmailServerKind.AzureOAuth,
                EmailServerKind.GoogleOAuth => GrpcEmailServiceProto.EmailServerKind.GoogleOAuth,
                EmailServerKind.None => GrpcEmailServiceProto.EmailServerKind.None,
                _ => throw new EmailInvalidServerTypeException()
            },
            EnableEmailNotifications = src.EnableEmailNotifications,
            SmtpServerId = src.SmtpSettingsId ?? "",
            AzureServerId = src.AzureSettingsId ?? "",
            GoogleServerId = src.GoogleSettingsId ?? "",
            Servers = { servers.Select(srcServer => srcServer.ToGrpcModel()) }
        };
    }

    public static EmailMessage ToEmailModel(this GrpcEmailServiceProto.EmailRequest src)
    {
        return Mapper.Map<EmailMessage>(src);
    }

    /// <summary>
    /// Maps the four gRPC kinds one to one; any other value throws rather than defaulting.
    /// </summary>
    public static EmailServerKind ToDbServerKind(this GrpcEmailServiceProto.EmailServerKind srcKind)
    {
        return srcKind switch
        {
            GrpcEmailServiceProto.EmailServerKind.Smtp => EmailServerKind.Smtp,
            GrpcEmailServiceProto.EmailServerKind.AzureOAuth => EmailServerKind.AzureOAuth,
            GrpcEmailServiceProto.EmailServerKind.GoogleOAuth => EmailServerKind.GoogleOAuth,
            GrpcEmailServiceProto.EmailServerKind.None => EmailServerKind.None,
            _ => throw new EmailInvalidServerTypeException()
        };
    }

    /// <summary>
    /// Maps which settings case a new-server request carries to a server kind. A request with no
    /// case set maps to None rather than throwing.
    /// </summary>
    public static EmailServerKind ToDbServerKind(this GrpcEmailServiceProto.NewEmailServerData.ServerSettingsOneofCase srcKind)
    {
        return srcKind switch
        {
            GrpcEmailServiceProto.NewEmailServerData.ServerSettingsOneofCase.SmtpSettings => EmailServerKind.Smtp,
            GrpcEmailServiceProto.NewEmailServerData.ServerSettingsOneofCase.AzureSettings => EmailServerKind.AzureOAuth,
            GrpcEmailServiceProto.NewEmailServerData.ServerSettingsOneofCase.GoogleSettings => EmailServerKind.GoogleOAuth,
            GrpcEmailServiceProto.NewEmailServerData.ServerSettingsOneofCase.None => EmailServerKind.None,
            _ => throw new EmailInvalidServerTypeException()
        };
    }

    /// <summary>
    /// Returns the id stored for the selected kind, or null for None or any other value.
    /// </summary>
    public static string? GetSelectedServerId(this DbEmailSettings settings)
    {
        return settings.SelectedKind switch
        {
            EmailServerKind.Smtp => settings.SmtpSettingsId,
            EmailServerKind.AzureOAuth => settings.AzureSettingsId,
            EmailServerKind.GoogleOAuth => settings.GoogleSettingsId,
            _ => null,
        };
    }

    #region AutoMapper

    /// <summary>
    /// Prefix recognition lets source members named with Smtp, OAuth or OAuth2Client match
    /// destination members without that prefix. Attachment data is converted from the gRPC byte
    /// string to a byte array.
    /// </summary>
    private static IMapper InitMapper()
    {
        var mapperConfig = new MapperConfiguration(cfg =>
        {
            cfg.AllowNullCollections = true;
            cfg.RecognizePrefixes("Smtp", "OAuth", "OAuth2Client");

            cfg.CreateMap<GrpcEmailServiceProto.EmailAttachment, EmailAttachment>()
                .ForMember(t => t.Data, c => c.MapFrom(s => s.Data.ToByteArray()));

            cfg.CreateMap<GrpcEmailServiceProto.EmailRequest, EmailMessage>();
        });

        return mapperConfig.CreateMapper();
    }

    /// <summary>
    /// Identity maps for the two database types, used only by Clone.
    /// </summary>
    private static IMapper InitMapper2()
    {
        var mapperConfig = new MapperConfiguration(cfg =>
        {
            cfg.AllowNullCollections = true;

            cfg.CreateMap<DbEmailSettingsServer, DbEmailSettingsServer>();
            cfg.CreateMap<DbEmailSettings, DbEmailSettings>();
        });

        return mapperConfig.CreateMapper();
    }

    /// <summary>
    /// Lazy&lt;T&gt; builds each mapper once on first use; the default Lazy mode makes that first
    /// build thread-safe.
    /// </summary>
    private static readonly Lazy<IMapper> LazyMapper = new(InitMapper);
    private static readonly Lazy<IMapper> LazyMapper2 = new(InitMapper2);

    #endregion
}

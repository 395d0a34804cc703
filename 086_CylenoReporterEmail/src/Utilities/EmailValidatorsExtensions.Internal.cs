/*
 * Validates email configuration and reports the first problem found by throwing an exception; none
 * of the methods returns a value. Validate checks that the provider server ids sent over gRPC are
 * either the ids already stored in the settings or ids in a known set, and that the selected kind
 * has an id. ValidateSmtpHost checks a host string. ValidateServerSettings checks the fields a
 * stored server record needs for its type, plus optional authentication state.
 */
using Cyleno.Reporter.Email.Exceptions;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.Email.Utilities;

internal static class EmailValidatorsExtensions
{
    /// <summary>
    /// First pass over the three provider ids: a non-empty id passes only if EqualsInv matches it
    /// to the id stored in mailSettings or serversIds contains it. Empty ids pass here. Example:
    /// SmtpServerId "a", stored SmtpSettingsId "b", serversIds {"c"} throws with "a".
    /// </summary>
    public static void Validate(
        this GrpcEmailServiceProto.EmailSettingsData emailSettingsData,
        DbEmailSettings mailSettings,
        HashSet<string> serversIds)
    {
        if (emailSettingsData.SmtpServerId!.NotEmpty()
            && !emailSettingsData.SmtpServerId.EqualsInv(mailSettings.SmtpSettingsId)
            && !serversIds.Contains(emailSettingsData.SmtpServerId))
        {
            throw new EmailServerNotFoundException(emailSettingsData.SmtpServerId);
        }

        if (emailSettingsData.AzureServerId!.NotEmpty()
            && !emailSettingsData.AzureServerId.EqualsInv(mailSettings.AzureSettingsId)
            && !serversIds.Contains(emailSettingsData.AzureServerId))
        {
            throw new EmailServerNotFoundException(emailSettingsData.AzureServerId);
        }

        if (emailSettingsData.GoogleServerId!.NotEmpty()
            && !emailSettingsData.GoogleServerId.EqualsInv(mailSettings.GoogleSettingsId)
            && !serversIds.Contains(emailSettingsData.GoogleServerId))
        {
            throw new EmailServerNotFoundException(emailSettingsData.GoogleServerId);
        }

        // Second pass: only the id of the selected kind must be set, so an empty id for an
        // unselected provider is allowed. The exception then carries the empty id. Any other
        // SelectedKind value skips this check.
        if (emailSettingsData.SelectedKind == GrpcEmailServiceProto.EmailServerKind.Smtp)
        {
            if (emailSettingsData.SmtpServerId.IsEmpty())
            {
                throw new EmailServerNotFoundException(emailSettingsData.SmtpServerId);
            }
        }
        else if (emailSettingsData.SelectedKind == GrpcEmailServiceProto.EmailServerKind.Azure)
        {
            if (emailSettingsData.AzureServerId.IsEmpty())
            {
                throw new EmailServerNotFoundException(emailSettingsData.AzureServerId);
            }
        }
        else if (emailSettingsData.SelectedKind == GrpcEmailServiceProto.EmailServerKind.Google
            && emailSettingsData.GoogleServerId.IsEmpty())
        {
            throw new EmailServerNotFoundException(emailSettingsData.GoogleServerId);
        }
    }

    /// <summary>
    /// Not an extension method, so it is called as a plain static method. An empty host is rejected
    /// first. Uri.CheckHostName returns Unknown for anything that is not a DNS name or IPv4/IPv6
    /// literal, such as a string containing a space.
    /// </summary>
    public static void ValidateSmtpHost(string host)
    {
        if (host.IsEmpty())
        {
            throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Hostname is not set.", null);
        }

        if (Uri.CheckHostName(host) == UriHostNameType.Unknown)
        {
            throw new EmailInvalidConfigurationException("Failed to verify the mail settings. Hostname is invalid.", null);
        }
    }

    /// <summary>
    /// A null record and the Unknown type get the same "type is not set" message. Server types
    /// other than Smtp, Azure and Google pass with no further checks.
    /// </summary>
    public static void ValidateServerSettings(this DbEmailSettingsServer dbServer, bool checkAuthentication)
    {
        if (dbServer == null || dbServer.ServerType == MelneRio.Enums.EmailServerKind.Unknown)
        {
            throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Server type is not set.", null);
        }

        if (dbServer.ServerType == MelneRio.Enums.EmailServerKind.Smtp)
        {
            if (dbServer.ServerAddress.IsEmpty())
            {
                throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Server address is not set.", null);
            }

            // The address must parse as an absolute URI, so a bare host name with no scheme fails
            // here.
            if (!Uri.TryCreate(dbServer.ServerAddress, UriKind.Absolute, out _))
            {
                throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Server address is invalid.", null);
            }

            if (dbServer.SendFrom.IsEmpty())
            {
                throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. The \"from\" field is not set.", null);
            }

            // Username and password are checked only when SmtpUseCredentials is set.
            if (dbServer.SmtpUseCredentials)
            {
                if (dbServer.SmtpUserName.IsEmpty())
                {
                    throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Username is not set.", null);
                }

                if (dbServer.SmtpPassword.IsEmpty())
                {
                    throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Password is not set.", null);
                }
            }
        }
        else if (dbServer.ServerType == MelneRio.Enums.EmailServerKind.Azure || dbServer.ServerType == MelneRio.Enums.EmailServerKind.Google)
        {
            // With custom OAuth2 settings the address is optional but must be an absolute URI when
            // given. A client id is always required, and a client secret is required only for
            // Google, so Azure may leave it empty.
            if (dbServer.OAuth2UseCustomSettings)
            {
                if (dbServer.ServerAddress.NotEmpty()
                    && !Uri.TryCreate(dbServer.ServerAddress, UriKind.Absolute, out _))
                {
                    throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Server address is invalid.", null);
                }

                if (dbServer.OAuth2ClientId.IsEmpty())
                {
                    throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Application client ID is not set.", null);
                }

                if (dbServer.OAuth2ClientSecret.IsEmpty()
                    && dbServer.ServerType == MelneRio.Enums.EmailServerKind.Google)
                {
                    throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Client secret is not set.", null);
                }
            }

            // Runs whether or not custom settings are used: both a refresh token and the
            // Authenticated flag are needed.
            if (checkAuthentication)
            {
                if (dbServer.OAuth2RefreshToken.IsEmpty())
                {
                    throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Refresh token has not been received.", null);
                }

                if (!dbServer.Authenticated)
                {
                    throw new EmailInvalidConfigurationException("Failed to verify the mail server settings. Cannot authenticate the email client.", null);
                }
            }
        }
    }
}

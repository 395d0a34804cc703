/*
 * Exposes email-reporter settings as static, expression-bodied properties, so each read recomputes
 * from the shared settings and nothing is cached. It derives the OAuth sign-in completion URL from
 * the report viewer address, converts configured timeouts and retention values to TimeSpan, and
 * groups default Azure and Google OAuth client values.
 */
using System;
using Cyleno.Reporter.Shared;
using SelvoVio;

namespace Cyleno.Reporter.Email;

public static class EmailConstants
{
    /// <summary>
    /// Built from the report viewer URI with the sign-in completion API path appended; the default
    /// redirect URL below starts from this result.
    /// </summary>
    public static string OauthSaveResultApiUrl =>
        new UriBuilder(ReporterSettings.ReportViewerUri)
            .ReplaceLocalhostWithMachineName()
            .AddPath("api/oauth2/email/signincompletion")
            .ToString();

    /// <summary>
    /// Same URL with only the host forced to localhost, keeping scheme, port and path.
    /// </summary>
    public static string OauthDefaultRedirectUrl =>
        new UriBuilder(OauthSaveResultApiUrl) { Host = "localhost" }.ToString();

    public static TimeSpan SignInExpirationTime => CommonSettings.EmailSignInRequestExpirationTime.ToTimeSpan();

    public static TimeSpan ConnectionTimeout => CommonSettings.EmailConnectionTimeout.ToTimeSpan();

    public static TimeSpan ServerRetentionPeriod => CommonSettings.EmailServerRetentionPeriodHours.ToTimeSpan();

    /// <summary>
    /// One tenth of the retention period, so a 10-hour retention gives a check every hour.
    /// </summary>
    public static TimeSpan ServerRetentionCheckPeriod => ServerRetentionPeriod / 10;

    public static class OauthAzure
    {
        /// <summary>
        /// Each OAuth value reads its matching common setting on every access.
        /// </summary>
        public static string ApiUrl => CommonSettings.EmailDefaultAzureApiUrl.EmptyToNull() ??
                                       CommonSettings.EmailDefaultAzureApiUrl;

        public static string ClientId => CommonSettings.EmailDefaultAzureClientId.EmptyToNull() ??
                                         CommonSettings.EmailDefaultAzureClientId;

        public static string ClientSecret => CommonSettings.EmailDefaultAzureClientSecret.EmptyToNull() ??
                                             CommonSettings.EmailDefaultAzureClientSecret;

        public static string TenantId => CommonSettings.EmailDefaultAzureTenantId.EmptyToNull() ??
                                         CommonSettings.EmailDefaultAzureTenantId;
    }

    public static class OauthGoogle
    {
        public static string ApiUrl => CommonSettings.EmailDefaultGoogleApiUrl.EmptyToNull() ??
                                       CommonSettings.EmailDefaultGoogleApiUrl;

        public static string ClientId => CommonSettings.EmailDefaultGoogleClientId.EmptyToNull() ??
                                         CommonSettings.EmailDefaultGoogleClientId;

        public static string ClientSecret => CommonSettings.EmailDefaultGoogleClientSecret.EmptyToNull() ??
                                             CommonSettings.EmailDefaultGoogleClientSecret;

        public static string Scope => CommonSettings.EmailDefaultGoogleScope.EmptyToNull() ??
                                      CommonSettings.EmailDefaultGoogleScope;
    }

    public static class AuditOperations
    {
        /// <summary>
        /// Audit operation name used for mail server settings changes.
        /// </summary>
        public const string EmailSettings = "ChangeMailServerSettings";
    }
}

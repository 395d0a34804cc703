namespace SelvoVio;

/// <summary>
/// The stored values behind the defaults. Current settings live under the common key; the Legacy_
/// ones under the keys earlier versions used (database settings apart from the rest).
/// </summary>
public partial class CommonSettings
{
	internal static NativeMethods.SettingsHandle get_common_handle() => NativeMethods.Common;

	internal static NativeMethods.SettingsHandle get_legacy_handle() => NativeMethods.Legacy;

	internal static NativeMethods.SettingsHandle get_legacy_db_handle() => NativeMethods.LegacyDb;

	protected static string Legacy_DatabaseServer => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseServerDefault);

	protected static string Legacy_DatabaseName => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseNameDefault);

	protected static bool Legacy_DatabaseSqlAuth => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseSqlAuthDefault);

	protected static string Legacy_DatabaseLogin => NativeMethods.Get(get_legacy_db_handle(), Legacy_DatabaseLoginDefault);

	protected static string Legacy_DatabasePassword => NativeMethods.GetEncrypted(get_legacy_db_handle(), Legacy_DatabasePasswordDefault);

	protected static bool Legacy_UseSystemWebProxy => NativeMethods.Get(get_legacy_handle(), Legacy_UseSystemWebProxyDefault);

	protected static int Legacy_ServicePointConnectionLimit => NativeMethods.Get(get_legacy_handle(), Legacy_ServicePointConnectionLimitDefault);

	protected static int Legacy_SecProtocol => NativeMethods.Get(get_legacy_handle(), Legacy_SecProtocolDefault);

	protected static bool Legacy_Expect100Continue => NativeMethods.Get(get_legacy_handle(), Legacy_Expect100ContinueDefault);

	protected static bool Legacy_DumpWithFullMemory => NativeMethods.Get(get_legacy_handle(), Legacy_DumpWithFullMemoryDefault);

	protected static string Legacy_SecurityKey => NativeMethods.Get(get_legacy_handle(), Legacy_SecurityKeyDefault);

	protected static TimeSpanMinutes Legacy_AccessTokenLifetime => NativeMethods.Get(get_legacy_handle(), Legacy_AccessTokenLifetimeDefault);

	protected static TimeSpanMinutes Legacy_RefreshTokenLifetime => NativeMethods.Get(get_legacy_handle(), Legacy_RefreshTokenLifetimeDefault);

	protected static TimeSpanMinutes Legacy_ReportTokenLifetime => NativeMethods.Get(get_legacy_handle(), Legacy_ReportTokenLifetimeDefault);

	// Current values, under the common key; each falls back to its default (for the database ones,
	// the Legacy_ value). The password is stored encrypted like Legacy_DatabasePassword.

	public static string DatabaseServer { get => NativeMethods.Get(get_common_handle(), DatabaseServerDefault); set => NativeMethods.Set(get_common_handle(), value); }

	public static string DatabaseName { get => NativeMethods.Get(get_common_handle(), DatabaseNameDefault); set => NativeMethods.Set(get_common_handle(), value); }

	public static bool DatabaseSqlAuth { get => NativeMethods.Get(get_common_handle(), DatabaseSqlAuthDefault); set => NativeMethods.Set(get_common_handle(), value); }

	public static string DatabaseLogin { get => NativeMethods.Get(get_common_handle(), DatabaseLoginDefault); set => NativeMethods.Set(get_common_handle(), value); }

	public static string DatabasePassword { get => NativeMethods.GetEncrypted(get_common_handle(), DatabasePasswordDefault); set => NativeMethods.SetEncrypted(get_common_handle(), value); }

	public static bool SqlServerMultiSubnetFailover { get => NativeMethods.Get(get_common_handle(), SqlServerMultiSubnetFailoverDefault); set => NativeMethods.Set(get_common_handle(), value); }

	public static int DatabaseConnectionEncryptionMode => NativeMethods.Get(get_common_handle(), DatabaseConnectionEncryptionModeDefault);

	public static bool DatabaseTrustServerCertificate => NativeMethods.Get(get_common_handle(), DatabaseTrustServerCertificateDefault);

	public static bool DatabaseMultipleActiveResultSets => NativeMethods.Get(get_common_handle(), DatabaseMultipleActiveResultSetsDefault);

	public static bool DetailedLogging => NativeMethods.Get(get_common_handle(), DetailedLoggingDefault);

	// The token provider's settings (the reporter service passes them to its token provider at start).

	public static TimeSpanMinutes TpAccessTokenLifetimeMinutes => NativeMethods.Get(get_common_handle(), TpAccessTokenLifetimeMinutesDefault);

	public static TimeSpanMinutes TpRefreshTokenLifetimeMinutes => NativeMethods.Get(get_common_handle(), TpRefreshTokenLifetimeMinutesDefault);

	public static TimeSpanSeconds TpAccessTokenTimeToleranceSec => NativeMethods.Get(get_common_handle(), TpAccessTokenTimeToleranceSecDefault);

	public static TimeSpanSeconds TpRefreshTokenReuseIntervalSec => NativeMethods.Get(get_common_handle(), TpRefreshTokenReuseIntervalSecDefault);

	/// <summary>
	/// The key that signs the token provider's tokens (Base64); empty until the provider makes one and stores it.
	/// </summary>
	public static string TpSecurityKey
	{
		get => NativeMethods.Get(get_common_handle(), TpSecurityKeyDefault);
		set => NativeMethods.Set(get_common_handle(), value);
	}

	// Network security and mail settings read by the reporter's email service.

	public static bool UseSystemWebProxy => NativeMethods.Get(get_common_handle(), UseSystemWebProxyDefault);

	public static int SslProtocols => NativeMethods.Get(get_common_handle(), SslProtocolsDefault);

	public static bool IgnoreSslErrors => NativeMethods.Get(get_common_handle(), IgnoreSslErrorsDefault);

	public static bool IgnoreCylenoSslErrors => NativeMethods.Get(get_common_handle(), IgnoreCylenoSslErrorsDefault);

	public static int SslRevocationMode => NativeMethods.Get(get_common_handle(), SslRevocationModeDefault);

	public static int CylenoSslRevocationMode => NativeMethods.Get(get_common_handle(), CylenoSslRevocationModeDefault);

	public static string EmailDefaultAzureApiUrl => NativeMethods.Get(get_common_handle(), EmailDefaultAzureApiUrlDefault);

	public static string EmailDefaultAzureClientId => NativeMethods.Get(get_common_handle(), EmailDefaultAzureClientIdDefault);

	public static string EmailDefaultAzureClientSecret => NativeMethods.Get(get_common_handle(), EmailDefaultAzureClientSecretDefault);

	public static string EmailDefaultAzureTenantId => NativeMethods.Get(get_common_handle(), EmailDefaultAzureTenantIdDefault);

	public static string EmailDefaultGoogleApiUrl => NativeMethods.Get(get_common_handle(), EmailDefaultGoogleApiUrlDefault);

	public static string EmailDefaultGoogleClientId => NativeMethods.Get(get_common_handle(), EmailDefaultGoogleClientIdDefault);

	public static string EmailDefaultGoogleClientSecret => NativeMethods.Get(get_common_handle(), EmailDefaultGoogleClientSecretDefault);

	public static string EmailDefaultGoogleScope => NativeMethods.Get(get_common_handle(), EmailDefaultGoogleScopeDefault);

	public static TimeSpanMilliseconds EmailSignInRequestExpirationTime => NativeMethods.Get(get_common_handle(), EmailSignInRequestExpirationTimeDefault);

	public static TimeSpanMilliseconds EmailConnectionTimeout => NativeMethods.Get(get_common_handle(), EmailConnectionTimeoutDefault);

	public static TimeSpanHours EmailServerRetentionPeriodHours => NativeMethods.Get(get_common_handle(), EmailServerRetentionPeriodHoursDefault);

	public static bool EmailForceSmtp7BitEncoding => NativeMethods.Get(get_common_handle(), EmailForceSmtp7BitEncodingDefault);

	public static string ChatbotApiUrl => NativeMethods.Get(get_common_handle(), ChatbotApiUrlDefault);

	public static string WebServerHeaders => NativeMethods.Get(get_common_handle(), WebServerHeadersDefault);

	public static string WebServerFrameAncestors => NativeMethods.Get(get_common_handle(), WebServerFrameAncestorsDefault);

	public static bool WebServerEnableSwaggerUI => NativeMethods.Get(get_common_handle(), WebServerEnableSwaggerUIDefault);

	/// <summary>
	/// The reporter's global search (096 GlobalSearchManager) builds its index anew for each request when
	/// set; by default it keeps one index per user, rebuilt after the changes that clear it.
	/// </summary>
	public static bool SEUpdateIndexEachRequest => NativeMethods.Get(get_common_handle(), false);
}

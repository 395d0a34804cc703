/*
 * Supplies the fallback value for each setting through static getters. Most return fixed literals,
 * while several read a matching Legacy_ property at call time, so their default follows that
 * value. The protected Legacy_…Default getters give the literal values for those legacy entries.
 * Every bool getter is marked to hand its result to native callers as a single byte. The
 * scalability checks and ClearCache pass straight through to NativeMethods, and ClearCache works
 * on three separate handles.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelvoVio;

public partial class CommonSettings
{
	/// <summary>
	/// Reads Legacy_DatabaseServer on each call instead of using a literal, so this default moves
	/// with that value; the name, SQL-auth, login and password defaults below do the same with
	/// their own Legacy_ entries.
	/// </summary>
	public static string DatabaseServerDefault
	{
		get
		{
			return Legacy_DatabaseServer;
		}
	}

	public static string DatabaseNameDefault
	{
		get
		{
			return Legacy_DatabaseName;
		}
	}

	public static bool DatabaseSqlAuthDefault
	{
		// MarshalAs U1 makes the getter return the bool to native callers as one byte; every bool
		// getter and scalability check in this class carries the same marker.
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Legacy_DatabaseSqlAuth;
		}
	}

	public static string DatabaseLoginDefault
	{
		get
		{
			return Legacy_DatabaseLogin;
		}
	}

	public static string DatabasePasswordDefault
	{
		get
		{
			return Legacy_DatabasePassword;
		}
	}

	public static bool SqlServerMultiSubnetFailoverDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Returned as a raw int code rather than a typed value, so readers compare against the number
	/// itself.
	/// </summary>
	public static int DatabaseConnectionEncryptionModeDefault
	{
		get
		{
			return 1;
		}
	}

	public static bool DatabaseTrustServerCertificateDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	public static bool DatabaseMultipleActiveResultSetsDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static int SentryLogLevelDefault
	{
		get
		{
			return 1;
		}
	}

	public static bool UseSystemWebProxyDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Follows Legacy_UseSystemWebProxy at call time; the protected
			// Legacy_UseSystemWebProxyDefault further down returns false.
			return Legacy_UseSystemWebProxy;
		}
	}

	public static int ServicePointConnectionLimitDefault
	{
		get
		{
			// Follows Legacy_ServicePointConnectionLimit; the protected literal for that legacy
			// entry, further down, is 50.
			return Legacy_ServicePointConnectionLimit;
		}
	}

	public static bool IgnoreSslErrorsDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static bool IgnoreCylenoSslErrorsDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static int SslProtocolsDefault
	{
		get
		{
			// Follows Legacy_SecProtocol, whose protected literal default further down is 0.
			return Legacy_SecProtocol;
		}
	}

	public static bool Expect100ContinueDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Follows Legacy_Expect100Continue, whose protected literal default is true.
			return Legacy_Expect100Continue;
		}
	}

	public static int SslRevocationModeDefault
	{
		get
		{
			// The general revocation mode defaults to code 2 and the Cyleno one below defaults to
			// 1, so the two are set independently.
			return 2;
		}
	}

	public static int CylenoSslRevocationModeDefault
	{
		get
		{
			return 1;
		}
	}

	public static bool caldeRexCollectvCLSDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static bool DumpWithFullMemoryDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Follows Legacy_DumpWithFullMemory, whose protected literal default is false.
			return Legacy_DumpWithFullMemory;
		}
	}

	public static int WcfTransferModeDefault
	{
		get
		{
			return 0;
		}
	}

	public static int LogCompressionLevelDefault
	{
		get
		{
			return 6;
		}
	}

	public static bool DataAccessAuditDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Audit defaults: data access is off, while data changes, activities and login are on.
			return false;
		}
	}

	public static bool DataChangesAuditDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	public static bool ActivitiesAuditDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	public static bool LoginAuditDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	public static bool ShutdownUponAuditFailureDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static TimeSpanSeconds ShutdownDelayUponAuditFailureSecDefault
	{
		get
		{
			// 300 seconds, a five-minute delay.
			return new TimeSpanSeconds(300);
		}
	}

	public static bool DetailedLoggingDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static string EmailDefaultAzureApiUrlDefault
	{
		get
		{
			return "https://graph.microsoft.com/";
		}
	}

	public static string EmailDefaultAzureClientIdDefault
	{
		get
		{
			return "<AZURE_CLIENT_ID>";
		}
	}

	public static string EmailDefaultAzureClientSecretDefault
	{
		get
		{
			return "";
		}
	}

	public static string EmailDefaultAzureTenantIdDefault
	{
		get
		{
			return "";
		}
	}

	public static string EmailDefaultGoogleApiUrlDefault
	{
		get
		{
			return "https://gmail.googleapis.com/";
		}
	}

	public static string EmailDefaultGoogleClientIdDefault
	{
		get
		{
			return "<GOOGLE_CLIENT_ID>";
		}
	}

	public static string EmailDefaultGoogleClientSecretDefault
	{
		get
		{
			return "<GOOGLE_CLIENT_SECRET>";
		}
	}

	public static string EmailDefaultGoogleScopeDefault
	{
		get
		{
			// One space-separated scope string holding three scopes: openid, the userinfo.email
			// URL and the gmail.send URL.
			return "openid https://www.googleapis.com/auth/userinfo.email https://www.googleapis.com/auth/gmail.send";
		}
	}

	public static TimeSpanMilliseconds EmailSignInRequestExpirationTimeDefault
	{
		get
		{
			// 1,800,000 ms is 30 minutes; the value has to fit an int, because
			// TimeSpanMilliseconds stores one.
			return new TimeSpanMilliseconds(1800000);
		}
	}

	public static TimeSpanMilliseconds EmailConnectionTimeoutDefault
	{
		get
		{
			// 30,000 ms is 30 seconds.
			return new TimeSpanMilliseconds(30000);
		}
	}

	public static TimeSpanHours EmailServerRetentionPeriodHoursDefault
	{
		get
		{
			// 168 hours is 7 days.
			return new TimeSpanHours(168);
		}
	}

	public static bool EmailForceSmtp7BitEncodingDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static int EmailServiceKindDefault
	{
		get
		{
			return 0;
		}
	}

	public static string ChatbotApiUrlDefault
	{
		get
		{
			return "https://rest-ai.example/v2/";
		}
	}

	public static int ExtAppVDROAppUidEnabledDefault
	{
		get
		{
			return -1;
		}
	}

	public static int CrashReportMaxFilesToKeepDefault
	{
		get
		{
			return 3;
		}
	}

	public static string TpSecurityKeyDefault
	{
		get
		{
			return Legacy_SecurityKey;
		}
	}

	public static TimeSpanMinutes TpAccessTokenLifetimeMinutesDefault
	{
		get
		{
			// Token lifetimes follow their Legacy_ entries; the protected literal defaults further
			// down are 15, 60 and 720 minutes for the access, refresh and report tokens.
			return Legacy_AccessTokenLifetime;
		}
	}

	public static TimeSpanMinutes TpRefreshTokenLifetimeMinutesDefault
	{
		get
		{
			return Legacy_RefreshTokenLifetime;
		}
	}

	public static TimeSpanMinutes TpReportTokenLifetimeMinutesDefault
	{
		get
		{
			return Legacy_ReportTokenLifetime;
		}
	}

	public static TimeSpanSeconds TpAccessTokenTimeToleranceSecDefault
	{
		get
		{
			// The access-token time tolerance and the refresh-token reuse interval both default to
			// 3 seconds.
			return new TimeSpanSeconds(3);
		}
	}

	public static TimeSpanSeconds TpRefreshTokenReuseIntervalSecDefault
	{
		get
		{
			return new TimeSpanSeconds(3);
		}
	}

	public static bool TpUiTokenWithProtectionCookieDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	public static bool TpUiTokenIpAddressTrackingDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static bool SyslogEnabledDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Syslog is off by default, and every Syslog audit flag is false, even where the
			// matching local audit flag above is true.
			return false;
		}
	}

	public static string SyslogServerAddressDefault
	{
		get
		{
			return "";
		}
	}

	public static int SyslogServerPortDefault
	{
		get
		{
			// 514 is the well-known syslog port.
			return 514;
		}
	}

	public static int SyslogFacilityDefault
	{
		get
		{
			return 2;
		}
	}

	public static int SyslogTransportProtocolDefault
	{
		get
		{
			return 0;
		}
	}

	public static bool SyslogDataAccessAuditDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static bool SyslogDataChangesAuditDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static bool SyslogActivitiesAuditDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static bool SyslogLoginAuditDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static string WebServerHeadersDefault
	{
		get
		{
			return "";
		}
	}

	public static string WebServerFrameAncestorsDefault
	{
		get
		{
			return "";
		}
	}

	public static int WebServerCookieFlagsDefault
	{
		get
		{
			return 0;
		}
	}

	public static bool WebServerEnableSwaggerUIDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	public static bool SEUpdateIndexEachRequestDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public static int OneAgentHostPortDefault
	{
		get
		{
			return 2805;
		}
	}

	public static string OneAgentHostNameDefault
	{
		get
		{
			return "";
		}
	}

	public static TimeSpanHours OneAgentTokenLifetimeHoursDefault
	{
		get
		{
			// 24 hours is one day.
			return new TimeSpanHours(24);
		}
	}

	public static string OneAgentHostCertificateThumbprintDefault
	{
		get
		{
			return "";
		}
	}

	public static TimeSpanSeconds OneAgentMaxHeartbeatInactivitySecondsDefault
	{
		get
		{
			// 240 seconds is 4 minutes.
			return new TimeSpanSeconds(240);
		}
	}

	/// <summary>
	/// Protected literals for the Legacy_ entries: only this class and derived types can read them.
	/// </summary>
	protected static int Legacy_ServicePointConnectionLimitDefault
	{
		get
		{
			return 50;
		}
	}

	protected static int Legacy_SecProtocolDefault
	{
		get
		{
			return 0;
		}
	}

	protected static bool Legacy_Expect100ContinueDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	protected static bool Legacy_DumpWithFullMemoryDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	protected static bool Legacy_UseSystemWebProxyDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	protected static string Legacy_DatabaseServerDefault
	{
		get
		{
			return "";
		}
	}

	protected static string Legacy_DatabaseNameDefault
	{
		get
		{
			return "";
		}
	}

	protected static bool Legacy_DatabaseSqlAuthDefault
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	protected static string Legacy_DatabaseLoginDefault
	{
		get
		{
			return "";
		}
	}

	protected static string Legacy_DatabasePasswordDefault
	{
		get
		{
			return "";
		}
	}

	protected static string Legacy_SecurityKeyDefault
	{
		get
		{
			return "";
		}
	}

	protected static TimeSpanMinutes Legacy_AccessTokenLifetimeDefault
	{
		get
		{
			return new TimeSpanMinutes(15);
		}
	}

	protected static TimeSpanMinutes Legacy_RefreshTokenLifetimeDefault
	{
		get
		{
			return new TimeSpanMinutes(60);
		}
	}

	protected static TimeSpanMinutes Legacy_ReportTokenLifetimeDefault
	{
		get
		{
			// 720 minutes is 12 hours.
			return new TimeSpanMinutes(720);
		}
	}

	/// <summary>
	/// The protected constructor means no outside code can create an instance, and every member
	/// shown is static.
	/// </summary>
	protected CommonSettings()
	{
	}

	/// <summary>
	/// Forwards to NativeMethods and returns its answer unchanged; the advanced and backup-only
	/// checks below do the same.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsTypicalScalability()
	{
		return NativeMethods.IsTypicalScalability();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsAdvancedScalability()
	{
		return NativeMethods.IsAdvancedScalability();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsBackupOnlyScalability()
	{
		return NativeMethods.IsBackupOnlyScalability();
	}

	public static unsafe void ClearCache()
	{
		// Clears three caches in a fixed order: legacy, legacy database, then common. Each uses
		// its own handle, fetched at call time.
		NativeMethods.ClearCache(get_legacy_handle());
		NativeMethods.ClearCache(get_legacy_db_handle());
		NativeMethods.ClearCache(get_common_handle());
	}
}

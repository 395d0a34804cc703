namespace SelvoVio;

/// <summary>
/// The audit and syslog settings (read by the settings tool's audit and syslog sender), the log export's
/// compression level and the caching service's registration certificate, under the common key.
/// </summary>
public partial class CommonSettings
{
	public static bool DataAccessAudit => NativeMethods.Get(get_common_handle(), DataAccessAuditDefault);

	public static bool DataChangesAudit => NativeMethods.Get(get_common_handle(), DataChangesAuditDefault);

	public static bool ActivitiesAudit => NativeMethods.Get(get_common_handle(), ActivitiesAuditDefault);

	public static bool LoginAudit => NativeMethods.Get(get_common_handle(), LoginAuditDefault);

	public static bool SyslogEnabled => NativeMethods.Get(get_common_handle(), SyslogEnabledDefault);

	public static string SyslogServerAddress => NativeMethods.Get(get_common_handle(), SyslogServerAddressDefault);

	public static int SyslogServerPort => NativeMethods.Get(get_common_handle(), SyslogServerPortDefault);

	public static int SyslogFacility => NativeMethods.Get(get_common_handle(), SyslogFacilityDefault);

	public static int SyslogTransportProtocol => NativeMethods.Get(get_common_handle(), SyslogTransportProtocolDefault);

	public static bool SyslogDataAccessAudit => NativeMethods.Get(get_common_handle(), SyslogDataAccessAuditDefault);

	public static bool SyslogDataChangesAudit => NativeMethods.Get(get_common_handle(), SyslogDataChangesAuditDefault);

	public static bool SyslogActivitiesAudit => NativeMethods.Get(get_common_handle(), SyslogActivitiesAuditDefault);

	public static bool SyslogLoginAudit => NativeMethods.Get(get_common_handle(), SyslogLoginAuditDefault);

	public static int LogCompressionLevel => NativeMethods.Get(get_common_handle(), LogCompressionLevelDefault);

	/// <summary>
	/// The PEM lines of the certificate the caching service knows this reporter by; none until one is made.
	/// </summary>
	public static string[] ReporterCachingServiceCertificate
	{
		get => NativeMethods.Get(get_common_handle(), new string[0]);
		set => NativeMethods.Set(get_common_handle(), value);
	}
}

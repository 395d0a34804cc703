namespace SelvoVio
{
	/// <summary>
	/// The stored client values; the server host first lived under the legacy monitor key.
	/// </summary>
	public partial class MonitorClientSettings
	{
		internal static NativeMethods.SettingsHandle get_handle() => NativeMethods.MonitorClient;

		internal static NativeMethods.SettingsHandle get_legacy_db_handle() => NativeMethods.LegacyDb;

		protected static string Legacy_ServiceHost => NativeMethods.Get(get_legacy_db_handle(), Legacy_ServiceHostDefault);
	}
}

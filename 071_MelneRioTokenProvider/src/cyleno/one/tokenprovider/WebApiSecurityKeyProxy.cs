using SelvoVio;

namespace cyleno.one.tokenprovider
{
	/// <summary>
	/// Where the bridge keeps the key that signs the web API tokens: the common setting TpSecurityKey.
	/// </summary>
	internal static class WebApiSecurityKeyProxy
	{
		internal static string Get() => CommonSettings.TpSecurityKey;

		internal static void Set(string key) => CommonSettings.TpSecurityKey = key;
	}
}

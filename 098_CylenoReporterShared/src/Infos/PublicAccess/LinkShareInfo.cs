// ReSharper disable once CheckNamespace
namespace Cyleno.Reporter.Shared.Infos.PublicAccess
{
	/// <summary>
	/// Link share and public access settings
	/// </summary>
	public class LinkShareInfo
	{
		/// <summary>
		/// Share link
		/// </summary>
		/// <example>https://TORDETO:1239/ThinClient/#link=1234567</example>
		public string Link { get; set; }
		/// <summary>
		/// Share link enabled
		/// </summary>
		/// <example>true</example>
		public bool EnableShare { get; set; }
	}
}

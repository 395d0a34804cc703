using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
	/// <summary>
	/// Set geolocation for cloud backup service providers
	/// </summary>
	public class SetBpServersLocationRequest
	{
		/// <summary>
		/// List servers location
		/// </summary>
		public ServerLocationInfo[] ServersLocation { get; set; }
	}
}

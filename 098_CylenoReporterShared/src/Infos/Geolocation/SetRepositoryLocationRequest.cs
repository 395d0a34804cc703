using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
	/// <summary>
	/// Set geolocation for backup repositories
	/// </summary>
	public class SetRepositoryLocationRequest
	{
		/// <summary>
		/// List for set repository location
		/// </summary>
		public RepositoryLocationInfo[] RepositoriesLocations { get; set; }
	}
}

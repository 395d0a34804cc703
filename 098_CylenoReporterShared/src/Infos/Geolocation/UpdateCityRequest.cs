namespace Cyleno.Reporter.Shared.Infos.Geolocation
{
	/// <summary>
	/// Update city request
	/// </summary>
	public class UpdateCityRequest : CreateCityRequest
	{
		/// <summary>
		/// City Id
		/// </summary>
		public int CityId { get; set; }
	}
}

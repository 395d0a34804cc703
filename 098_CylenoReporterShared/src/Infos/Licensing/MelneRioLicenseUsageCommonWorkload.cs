using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// One workload row in license usage. The five data fields share Order -2 and Multiplier has
	/// Order 0, so in JSON Multiplier comes after them and any Order -1 properties in a derived
	/// type fall in between. NewObjects and NewUnits are nullable, so they can be left out.
	/// </summary>
	public class MelneRioLicenseUsageCommonWorkload
	{
		/// <summary>
		/// Workload type.
		/// </summary>
		[JsonProperty(Order = -2)]
		public string WorkloadType { get; set; }

		/// <summary>
		/// Used objects.
		/// </summary>
		[JsonProperty(Order = -2)]
		public int UsedObjects { get; set; }

		/// <summary>
		/// New objects.
		/// </summary>
		[JsonProperty(Order = -2)]
		public int? NewObjects { get; set; }

		/// <summary>
		/// Used workloads units.
		/// </summary>
		[JsonProperty(Order = -2)]
		public float UsedUnits { get; set; }

		/// <summary>
		/// New workloads units.
		/// </summary>
		[JsonProperty(Order = -2)]
		public float? NewUnits { get; set; }

		/// <summary>
		/// The weight of the workload in Cyleno ONE license.
		/// </summary>
		[JsonProperty(Order = 0)]
		public int Multiplier { get; set; }
	}
}

using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Current license usage. UnitsType tells whether the workload unit values count instances or
	/// sockets.
	/// </summary>
	public class MelneRioLicenseUsageCurrent
	{
		/// <summary>
		/// The type of the usage unit.
		/// Possible values [Instances, Sockets]
		/// </summary>
		/// <example>Instances</example>
		public MelneRioLicenseUsageUnitType UnitsType { get; set; }

		/// <summary>
		/// Collection of Workloads.
		/// </summary>
		public List<MelneRioLicenseUsageCommonWorkload> Workloads { get; set; }
	}
}

using System;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Licensing group information
	/// </summary>
	public class LicensingGroupInfo
	{
		/// <summary>
		/// Group id
		/// </summary>
		/// <example>9f5a0695-e58b-4a99-825e-c9662ce4cb2c</example>
		public Guid Id { get; set; }
		/// <summary>
		/// Group name
		/// </summary>
		/// <example>Hypervisor</example>
		public string Name { get; set; }
		/// <summary>
		/// Platform name
		/// </summary>
		/// <example>Hypervisor</example>
		public string SingularName { get; set; }
	}
}

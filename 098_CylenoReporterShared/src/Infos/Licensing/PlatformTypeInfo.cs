using System;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Platform type information
	/// </summary>
	public class PlatformTypeInfo
	{
		/// <summary>
		/// Platform id
		/// </summary>
		/// <example>4B49284D-2FC1-42AC-9C54-1BD59B8C3D02</example>
		public Guid PlatformId { get; set; }
		/// <summary>
		/// Platform type
		/// </summary>
		/// <example>4</example>
		public int Type { get; set; }
		/// <summary>
		/// Type name
		/// </summary>
		/// <example>Microsoft Windows physical or virtual server</example>
		public string TypeName { get; set; }
		/// <summary>
		/// Name in report
		/// </summary>
		/// <example>Microsoft Windows physical or virtual server</example>
		public string NameInReport { get; set; }
		/// <summary>
		/// Json counter name
		/// </summary>
		/// <example>server-windows</example>
		public string JsonCounterName { get; set; }
		/// <summary>
		/// Weight of platform
		/// </summary>
		/// <example>1</example>
		public double Weight { get; set; }
		/// <summary>
		/// Group id
		/// </summary>
		/// <example>78271D4D-BFAD-4C45-A289-622934E4B76B</example>
		public Guid GroupId { get; set; }
	}
}

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
	/// <summary>
	/// Resolve mutiple triggered alarms
	/// </summary>
	public class ResolveMultipleTriggeredAlarmsRequest
	{
		/// <summary>
		/// Array of triggered alarm id
		/// </summary>
		/// <example>[49,50,51,52]</example>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Parameter \"TriggeredAlarmIds\" is missing")]
		public IEnumerable<long> TriggeredAlarmIds { get; set; }
		/// <summary>
		/// Comment on resolve action
		/// </summary>
		/// <example></example>
		[Required(AllowEmptyStrings = true, ErrorMessage = "Parameter \"Comment\" is missing")]
		public string Comment { get; set; }
		/// <summary>
		/// Resolve mode
		/// </summary>
		/// <example>Auto</example>
		[Range(1, 3, ErrorMessage = "Parameter \"ResolveType\" is missing")]
		public ResolveType ResolveType { get; set; }
	}
}

// ReSharper disable once CheckNamespace
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.PublicAccess
{
	/// <summary>
	/// Link share and public access updating request
	/// </summary>
	public class PublicAccessUpdateRequest
	{
		/// <summary>
		/// Public access enabled
		/// </summary>
		/// <example>true</example>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Parameter \"PublicAccess\" is missing")]
		public bool PublicAccess { get; set; }
	}
}

using System.ComponentModel.DataAnnotations;

// ReSharper disable once CheckNamespace
namespace Cyleno.Reporter.Shared.Infos.PublicAccess
{
	/// <summary>
	/// Link share and public access updating request
	/// </summary>
	public class LinkShareUpdateRequest
	{
		/// <summary>
		/// Share link enabled
		/// </summary>
		/// <example>true</example>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Parameter \"EnableShare\" is missing")]
		public bool EnableShare { get; set; }
		/// <summary>
		/// Reset public link
		/// </summary>
		/// <example>false</example>
		public bool ResetLink { get; set; }
	}
}

using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
	/// <summary>
	/// Install Cyleno ONE license request
	/// </summary>
	public class InstallMelneRioLicenseRequest
	{
		/// <summary>
		/// License data in binary form
		/// </summary>
		/// <example>LicenseData</example>
		[Required(AllowEmptyStrings = false, ErrorMessage = "License data is missing")]
		public byte[] License { get; set; }
	}
}

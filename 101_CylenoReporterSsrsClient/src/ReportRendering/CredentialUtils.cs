using System;
using System.Net;
using Cyleno.Reporter.Shared.Dtos;

namespace Cyleno.Reporter.SsrsClient.ReportRendering {

	/// <summary>
	/// Credential utilities.
	/// </summary>
	public static class CredentialUtils {
		/// <summary>
		/// Generates network credential from server settings.
		/// </summary>
		/// <param name="settingsDto">Report server settings.</param>
		/// <returns>Returns network credential.</returns>
		public static ICredentials CredentialFromSettings(ReportServerSettingsDto settingsDto) {
			// A name without a backslash yields one part and takes the current user's domain. With
			// more than one backslash, only the first two parts are used.
			var loginParts = settingsDto.Username.Split('\\');

			var domain = loginParts.Length == 1 ? Environment.UserDomainName : loginParts[0];
			var login = loginParts.Length == 1 ? loginParts[0] : loginParts[1];

			// An empty domain falls back to the two-argument constructor.
			return string.IsNullOrEmpty(domain) ? new NetworkCredential(login, settingsDto.Password) : new NetworkCredential(login, settingsDto.Password, domain);
		}
	}
}

/*
 * Describes the running Windows version. FindProduct reads the OS version and the Windows folder,
 * and RefineVersion replaces the product name for the versions it knows.
 */
using Microsoft.Win32;
using System;

namespace Utilities
{
	public class SoftwareProductMSWinNT :
		SoftwareProduct
	{
		private void RefineVersion()
		{
			if (VersionFound != null)
			{
				// Major and minor are packed as major*100+minor, so 5.1 gives 501 and the name
				// Windows XP. Any other version, or a null VersionFound, keeps the current name.
				switch (VersionFound.Major * 100 + VersionFound.Minor)
				{
					case 500:
						m_ProductName = "Windows 2000";
						break;
					case 501:
						m_ProductName = "Windows XP";
						break;
					case 502:
						m_ProductName = "Windows 2003 Server";
						break;
					case 600:
						m_ProductName = "Windows Vista";
						break;
				}
			}
		}

		// ------------------------------------------------------------------
		// public
		// ------------------------------------------------------------------
		public SoftwareProductMSWinNT()
			: base("Microsoft", "Windows NT", null, null, null)
		{
			FindProduct(false);
		}

		public SoftwareProductMSWinNT(System.Version VersionRequired, System.Version VersionFound)
			: base("Microsoft", "Windows NT", VersionRequired, VersionFound, null)
		{
			if (VersionFound == null)
				FindProduct(false);
		}

		/// <summary>
		/// This constructor runs no search; it only renames the product from VersionFound.
		/// </summary>
		public SoftwareProductMSWinNT(System.Version VersionRequired, bool Installed)
			: base("Microsoft", "Windows NT", VersionRequired, Installed, null)
		{
			RefineVersion();
		}

		public override bool FindProduct(bool PopulateVersions)
		{
			m_VersionFound = Environment.OSVersion.Version;
			m_VersionFoundString = m_VersionFound.ToString();
			RefineVersion();

			m_PathInstallRoot = Environment.GetFolderPath(Environment.SpecialFolder.System);
			// Keeps everything up to and including the last backslash, so C:\Windows\System32
			// becomes C:\Windows\.
			m_PathInstallRoot = m_PathInstallRoot.Substring(0, m_PathInstallRoot.LastIndexOf('\\') + 1);

			return true;
		}
	}
}

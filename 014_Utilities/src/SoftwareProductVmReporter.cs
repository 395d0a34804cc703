/*
 * Describes the running host application as a software product, taking its version, install folder
 * and executable from Windows Forms Application at call time. Every constructor calls FindProduct,
 * so the record always ends up counted as installed at its own version.
 */
using System;

namespace Utilities
{
	public class SoftwareProductVmReporter : SoftwareProduct
	{
		private bool isLicenseValid()
		{
			return false;
		}

		private void checkLicense()
		{
		}

		public SoftwareProductVmReporter()
			: base("Cyleno ONE", "Reporter", null, null, null)
		{
			FindProduct(false);
		}

		public SoftwareProductVmReporter(Version VersionRequired, Version VersionFound)
			: base("Cyleno ONE", "Reporter", VersionRequired, VersionFound, null)
		{
			FindProduct(false);
		}

		public SoftwareProductVmReporter(Version VersionRequired, bool Installed)
			: base("Cyleno ONE", "Reporter", VersionRequired, Installed, null)
		{
			FindProduct(false);
		}

		public override bool FindProduct(bool PopulateVersions)
		{
			// Required and found are set to the same parsed ProductVersion, overriding constructor
			// arguments, so spInstalled reports the product installed. ProductVersion must be a
			// valid System.Version string.
			m_VersionRequired = m_VersionFound = new System.Version( System.Windows.Forms.Application.ProductVersion);
            m_VersionFoundString = m_VersionFound.ToString();
			return true;
		}

		public override string PathInstallRoot
		{
			get
			{
                return System.Windows.Forms.Application.StartupPath.TrimEnd('\\')+"\\" ;
			}
		}

		public override string PathExecutableFile
		{
			get
			{
				return System.Windows.Forms.Application.ExecutablePath;
			}
		}
	}
}

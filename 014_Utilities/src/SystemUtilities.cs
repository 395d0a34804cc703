/*
 * Detects PDF viewers. SoftwareProductPDFReader copies the details of whatever product is
 * registered for the pdf extension. SoftwareProductAcrobatReader scans the registry for versioned
 * Acrobat Reader keys and keeps the newest install that has AcroRd32.exe and meets the required
 * version. It can also add one entry per version to the shared product collection, and it then
 * reads the name and version from the executable's file version data.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace Utilities
{
    public class SoftwareProductPDFReader :
        SoftwareProduct
    {
        public SoftwareProductPDFReader(SoftwareProducts SoftwareProducts)
            : base("", "PDF Reader", null, null, SoftwareProducts)
        {
            FindProduct(true);
        }

        public override bool FindProduct(bool PopulateVersions)
        {
            // Copies version, name, vendor and paths from the association result. When nothing is
            // registered for pdf, the method returns false and the fields stay as the constructor
            // set them.
            SoftwareProductByFileAssociation spfa = SoftwareProducts.FindProductByFileAssociation("pdf");
            if (spfa != null)
            {
                m_VersionFound = spfa.VersionFound;
                m_VersionRequired = spfa.VersionRequired;
                m_ProductName = spfa.ProductName;
                m_ProductVendor = spfa.ProductVendor;
                m_PathExecutableFile = spfa.PathExecutableFile;
                m_PathInstallRoot = spfa.PathInstallRoot;
                m_VersionFoundString = spfa.VersionFoundString;
                return true;
            }
            return false;
        }
    }

    public class SoftwareProductAcrobatReader :
SoftwareProduct
    {
        public SoftwareProductAcrobatReader(SoftwareProducts SoftwareProducts)
            : base("Adobe", "Acrobat Reader", null, null, SoftwareProducts)
        {
        }

        public SoftwareProductAcrobatReader(System.Version VersionRequired, System.Version VersionFound, SoftwareProducts SoftwareProducts)
            : base("Adobe", "Acrobat Reader", VersionRequired, VersionFound, SoftwareProducts)
        {
            if (VersionFound == null)
                FindProduct(true);
        }

        public SoftwareProductAcrobatReader(System.Version VersionRequired, bool Installed, SoftwareProducts SoftwareProducts)
            : base("Adobe", "Acrobat Reader", VersionRequired, Installed, SoftwareProducts)
        {
        }

        private string RefineAARVersion(System.Version ver)
        {
            return " " + ver.Major.ToString() + "." + ver.Minor.ToString();
        }

        public override bool FindProduct(bool PopulateVersions)
        {
            bool bFound = false;
            // sName and sPath hold the name and install root to fall back on; sPath is replaced
            // whenever a newer qualifying version is seen.
            string sName = m_ProductName;
            string sPath = m_PathInstallRoot;

            RegistryKey Key = Registry.LocalMachine.OpenSubKey(@"Software\Adobe\Acrobat Reader");
            if (Key != null)
            {
                System.Version tmpVersion = m_VersionFound;

                foreach (string subKeyName in Key.GetSubKeyNames())
                {
                    RegistryKey subKey = Key.OpenSubKey(subKeyName);

                    // Only subkeys named as two numbers joined by a dot, such as 9.0, are treated
                    // as versions; other subkeys are skipped.
                    if (System.Text.RegularExpressions.Regex.Match(subKeyName, @"^(?'Major'\d+)\.(?'Minor'\d+)$").Success)
                    {
                        // Path, version, required version and key are saved here so they can be
                        // put back when this version's folder has no executable.
                        string str = m_PathInstallRoot;
                        System.Version tmpVer = tmpVersion;
                        System.Version tmpRequiredVer = m_VersionRequired;
                        string tmpKey = m_Key;

                        tmpVersion = new System.Version(subKeyName);
                        RegistryKey installPathKey = subKey.OpenSubKey("InstallPath");

                        if (installPathKey != null)
                        {
                            object tmpObj = installPathKey.GetValue("");
                            // The default value of InstallPath is made to end in exactly one
                            // backslash, because PathExecutableFile appends the file name
                            // directly. A missing value gives an empty path.
                            m_PathInstallRoot = (tmpObj != null) ? tmpObj.ToString().TrimEnd('\\') + @"\" : m_PathInstallRoot = "";

                            if (m_PathInstallRoot != "")
                            {
                                if (PathExecutableFile != null)
                                {
                                    // This constructor runs no search, so creating a per-version
                                    // entry never starts a nested registry scan.
                                    SoftwareProductAcrobatReader spar = new SoftwareProductAcrobatReader(
                                        tmpVersion, true, m_Software);

                                    if (PopulateVersions)
                                    {
                                        // For version 9.0, the key and the name get the suffix "
                                        // 9.0", so Acrobat Reader becomes Acrobat Reader 9.0, and
                                        // the entry joins the shared product collection.
                                        string sPart = RefineAARVersion(tmpVersion);

                                        spar.m_Key += sPart;

                                        sName = spar.m_ProductName = spar.m_ProductName + sPart;
                                        spar.m_PathInstallRoot      = m_PathInstallRoot;
                                        m_Software.Add(spar);
                                    }
                                    // Among the versions at or above the required one, the highest
                                    // wins and its folder is kept in sPath. An equal version later
                                    // in the scan replaces the earlier one.
                                    if (tmpVersion >= m_VersionRequired)
                                    {
                                        if (m_VersionFound == null)
                                        {
                                            m_VersionFound = tmpVersion;
                                            sPath = m_PathInstallRoot;
                                        }
                                        else
                                        {
                                            if (tmpVersion >= m_VersionFound)
                                            {
                                                m_VersionFound = tmpVersion;
                                                sPath = m_PathInstallRoot;
                                            }
                                        }
                                        bFound = true;
                                    }
                                }
                                else
                                {
                                    m_PathInstallRoot = str;
                                    tmpVersion = tmpVer;
                                    m_VersionRequired = tmpRequiredVer;
                                    m_Key = tmpKey;
                                }
                            }
                            installPathKey.Close();
                        }
                    }
                    subKey.Close();
                }
                Key.Close();
            }
            if (bFound)
            {
                m_PathInstallRoot = sPath;
                try
                {
                    // Name and version come from the executable in the chosen folder and override
                    // the subkey version. If reading them fails, the name falls back to sName,
                    // which is the last per-version name when PopulateVersions added entries.
                    System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(PathExecutableFile);
                    m_ProductName = fvi.FileDescription;
                    if (m_ProductName.StartsWith("Adobe"))
                        m_ProductName = "Acrobat" + m_ProductName.Remove(0, 5);
                    System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(fvi.FileVersion, @"(?'VersionPart'^(\d+)+(\.\d+)*)");
                    if (match.Success)
                    {
                        string part = match.Result("${VersionPart}");
                        try
                        {
                            m_VersionFound = new System.Version(part);
                        }
                        catch (Exception e)
                        {
                            m_VersionFound = new System.Version(0, 0);
                            System.Windows.Forms.MessageBox.Show("FileVersionPart: " + part + "\n" + e.Message);
                        }
                    }
                    else
                        m_VersionFound = new System.Version(0, 0);
                }
                catch (Exception)
                {
                    m_ProductName = sName; // restore product name
                }
            }
            return bFound;
        }

        public override string PathExecutableFile
        {
            get
            {
                // Returns null when the install root has no AcroRd32.exe; the root must already
                // end in a backslash for the combined path to be right.
                string path = m_PathInstallRoot + @"AcroRd32.exe";
                if (!File.Exists(path))
                    return null;
                return path;
            }
        }
    }
}

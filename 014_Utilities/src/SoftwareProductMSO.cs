/*
 * Detects installed versions of the suite and of single suite applications. It reads the HKLM
 * Office registry branch, checks that expected executables exist on disk, and falls back to
 * programs registered for file extensions. SoftwareProductMSOffice scans the numeric Major.Minor
 * subkeys, keeps the highest version on itself and can add one entry per version to the shared
 * SoftwareProducts list. SoftwareProductMSOfficeApp finds one application inside suite versions or
 * through extension associations, copies the best hit onto itself and adds hits to the list.
 * RefineMSOVersion gives keys and names a release suffix, so entries for different versions get
 * distinct keys in SoftwareProducts.Add.
 */
using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;

namespace Utilities
{
	public class SoftwareProductMSOffice : SoftwareProduct
	{
		/// <summary>
		/// Scans at once with PopulateVersions true, so each version found is added to the passed
		/// list, which becomes m_Software through the base constructor.
		/// </summary>
		public SoftwareProductMSOffice(SoftwareProducts SoftwareProducts)
			:base("Microsoft","Office", null, null, SoftwareProducts)
		{
			FindProduct(true);
		}

		/// <summary>
		/// Builds one per-version entry with Installed true, so VersionRequired and VersionFound
		/// both hold Version. A null or empty string leaves the base-constructor key and name in
		/// place, and leaves path or version string null.
		/// </summary>
		public SoftwareProductMSOffice(string Key, string ProductName, string PathInstallRoot, string VersionFoundString, System.Version Version)
			: base("Microsoft", "Office", Version, true, null)
		{
			if (!string.IsNullOrEmpty(Key))
				m_Key = Key;
			if (!string.IsNullOrEmpty(ProductName))
				m_ProductName = ProductName;
			if (!string.IsNullOrEmpty(PathInstallRoot))
				m_PathInstallRoot = PathInstallRoot;
			if (!string.IsNullOrEmpty(VersionFoundString))
				m_VersionFoundString = VersionFoundString;
		}

		/// <summary>
		/// Parses VersionFoundString into ver and appends a release label chosen by its major
		/// number to newKey and newProductName. An unparsable string is logged and leaves ver null
		/// and the major at 0, which takes the default branch. Example: "11.0" gives ver 11.0 and
		/// appends " 2003" to both; "14.0" appends " 14.0" to the key. Always returns true.
		/// </summary>
		public static bool RefineMSOVersion(string VersionFoundString, out System.Version ver, ref string newKey, ref string newProductName)
		{
            int MajorVersion = 0;
			ver = null;
			try{ver = new System.Version(VersionFoundString); MajorVersion = ver.Major;}
			catch(Exception ex){Logger.LogString("Unexpected exception in RefineMSOVersion:\nVersionFoundString: "+VersionFoundString+"\n" + ex.ToString());}
            switch (MajorVersion)
            {
                case 12:
                    newKey += " 2007";
                    newProductName += " 2007";
                    break;
                case 11:
                    newKey += " 2003";
                    newProductName += " 2003";
                    break;
                case 10:
                    newKey += " XP";
                    newProductName += " XP";
                    break;
                case 9:
                    newKey += " 2000";
                    newProductName += " 2000";
                    break;
                default:
                    // Unknown majors copy the whole new key into the name, so the name then also
                    // carries the key's vendor prefix, unlike the labelled cases.
                    newKey += " " + VersionFoundString;
                    newProductName = newKey;
                    break;
            }
			return true;
        }

		/// <summary>
		/// Walks the subkeys of HKLM\SOFTWARE\Microsoft\Office. A version counts only if its name
		/// is digits.digits and Common\InstallRoot has a Path whose folder holds one of the known
		/// executables. Each hit becomes a new per-version object, and this object takes over that
		/// hit's version, path and names when it is newer. With PopulateVersions false the scan
		/// stops at the first hit, so the result then follows registry enumeration order. Returns
		/// whether any version was found.
		/// </summary>
		public override bool FindProduct(bool PopulateVersions)
		{
			bool bProductFound = false;
			Microsoft.Win32.RegistryKey regMSO = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Office");
			if(regMSO != null)
			{
				string[] MSOVerSubKeys = regMSO.GetSubKeyNames();
				for(int MSOKeyNum = 0; MSOKeyNum < MSOVerSubKeys.Length; MSOKeyNum++)
				{
					string sMSOVerSubKey = MSOVerSubKeys[MSOKeyNum];
					Microsoft.Win32.RegistryKey regMSOVer = regMSO.OpenSubKey(sMSOVerSubKey);
					// "12.0" matches and yields a version entry; a name such as "Common" does not
					// and is skipped.
					Match RVSP_RegMatch = System.Text.RegularExpressions.Regex.Match(sMSOVerSubKey, @"^(?'Major'\d+)\.(?'Minor'\d+)$");
					if (RVSP_RegMatch.Success)
					{
						Microsoft.Win32.RegistryKey regMSORootPath = regMSOVer.OpenSubKey("Common\\InstallRoot");
						if(regMSORootPath != null)
						{	
							object pathObject = regMSORootPath.GetValue("Path");
                            // Normalizes to exactly one trailing backslash so executable names can
                            // be appended directly; a missing Path value gives "" and the version
                            // is skipped.
                            string pathInstallRoot = (pathObject == null) ? "" : pathObject.ToString().TrimEnd('\\')+"\\" ;

							if(pathInstallRoot != "" && getPathExecutableFile(pathInstallRoot) != null)
							{	
								string MSOKey = "Microsoft Office";
								string MSOName = "Office";
                                System.Version ver;
								RefineMSOVersion(sMSOVerSubKey, out ver, ref MSOKey, ref MSOName);
				
								// The condition below replaces the stored data when nothing is
								// stored yet, or when both versions exist and the new one is
								// greater. If either side is null only the first case applies, so
								// a hit with an unparsable version never overrides an earlier one.
								SoftwareProductMSOffice product = new SoftwareProductMSOffice(MSOKey, MSOName, pathInstallRoot, sMSOVerSubKey, ver);
								// Setting more up-to-date versions to m_VersionFound
								if ((m_VersionFound == null || ver == null) ? m_VersionFound == null : product.VersionFound > m_VersionFound)
								{

									// m_Key is not copied, so this object keeps its unsuffixed key
									// while the per-version entries carry suffixed ones.
									m_VersionFound = product.m_VersionFound;
									// Will be ignored setting to dummy, but will not if scaning for multiple Office versions
									m_PathInstallRoot = product.m_PathInstallRoot;
                                    m_ProductName = product.m_ProductName;
                                    m_ProductVendor = product.m_ProductVendor;
                                    m_VersionFoundString = product.m_VersionFoundString;
                                }

								bProductFound = true;
								// SoftwareProducts.Add replaces an entry with the same key only
								// when the existing one has a null version or a version no higher
								// than the newcomer's.
								if (PopulateVersions)
									m_Software.Add(product);
								else
								{
									// The early return must close all three open keys itself,
									// because the closes after the loop are skipped.
									regMSORootPath.Close();
									regMSOVer.Close();
									regMSO.Close();
									return bProductFound;
								}
							}
							regMSORootPath.Close();
						}
					}
					regMSOVer.Close();
				}
				regMSO.Close();
			}
			return bProductFound;
		}

		/// <summary>
		/// Probes the fixed list of executable names in order and returns the first full path that
		/// exists, or null. The root must already end with a backslash because names are appended
		/// directly. Serves both as the install check in FindProduct and as PathExecutableFile.
		/// </summary>
		private static string getPathExecutableFile(string sPathInstallRoot)
		{
			string[] knownExecutableFileNames = new string[] {
				"OSA.EXE", "EXCEL.EXE", "SETLANG.EXE", "GRAPH.EXE", "OUTLOOK.EXE", "MSACCESS.EXE", "POWERPNT.EXE", "WINWORD.EXE" };

			foreach (string execFileName in knownExecutableFileNames)
			{
				string pathToExecFile = sPathInstallRoot + execFileName;
				if (System.IO.File.Exists(pathToExecFile))
					return pathToExecFile;
			}
			return null;
		}

		public override string PathExecutableFile
		{
			get
			{
				return getPathExecutableFile(m_PathInstallRoot); 
			}
		}
	}

	/// <summary>
	/// Represents one suite application. m_MSOAppKey is used as a registry subkey name, as part of
	/// a fallback folder name and as a substring matched against association product names.
	/// m_MSOAppExeFileName is appended to candidate install roots to test that the application
	/// exists.
	/// </summary>
	public class SoftwareProductMSOfficeApp : SoftwareProduct
	{
		protected string m_MSOAppKey;
		protected string m_MSOAppExeFileName;

		/// <summary>
		/// Adds placeholder suite entries for majors MajorStart through MajorEnd inclusive, each
		/// rooted in a sibling folder of the installed suite's root. It returns the same list so it
		/// can be used inline in a base-constructor call. Nothing is added unless the suite entry
		/// is installed. Example: root C:\Apps\Office12\ becomes C:\Apps\, so major 11 gets
		/// C:\Apps\Office11\ and version 11.0, under a key ending in " 11".
		/// </summary>
		protected static SoftwareProducts GenerateDummyOfficeList(int MajorStart, int MajorEnd, SoftwareProducts SoftwareProducts)
		{
			// Note: using this function in the method BELOW makes no sense: while scanning for multiple MSOffices versions, a dummy one will be simply
			// excluded, since we keep the only one version with the highest version.
			if (SoftwareProducts.Installed("Microsoft Office"))
			{
				// Trimming first makes LastIndexOf find the parent folder's separator rather than
				// the trailing one.
				string pathInstallRootMSO = (SoftwareProducts["Microsoft Office"] as SoftwareProductMSOffice).PathInstallRoot.TrimEnd('\\');
				// System Path that stands before the one of the first found Microsoft Office 
				pathInstallRootMSO = pathInstallRootMSO.Substring(0, pathInstallRootMSO.LastIndexOf('\\') + 1);
				for (int ver = MajorStart; ver <= MajorEnd; ver++ )
				{
					SoftwareProductMSOffice spmo = new SoftwareProductMSOffice("Microsoft Office Dummy " + ver.ToString(), "Office Dummy " + ver.ToString(), pathInstallRootMSO + "Office" + ver.ToString() + "\\", ver.ToString() + ".0 Dummy", new System.Version(ver, 0));
					SoftwareProducts.Add(spmo);
				}
			}
			return SoftwareProducts;
		}

		public SoftwareProductMSOfficeApp(string AppKey, string AppExeFileName, SoftwareProducts SoftwareProducts) : 
			base("Microsoft", Utils.StringJoin("Office", " ", AppKey), null, null, SoftwareProducts)
		{
			
		}

		/// <summary>
		/// m_Key is saved and restored so this object keeps its base key, while the per-extension
		/// hits are added to SoftwareProducts under their own refined keys. A null FileExtensions
		/// skips the search.
		/// </summary>
		public void FindByExtensions(SoftwareProducts SoftwareProducts, string FileExtensions)
		{
			string oldProductKey = m_Key;
			if (FileExtensions != null)
				FindAppByFileExtensionAssociation(this, SoftwareProducts, FileExtensions, true);
			m_Key = oldProductKey;
		}

		/// <summary>
		/// Constructirs an instance based on the description
		/// </summary>
		/// <param name="AppKey">Application name (Excel/MVisio/MVisualStudio etc.)</param>
		/// <param name="AppExeFileName">Application Executable file name(EXCEL.EXE/VISIO.EXE/DEVENV.EXE)</param>
		public SoftwareProductMSOfficeApp(string AppKey, string AppExeFileName)
		: base("Microsoft", Utils.StringJoin("Office", " ", AppKey), null, true, null)
		{
			m_MSOAppKey = AppKey;
			m_MSOAppExeFileName = AppExeFileName;
		}

		/// <summary>
		/// Runs the extension-association search at once, so the passed list receives the matching
		/// applications as soon as the object is built.
		/// </summary>
		public SoftwareProductMSOfficeApp(string AppKey, string AppExeFileName, SoftwareProducts SoftwareProducts, System.Collections.Generic.IList<SoftwareProductMSOffice> MSOSearchVersions, string FileExtensions) 
			: base("Microsoft", Utils.StringJoin("Office", " ", AppKey), null, null, SoftwareProducts)
		{
			m_MSOAppExeFileName = AppExeFileName;
			m_MSOAppKey = AppKey;
			FindByExtensions(SoftwareProducts, FileExtensions);
            
        }

		/// <summary>
		/// Object constructor
		/// </summary>
		/// <param name="AppKey">Microsoft Office application name</param>
		/// <param name="AppExeFileName">Its executable file name</param>
		/// <param name="Version">System.Version instance of its version</param>
		public SoftwareProductMSOfficeApp(string AppKey, string AppExeFileName, System.Version Version)
			: base("Microsoft", Utils.StringJoin("Office", " ", AppKey), Version, true, null)
		{
			m_MSOAppExeFileName = AppExeFileName;
			m_MSOAppKey = AppKey;
		}

		/// <summary>
		/// Path to the application executable file, or null if it does not exist
		/// </summary>
		public override string PathExecutableFile
		{ 
			get 
			{
				// The search methods store m_PathInstallRoot with a trailing backslash, so the
				// file name is appended directly.
				string pathExecFile = m_PathInstallRoot + m_MSOAppExeFileName;
				return (System.IO.File.Exists(pathExecFile)) ? pathExecFile : null;
			} 
		}

		/// <summary>
		/// Requires the suite entry to be installed. The per-version loop runs when
		/// PopulateVersions is true or when a direct try against the list's suite entry fails.
		/// Because | does not short-circuit, that direct try always runs and writes its own path
		/// and version onto OfficeApp. Each version hit is copied onto OfficeApp when it is at
		/// least as new. With PopulateVersions each hit is also added to the list; otherwise the
		/// method returns at the first hit.
		/// </summary>
		protected static bool FindAppByOffice(SoftwareProductMSOfficeApp OfficeApp, SoftwareProducts SoftwareProducts, ICollection<SoftwareProductMSOffice> OfficeVersions, bool PopulateVersions)
		{
			bool bProductFound = false;
			if(SoftwareProducts.Installed("Microsoft Office"))
			{
				// A separate probe object takes each result, so OfficeApp changes only when the
				// comparison below allows it.
				SoftwareProductMSOfficeApp productFound = new SoftwareProductMSOfficeApp(OfficeApp.m_MSOAppKey, OfficeApp.m_MSOAppExeFileName, (System.Version)null);
				if (PopulateVersions | !FindAppByOffice(OfficeApp, (SoftwareProductMSOffice)SoftwareProducts["Microsoft Office"], PopulateVersions))
				{
					foreach (SoftwareProductMSOffice msoVer in OfficeVersions)
					{
						if(FindAppByOffice(productFound, msoVer, PopulateVersions))
						{
							// A hit with a null version replaces OfficeApp's data only when
							// OfficeApp has no version either; equal versions do replace, because
							// of >=.
							if (OfficeApp.VersionFound == null || (productFound.VersionFound != null && productFound.VersionFound >= OfficeApp.VersionFound))
							{
								OfficeApp.m_VersionFound = productFound.m_VersionFound;
								OfficeApp.m_MSOAppExeFileName = productFound.m_MSOAppExeFileName;
								OfficeApp.m_PathInstallRoot = productFound.m_PathInstallRoot;
								OfficeApp.m_ProductName = productFound.m_ProductName;
								OfficeApp.m_ProductVendor = productFound.m_ProductVendor;
								OfficeApp.m_VersionFound = productFound.m_VersionFound;
								OfficeApp.m_VersionFoundString = productFound.m_VersionFoundString;
							}
							bProductFound = true;
							if (PopulateVersions)
							{
								SoftwareProducts.Add(productFound);
								// A fresh probe is needed because the object just added now lives
								// in the list, and reusing it would change the stored entry.
								productFound = new SoftwareProductMSOfficeApp(OfficeApp.m_MSOAppKey, OfficeApp.m_MSOAppExeFileName, (System.Version)null);
							}
							else
								return bProductFound;
						}
					}
				}
			}
			return bProductFound;
		}

		/// <summary>
		/// Learns whether the MSO Application exists on the machine
		/// </summary>
		/// <param name="SoftwareProducts">SoftwareProducts to add the results to</param>
		/// <param name="MSOSearchVersions">MSO Versions to try (SoftwareProductMSOffice instances - Null (default) means all the MSOffices will be checked)</param>
		public void FindByMSO(SoftwareProducts SoftwareProducts, System.Collections.Generic.IList<SoftwareProductMSOffice> MSOSearchVersions)
		{
			// The key is saved and restored because the direct try inside FindAppByOffice runs
			// with PopulateVersions true and rewrites this object's m_Key with a version suffix.
			string oldProductKey = m_Key;
			System.Collections.Generic.List<SoftwareProductMSOffice> workList = null;
			// A null list means every SoftwareProductMSOffice already in this object's own
			// m_Software list is searched.
			if (MSOSearchVersions == null)
			{
				workList = new List<SoftwareProductMSOffice>();
				foreach (SoftwareProduct softProduct in this.m_Software)
					if (softProduct is SoftwareProductMSOffice)
						workList.Add((SoftwareProductMSOffice)softProduct);
			}
			FindAppByOffice(this, SoftwareProducts, (MSOSearchVersions == null) ? workList : MSOSearchVersions, true);
			m_Key = oldProductKey;
		}

		/// <summary>
		/// Looks for the application inside one suite version. It takes the app's own InstallRoot
		/// Path from that version's branch, falling back to the suite root. If the executable is
		/// not there, it tries a sibling folder named app key plus major number. Example: version
		/// 12.0, key K and root C:\Apps\Office12\ lead to C:\Apps\K12\. On success it writes path,
		/// version and the Major.Minor string onto OfficeApp, and with PopulateVersions also the
		/// suffixed key and name.
		/// </summary>
		protected static bool FindAppByOffice(SoftwareProductMSOfficeApp OfficeApp, SoftwareProductMSOffice msoVer, bool PopulateVersions)
		{
			if (msoVer != null)
			{
				string pathInstallRoot;
				// msoVer.VersionFound must be non-null here; a dummy version 11.0 gives "11.0".
				string sMSOVerSubKey = msoVer.VersionFound.Major.ToString() + "." + msoVer.VersionFound.Minor.ToString();
				object pathObject = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Office\\" +
					sMSOVerSubKey + "\\" + OfficeApp.m_MSOAppKey+ "\\InstallRoot", "Path", msoVer.PathInstallRoot);
				if (pathObject == null)
					pathInstallRoot = msoVer.PathInstallRoot;
				else
					pathInstallRoot = pathObject.ToString().TrimEnd('\\') + "\\";

				if (!System.IO.File.Exists(pathInstallRoot + OfficeApp.m_MSOAppExeFileName))
				{
					// Searching from Length - 2 skips the trailing backslash, so lastDirPos is the
					// separator before the last folder; a position of 0 or none leaves the path
					// unchanged.
					int lastDirPos = pathInstallRoot.LastIndexOf('\\', pathInstallRoot.Length - 2);
					if (lastDirPos > 0)
					{
						pathInstallRoot = pathInstallRoot.Substring(0, lastDirPos + 1);
						pathInstallRoot += OfficeApp.m_MSOAppKey + msoVer.VersionFound.Major.ToString() + "\\";
					}
				}
				
				if (System.IO.File.Exists(pathInstallRoot + OfficeApp.m_MSOAppExeFileName))
				{
					System.Version ver = msoVer.VersionFound;
					if (PopulateVersions)
					{
						string newKey = OfficeApp.Key;
						string newName = OfficeApp.ProductName;
						// With PopulateVersions the version is reparsed from the Major.Minor
						// string, so a suite version 12.0.4518 is stored as 12.0; without it the
						// full suite version is kept.
						SoftwareProductMSOffice.RefineMSOVersion(sMSOVerSubKey, out ver, ref newKey, ref newName);
						OfficeApp.m_Key = newKey;
						OfficeApp.m_VersionFound = ver;
						OfficeApp.m_ProductName = newName;
					}

					OfficeApp.m_PathInstallRoot = pathInstallRoot;
					OfficeApp.m_VersionFound = ver;
					OfficeApp.m_VersionFoundString = sMSOVerSubKey;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Splits FileExtensions on ';' and probes each part, so the string must be non-null.
		/// Comparison and list handling mirror the per-version loop in FindAppByOffice. Example:
		/// "xls;xlsx" gives two probes. If both resolve to the same program they produce the same
		/// refined key, and SoftwareProducts.Add leaves one entry.
		/// </summary>
		protected static bool FindAppByFileExtensionAssociation(SoftwareProductMSOfficeApp OfficeApp, SoftwareProducts SoftwareProducts, string FileExtensions, bool PopulateVersions)
		{
			bool bProductFound = false;
			SoftwareProductMSOfficeApp productFound = new SoftwareProductMSOfficeApp(OfficeApp.m_MSOAppKey, OfficeApp.m_MSOAppExeFileName, (System.Version)null);
			string[] fileExtList = FileExtensions.Split(';');
			foreach (string FileExtension in fileExtList)
			{
				if(FindAppByFileExtensionAssociation(productFound, FileExtension, PopulateVersions))
				{
					if (OfficeApp.VersionFound == null || (productFound.VersionFound != null && productFound.VersionFound >= OfficeApp.VersionFound))
					{
						OfficeApp.m_VersionFound = productFound.m_VersionFound;
						OfficeApp.m_MSOAppExeFileName = productFound.m_MSOAppExeFileName;
						OfficeApp.m_PathInstallRoot = productFound.m_PathInstallRoot;
						OfficeApp.m_ProductName = productFound.m_ProductName;
						OfficeApp.m_ProductVendor = productFound.m_ProductVendor;
						OfficeApp.m_VersionFound = productFound.m_VersionFound;
						OfficeApp.m_VersionFoundString = productFound.m_VersionFoundString;
					}
					bProductFound = true;
					if (PopulateVersions)
					{
						SoftwareProducts.Add(productFound);
						productFound = new SoftwareProductMSOfficeApp(OfficeApp.m_MSOAppKey, OfficeApp.m_MSOAppExeFileName, (System.Version)null);
					}
					else
						return bProductFound;
				}
			}
			return bProductFound;
		}

		/// <summary>
		/// Learns whether the MSO Application file extensions associations with it
		/// </summary>
		/// <param name="FileExtension">File extension (*.ext)</param>
		/// <returns>True - product has been found, else - false</returns>
		protected static bool FindAppByFileExtensionAssociation(SoftwareProductMSOfficeApp OfficeApp, string FileExtension, bool PopulateVersions)
		{
			// Accepts the registered opener only when its lowercased vendor-plus-description text
			// contains both this object's vendor and its app key. Example: vendor "V Corp" with
			// description "V Foo" matches vendor "V" and key "Foo". Path, exe name and versions
			// then come from the association record.
			SoftwareProductByFileAssociation spba = SoftwareProducts.FindProductByFileAssociation(FileExtension);
			if (spba != null)
			{
				string prodVendorPmod = Utils.StringJoin(spba.ProductVendor, " ", spba.ProductName).ToLower();
					if(prodVendorPmod.IndexOf(OfficeApp.m_ProductVendor.ToLower()) > -1 && prodVendorPmod.IndexOf(OfficeApp.m_MSOAppKey.ToLower()) > -1) // '-1' == 'does not contain'
					{
						OfficeApp.m_PathInstallRoot = spba.PathInstallRoot;
						OfficeApp.m_MSOAppExeFileName = System.IO.Path.GetFileName(spba.PathExecutableFile);
						OfficeApp.m_VersionFoundString = spba.VersionFoundString;
						OfficeApp.m_VersionFound = spba.VersionFound;
						OfficeApp.m_VersionRequired = spba.VersionRequired;
						if (PopulateVersions)
						{
							string newKey = spba.ProductName;
							// A name of 10 or more characters whose first nine lowercase to
							// "microsoft" loses those nine and the following character, so
							// "Microsoft Foo" becomes "Foo".
							string newProdName = (spba.ProductName.Length >= 10 && spba.ProductName.ToLower().Substring(0, 9) == "microsoft")? spba.ProductName.Substring(10) : spba.ProductName;
							System.Version tmpVer;
							// The version string comes from the executable's FileVersion. If
							// System.Version cannot parse it, RefineMSOVersion logs it and appends
							// the whole string as the suffix.
							SoftwareProductMSOffice.RefineMSOVersion(OfficeApp.m_VersionFoundString, out tmpVer, ref newKey, ref newProdName);
							OfficeApp.m_ProductName = newProdName;
							OfficeApp.m_Key = newKey;
						}
						return true;
					}
			}
			return false;
		}

	}

	/// <summary>
	/// Built with a list, it searches only the "xls" and "xlsx" associations. The version
	/// constructor builds a fixed entry using EXCEL.EXE unless another file name is given.
	/// </summary>
	public class SoftwareProductMSOfficeExcel : SoftwareProductMSOfficeApp
	{
		public SoftwareProductMSOfficeExcel(SoftwareProducts SoftwareProducts)
			: base("Excel", "EXCEL.EXE", SoftwareProducts, null, "xls;xlsx")
		{
		}

		public SoftwareProductMSOfficeExcel(System.Version Version, string AppExeFileName)
			: base("Excel", string.IsNullOrEmpty(AppExeFileName) ? "EXCEL.EXE" : AppExeFileName, Version)
		{
		}
	}

	public class SoftwareProductMSOfficeVisio : SoftwareProductMSOfficeApp
	{
		/// <summary>
		/// Adds dummy suite entries for majors 11 and 12 to the list before the base constructor
		/// runs, then searches the "vsd" and "vsdx" associations.
		/// </summary>
		public SoftwareProductMSOfficeVisio(SoftwareProducts SoftwareProducts)
			: base("Visio", "VISIO.EXE", GenerateDummyOfficeList(11, 12, SoftwareProducts), null, "vsd;vsdx")
		{
		}

		public SoftwareProductMSOfficeVisio(System.Version Version, string AppExeFileName)
			: base("Visio", string.IsNullOrEmpty(AppExeFileName) ? "VISIO.EXE" : AppExeFileName, Version)
		{
		}
	}
}

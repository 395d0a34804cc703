/*
 * Holds the base product record and the list that collects detected products. SoftwareProduct
 * keeps vendor, name, key, versions and paths in protected fields that detector subclasses fill
 * in. SoftwareProductByFileAssociation fills them from the program registered to open a file
 * extension. SoftwareProducts is a List looked up by Key string. Its Add replaces an entry with
 * the same key unless the existing one has a higher version, and Installed compares required and
 * found versions. EnumSoftwareInfo renders the list as indented text.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;

using Microsoft.Win32;

namespace Utilities
{
	public class SoftwareProduct
	{
		protected string m_Key;
		protected SoftwareProducts m_Software;
		protected System.Version m_VersionRequired;
		protected System.Version m_VersionFound;
		protected string m_ProductVendor;
		protected string m_ProductName;
		protected string m_VersionFoundString;
		protected string m_PathInstallRoot;
		protected string m_PathExecutableFile;

		/// <summary>
		/// Base constructor
		/// </summary>
		protected SoftwareProduct()
		{

		}

		/// <summary>
		/// Constructs an instance based on the description
		/// </summary>
		/// <param name="ProductVendor">The product vendor</param>
		/// <param name="ProductName">The prod name</param>
		/// <param name="VersionRequired">The Major-Minor minimum required version</param>
		/// <param name="VersionFound">The Major-Minor minimum found version</param>
		/// <param name="SoftwareProducts">SoftwareProducts Collection object to add this object to</param>
		public SoftwareProduct(string ProductVendor, string ProductName, System.Version VersionRequired, System.Version VersionFound, SoftwareProducts SoftwareProducts)
		{
			// ProductVendor must not be null. The key is the vendor, then a space if the vendor is
			// non-empty, then the name: ("V", "App") gives "V App" and ("", "App") gives "App".
			m_Software = SoftwareProducts;
			m_Key = ProductVendor;
			if (m_Key.Length > 0)
				m_Key += " ";
			m_Key += ProductName;
			m_VersionRequired = VersionRequired;
			m_VersionFound = VersionFound;
			m_ProductVendor = ProductVendor;
			m_ProductName = ProductName;
		}

		/// <summary>
		/// Constructs an instance based on the description
		/// </summary>
		/// <param name="ProductVendor">The prod vendor</param>
		/// <param name="ProductName">The prod name</param>
		/// <param name="VersionRequired">The Major-Minor minimum required version</param>
		/// <param name="Installed">True - the required version is considered found</param>
		/// <param name="SoftwareProducts">SoftwareProducts Collection object to add this object</param>
		public SoftwareProduct(string ProductVendor, string ProductName, System.Version VersionRequired, bool Installed, SoftwareProducts SoftwareProducts)
		{
			m_Software = SoftwareProducts;
			// Unlike the other constructor, the space is added even for an empty vendor. Installed
			// true makes VersionFound reference the required version, so the product counts as
			// installed.
			m_Key = ProductVendor + " " + ProductName;
			m_VersionRequired = VersionRequired;
			if (Installed)
				m_VersionFound = m_VersionRequired;
			m_ProductVendor = ProductVendor;
			m_ProductName = ProductName;
		}

		/// <summary>
		/// Detecting subclasses override this; calling the base version throws.
		/// </summary>
		public virtual bool FindProduct(bool PopulateVersions)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Product UID key in Hashtable
		/// </summary>
		public virtual string Key
		{
			get { return m_Key; }
		}

		/// <summary>
		/// Major-Minor version required
		/// </summary>
		public virtual System.Version VersionRequired
		{
			get { return m_VersionRequired; }
		}

		/// <summary>
		/// Major-Minor version found
		/// </summary>
		public virtual System.Version VersionFound
		{
			get { return m_VersionFound; }
		}

		public virtual string VersionFoundString
		{
			get { return m_VersionFoundString; }
		}

		public virtual string ProductName
		{
			get { return m_ProductName; }
		}

		public virtual string ProductVendor
		{
			get { return m_ProductVendor; }
		}

		public virtual string PathInstallRoot
		{
			get
			{
				// Returns "N/A" rather than null when the path is unknown. Otherwise any run of
				// trailing backslashes becomes exactly one, so roots written with or without them
				// compare equal.
				if (m_PathInstallRoot == null)
					return "N/A";
				return m_PathInstallRoot.TrimEnd('\\') + "\\";
			}
		}

		public virtual string PathExecutableFile
		{
			get 
			{
				// File.Exists returns false for null, so an unset path also yields null.
				if (System.IO.File.Exists(m_PathExecutableFile))
					return m_PathExecutableFile;
				return null;
			}
		}
	}

	/// <summary>
	/// Created empty, then filled by FindProductByFileAssociation.
	/// </summary>
	public class SoftwareProductByFileAssociation : SoftwareProduct
	{
		public SoftwareProductByFileAssociation()
		{

		}
		
		// Returns the file path extracted from the command string
		private string ExtractFilePath(string CommandLine)
		{
			int searchPos = 0;
			int boundPos;
			string boundChar = " ";
			// A quoted command yields the text up to the closing quote. An unquoted one yields the
			// text up to the first space, or the whole string when no space follows position 0.
			// Example: "C:\P\a.exe" /x "%1" and C:\P\a.exe %1 both give C:\P\a.exe. Environment
			// variables are expanded afterwards.
			if (CommandLine.StartsWith("\""))
			{
				searchPos = 1;
				boundChar = "\"";
			}
			boundPos = CommandLine.IndexOf(boundChar, searchPos);
			if (boundPos < 1)
				boundPos = CommandLine.Length;
			return System.Environment.ExpandEnvironmentVariables(CommandLine.Substring(searchPos, boundPos - searchPos));
		}

		/// <summary>
		/// Follows the default value of HKCR\.ext to a class name, then that class's
		/// shell\Open\command default value. It succeeds only when the extracted executable exists.
		/// Callers pass the extension without its dot, since one is prepended. Placeholder vendor,
		/// name and version text are set first, so a failure reading file version info still leaves
		/// a usable record. VersionFound stays null unless FileVersion starts with a parseable
		/// number sequence.
		/// </summary>
		public virtual bool FindProductByFileAssociation(string FileExtension)
		{
			bool bProductFound = false;
			object keyMS;
			keyMS = Microsoft.Win32.Registry.GetValue("HKEY_CLASSES_ROOT\\." + FileExtension, null, null);
	        if (keyMS != null)
	        {
				string PO = (string)keyMS;
				keyMS = Microsoft.Win32.Registry.GetValue("HKEY_CLASSES_ROOT\\" + PO + "\\shell\\Open\\command", null, null);
				if (keyMS != null)
				{
					string exePath = ExtractFilePath((string)keyMS);
					if (System.IO.File.Exists(exePath))
					{
						m_PathExecutableFile = exePath;
						m_PathInstallRoot = System.IO.Path.GetDirectoryName(m_PathExecutableFile).TrimEnd('\\') +
							"\\";
						m_VersionFound = null;
						m_ProductVendor = "<Unknown Vendor>";
						m_ProductName = "<Unknown Name>";
						m_VersionFoundString = "<Unknown Version>";

                        try
						{
                        System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(exePath);
                        m_ProductVendor = fvi.CompanyName;
                        m_ProductName = fvi.FileDescription;
						m_Key = m_ProductName;
						m_VersionFoundString = fvi.FileVersion;
						// Accepts one to four digit groups at the start of FileVersion, separated
						// by a dot or by runs of commas, apostrophes or spaces. Example: "6, 1,
						// 7601" matches and cleanVerString turns it into "6.1.7601".
						Match mv = System.Text.RegularExpressions.Regex.Match(m_VersionFoundString, @"(?'VersionPart'^((\d+)+((\.|[\,' ']+)\d+){0,3}))");
						if (mv.Success)
						{
							string clearString = cleanVerString(mv.Result("${VersionPart}"));
							try
							{
								m_VersionFound = new Version(clearString);
							}
							catch (Exception exv)
							{
								Logger.LogString(m_ProductName + ": Invalid version specified: " + clearString);
							}
						}
                        }
                        catch (Exception ex)
						{
							Logger.LogString("Unexpected exception:\n" + ex.ToString());
						}
						// Required is set to found, so a record with a parsed version counts as
						// installed and one without does not.
						m_VersionRequired = m_VersionFound;
						bProductFound = true;
					}
				}
			}
			return bProductFound;
		}

		/// <summary>
		/// Maps null, blank or dot-only input to "*"; otherwise it trims spaces, then dots, and
		/// lowercases, so " .XLS " gives "xls".
		/// </summary>
		private string normalizeExtensionSpec(string FileExtension)
		{
			string ext = (FileExtension == null) ? "*" : FileExtension;
			ext = ext.Trim().Trim('.').ToLower();
			return (ext == "") ? "*" : ext; 
		}

		/// <summary>
		/// Keeps digits and turns each run of non-digits that follows a digit into one dot, so "6,
		/// 1, 7601" becomes "6.1.7601". The regex match it receives ends in a digit, so no trailing
		/// dot results.
		/// </summary>
		private string cleanVerString(string s)
		{
			string result = "";
			bool lastIsValue = false;
			foreach (char ch in s)
			{
				if (ch >= '0' && ch <= '9')
				{
					result += ch;
					lastIsValue = true;
				}
				else
				{
					if (lastIsValue)
						result += ".";
					lastIsValue = false;
				}
			}
			return result;
		}
	}

	/// <summary>
	/// Represents a collection of SoftwareProduct (&SoftwareProductMSOffice) objects 
	/// </summary>
	public class SoftwareProducts : List<SoftwareProduct>, IDisposable
	{
		/// <summary>
		/// Returns a filled record when the association resolves to an existing executable, and
		/// null otherwise.
		/// </summary>
		public static SoftwareProductByFileAssociation FindProductByFileAssociation(string FileExtension)
		{
			SoftwareProductByFileAssociation softFileAssoc = new SoftwareProductByFileAssociation();
			return (softFileAssoc.FindProductByFileAssociation(FileExtension)) ? softFileAssoc : null;
		}

		/// <summary>
		/// Define the key access to the data
		/// </summary>
		public SoftwareProduct this[string StringKey]
		{
			get
			{
				// Returns the first entry whose key is exactly equal, case-sensitively, or null.
				return Find(match => match.Key == StringKey);
			}
		}

		/// <summary>
		/// Null items are ignored. On a key clash the old entry is removed when its version is null
		/// or not higher than the newcomer's; otherwise the newcomer is dropped. Example: old 11.0
		/// and new 12.0 replaces, while old 12.0 and new 11.0 keeps the old. A replacement goes to
		/// the end of the list.
		/// </summary>
		public new void Add(SoftwareProduct newItem)
		{
			if (newItem != null)
			{
				try
				{
					SoftwareProduct oldItem = null;
					if (Exists(match =>
					{
						if (match.Key == newItem.Key)
						{
							oldItem = match;
							return true;
						}
						return false;
					}))
					{
						// Comparisons with a null version are false, so a null newcomer never
						// replaces an entry that has a version.
						if (oldItem.VersionFound == null || oldItem.VersionFound <= newItem.VersionFound)
							Remove(oldItem);
						else
							return;
					}
					base.Add(newItem);
				}
				catch (Exception ex)
				{

				}
			}
		}

		/// <summary>
		/// Installed means a found version exists and, when a requirement is set, is at least that
		/// requirement: required 11.0 with found 12.0 counts, while a null found version never
		/// does.
		/// </summary>
		private bool spInstalled(System.Version VersionRequired, System.Version VersionFound)
		{
			if(VersionRequired != null)
				return (VersionFound != null && VersionRequired <= VersionFound);
			return (VersionFound != null);
		}

		public bool Installed(string ProductKey)
		{
			SoftwareProduct prod = this[ProductKey];
			if (prod == null)
				return false;
			return spInstalled(prod.VersionRequired, prod.VersionFound);
		}

		/// <summary>
		/// Returns the found version of an installed product, and 0.0 when the key is absent or not
		/// installed, so callers can compare against a minimum without checking for null.
		/// </summary>
		public System.Version InstalledVersion(string ProductKey)
		{
			SoftwareProduct prod = null;
			prod = this[ProductKey];
			if (prod != null)
			{
				if (spInstalled(prod.VersionRequired, prod.VersionFound))
				{
					if (prod.VersionFound != null)
						return prod.VersionFound;
					else
						return new System.Version(int.MaxValue, int.MaxValue);
				}
			}
			return new System.Version(0, 0);
		}

		/// <summary>
		/// Disposes the content pf the collection
		/// </summary>
		public void Dispose()
		{
			Clear();
		}

		/// <summary>
		/// Enumerates installed software products data as an indented string
		/// </summary>
		/// <returns>The enumeration string</returns>
		public static string EnumSoftwareInfo(SoftwareProducts SoftwareProducts, IEnumerable<string> InspectedSoftwareProductsKeys)
		{
			string str = "";
			if (InspectedSoftwareProductsKeys == null)
			{
				List<string> list = new List<string>();
				foreach (SoftwareProduct sp in SoftwareProducts)
				{
					list.Add(sp.Key);
				}
				InspectedSoftwareProductsKeys = list;
			}
			foreach (string spKey in InspectedSoftwareProductsKeys)
            {
                if (SoftwareProducts.Installed(spKey))
                {
                    SoftwareProduct sp = SoftwareProducts[spKey];
                    str = str + "     " + Utils.StringJoin(sp.ProductVendor, " ", sp.ProductName) + ":\r\n";
                    str = str + "         Version:      " + Utils.StrToNotNullStr(sp.VersionFoundString) + ";\r\n";
                    str = str + "         Installed to: '" + Utils.StrToNotNullStr(sp.PathInstallRoot) + "';\r\n";
                }
                else
                    str = str + "(!)  " + spKey + " <Not Installed>!\r\n";
			}
			return str;
		}
	}
}

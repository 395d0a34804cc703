using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace Utilities
{
	public static class PathUtilities
	{
		private static int maxDisplayLength = 40;
		public static int MaxDisplayNameLength
		{
			get { return maxDisplayLength; }
			set 
			{ 
				// Values below 10 are raised to 10.
				maxDisplayLength = value; 
				if(maxDisplayLength<10)
					maxDisplayLength = 10; 
			}
		}
      
		// declare PathCompactPathEx entry from shlwapi.dll.
		[DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
		private static extern bool PathCompactPathEx(
			StringBuilder pszOut, 
			string pszPath, 
			int cchMax, 
			int reserved);

		public static string ShortenPathname(string fullName)
		{
			FileInfo file = new FileInfo(fullName);
			return GetShortDisplayName(fullName, maxDisplayLength);
		}
		private static string GetShortDisplayName(string longName, int maxLen)
		{
			// declare a StringBuilder to receive the directory name.
			StringBuilder shortName = new StringBuilder(maxLen + maxLen + 2);
			// use the PathCompactPathEx method to do the work.
			if(PathCompactPathEx(shortName, longName, maxLen, 0)) 
			{
				return shortName.ToString();
			}

			return longName;
		}

		/// <summary>
		/// VBByRefStr passes the string by reference as an ANSI buffer, matching the "A" entry
		/// point.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetShortPathNameA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int GetShortPathName(
			[MarshalAs(UnmanagedType.VBByRefStr)] 
			ref   string lpszLongPath, 
			StringBuilder lpszShortPath, 
			int cchBuffer);
		

		public static bool IsFolder(String folder)
		{
			try
			{
				// True only when the path is already fully qualified and equal to its full form,
				// ignoring case: "C:\Temp" gives true and "Temp" gives false. The path is not
				// checked for existence. An invalid path gives false.
				if(string.Compare(folder,System.IO.Path.GetFullPath(folder),true)==0)
					return true;
			}
			catch(System.Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Retrieves the short path form of the specified path.
		/// </summary>
		/// <param name="path">The path string (You can use UNC names too :])</param>
		/// <returns>The short path form</returns>
		public static String GetShortFileName(String path)
		{
			StringBuilder shortPath = new StringBuilder(1024);

			// The result is the length written, or 0 on failure, which gives an empty string. If
			// more than 1024 characters are needed, the returned size exceeds the buffer and
			// ToString throws ArgumentOutOfRangeException.
			int result = GetShortPathName(ref path, shortPath, shortPath.Capacity);

            return shortPath.ToString(0, result);
		}		
	}
}

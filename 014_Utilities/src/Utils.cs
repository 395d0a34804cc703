/*
 * Groups static helpers: progress-rate stepping, null-tolerant string joining, an in-place
 * quicksort over an index-based sorter, an Excel registry value, assembly folder lookups, and
 * parsing of "[storage] folder/file" paths that use forward slashes.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Utilities
{
	public static class Utils
	{
		/// <summary>
		/// Returns i*max/count in integer arithmetic when that is at least rate+1, and otherwise
		/// rate unchanged. Count 200, i 50, max 100 and rate 20 give 25, while rate 25 stays 25. A
		/// count of 0 throws DivideByZeroException.
		/// </summary>
		public static int IncRate( int count, int i, int rate, int max )
		{
			if( (rate + 1) <= (i * max / count) )
				rate = i * max / count;

			return rate;
		}

		public static bool IsStrEmptyOrNull(string str)
		{
			if (str == string.Empty || str == null)
				return true;
			return false;
		}

		public static string StrToNotNullStr(string str)
		{
			if (str == null)
				return string.Empty;
			return str;
		}

		public static string StringJoin(string s1, string Separator, string s2)
		{
			bool b1 = string.IsNullOrEmpty(s1);
			bool b2 = string.IsNullOrEmpty(s2);

			if (Separator == null)
				Separator = " ";
			// The case code adds 1 for an empty s1 and 2 for an empty s2. So ("Microsoft", null,
			// "Office") gives "Microsoft Office", one empty side returns the other side alone, and
			// two empty sides fall through to "".
			switch ((b1 ? 1 : 0) + (b2 ? 2 : 0))
			{
				case 0:
					return s1 + Separator + s2;
				case 1:
					return s2;
				case 2:
					return s1;
			}

			return "";
		}



		public static void Swap(object f, object s)
		{
			object temp = f;
			f = s;
			s = temp;
		}

		public static void SortArrayByIndex(ISortByIndex SortByIndexHelper)
		{
			SortArrayByIndex(SortByIndexHelper, SortByIndexHelper.LowerBound, SortByIndexHelper.UpperBound);
		}

		/// <summary>
		/// Iterative quicksort over the inclusive range iFirst..iLast, using the helper's compare
		/// and swap calls. Pending ranges are pushed as first-then-last pairs and popped in reverse
		/// order. The smaller side of each split is sorted next and the larger side is pushed,
		/// which keeps the stack short.
		/// </summary>
		public static void SortArrayByIndex(ISortByIndex SortByIndexHelper, int iFirst, int iLast)
		{
            Stack<int> stackFirst = new Stack<int>();
            Random rnd = new Random();
            while (true)
			{
				if (iFirst >= iLast)
				{
					if (stackFirst.Count == 0)
						return;

					iLast = stackFirst.Pop();
					iFirst = stackFirst.Pop();
					continue;
				}

				if (iLast - iFirst == 1)
				{
					if (SortByIndexHelper.CompareByIndex(iFirst, iLast) > 0)
						SortByIndexHelper.SwapByIndex(iFirst, iLast);
					iFirst = iLast;
					continue;
				}

				// A random index in iFirst..iLast-1 is swapped to iLast to act as the pivot for
				// every comparison below. It is finally swapped to splitpoint1, which then divides
				// the two sides.
				SortByIndexHelper.SwapByIndex(iLast, rnd.Next(iFirst, iLast));

				int splitpoint1 = iFirst;
				int splitpoint2 = iLast;
				while (splitpoint1 < splitpoint2)
				{
					if (SortByIndexHelper.CompareByIndex(splitpoint1, iLast) <= 0)
					{
						++splitpoint1;
						continue;
					}

					do
					{
						--splitpoint2;
					}
					while (splitpoint2 > splitpoint1 && SortByIndexHelper.CompareByIndex(splitpoint2, iLast) >= 0);
					
					if (splitpoint1 < splitpoint2)
						SortByIndexHelper.SwapByIndex(splitpoint1, splitpoint2);
				}

				SortByIndexHelper.SwapByIndex(splitpoint1, iLast);

				if (splitpoint1 - iFirst < iLast - splitpoint1)
				{
					stackFirst.Push(splitpoint1 + 1);
					stackFirst.Push(iLast);
					iLast = splitpoint1 - 1;
				}
				else
				{
					stackFirst.Push(iFirst);
					stackFirst.Push(splitpoint1 - 1);
					iFirst = splitpoint1 + 1;
				}
			}
		}

		public static void WriteExtensionHardeningValue(Microsoft.Win32.RegistryKey Key)
		{
			WriteExtensionHardeningValue(Key, @"SOFTWARE\MICROSOFT\OFFICE\12.0\EXCEL\SECURITY");							// Excel 2007
		}

		/// <summary>
		/// Errors while creating the subkey are ignored; ExtensionHardening is set to DWORD 0 only
		/// if the subkey can then be opened for writing.
		/// </summary>
		public static void WriteExtensionHardeningValue( Microsoft.Win32.RegistryKey Key, string SubKeyPath )
		{
			try
			{
				Key.CreateSubKey(SubKeyPath);
			}
			catch (Exception)
			{ }

			RegistryKey tmpKey = Key.OpenSubKey(SubKeyPath, true);

			if (tmpKey != null)
			{
				tmpKey.SetValue("ExtensionHardening", 0, RegistryValueKind.DWord);
				tmpKey.Close();
			}
		}

		/// <summary>
		/// Retrieve path to current folder <br />
		/// <b>Note, that we clip system.io.path.directoryseparatorchar from back of the path.</b>
		/// </summary>
		/// <returns>A string that contains path to the current folder.</returns>
		public static string GetCurrentPath()
		{
			// Uses the assembly that called this method, not this library's assembly, so the
			// result depends on the caller.
			return Path.GetDirectoryName(Assembly.GetCallingAssembly().ManifestModule.FullyQualifiedName).TrimEnd(Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Get original instance folder of the specified class. Prevents .Net 2 from relocating executing assembly to a public shadow folder.
		/// </summary>
		public static string GetOriginalAssemblyFolder()
		{
			return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath).TrimEnd(Path.DirectorySeparatorChar);
		}

		public static string GetOriginalAssemblyName()
		{
			return Assembly.GetExecutingAssembly().CodeBase; // << original assembly file path
		}

		public static string GetShadowAssemblyName()
		{
			return Assembly.GetExecutingAssembly().Location; // << shadow with public GUID path
		}

		public static string FixDirectoryPath(string path)
		{
			if (!string.IsNullOrEmpty(path))
			{
				if (!path.EndsWith("/"))
					return string.Format("{0}/", path);
				else
					return path;
			}
			else
				return path;
		}

		public static string GetStorageFromPath(string path)
		{
			string storage = string.Empty;
			// Returns everything up to the last ']' when the trimmed path starts with '[', so
			// "[ds1] vm/vm.vmx" gives "[ds1]"; otherwise the result is empty. A null, empty or
			// all-whitespace path throws.
			path = path.TrimStart();

			// datastore path must start with '['
			if (path[0] == '[')
			{
				// Store only the datastore name. We want to avoid storing the folder information, because it doesn't matter and may change.
				int end = path.LastIndexOf(']');
				if (end > 0)
				{
					storage = path.Substring(0, end + 1);
				}
			}
			return storage;
		}

		public static string GetDirFromPath(string path)
		{
			if (string.IsNullOrEmpty(path))
				return path;

			// A slash after the first character makes the directory everything up to and including
			// the last slash, so "[ds1] vm/vm.vmx" gives "[ds1] vm/". Without such a slash, the
			// storage part is used instead.
			int slashPos = path.LastIndexOf('/');
			if (slashPos > 0) // path = "[path] name[/] name"
			{
				return path.Substring(0, slashPos + 1);
			}

			return GetStorageFromPath(path);
		}

		public static bool AreServersEquals(string serverIdentity1, string serverIdentity2)
		{
			try
			{
				System.Net.IPHostEntry ih1 = System.Net.Dns.GetHostEntry(serverIdentity1);
				System.Net.IPHostEntry ih2 = System.Net.Dns.GetHostEntry(serverIdentity2);
				// Only the first resolved address of each name is compared; any failure, including
				// an empty address list, gives false.
				return ih1.AddressList[0].Equals(ih2.AddressList[0]);
			}
			catch (Exception)
			{ }
			return false;
		}

		public static bool IsDirsEquals(string dir1, string dir2)
		{
			string d1 = GetDirFromPath(dir1);
			string d2 = GetDirFromPath(dir2);
			if (!string.IsNullOrEmpty(d1) && !string.IsNullOrEmpty(d2) && string.Compare(d1, d2, true) == 0)
				return true;
			return false;
		}

		public static bool IsFileNamesEquals(string path1, string path2)
		{
			return string.Compare(GetFileName(path1), GetFileName(path2), System.StringComparison.InvariantCultureIgnoreCase) == 0;
		}

		public static string GetFileName(string filePath)
		{
			if (string.IsNullOrEmpty(filePath))
				return filePath;

			string dirPath = GetDirFromPath(filePath);
			if (!string.IsNullOrEmpty(dirPath))
			{
				// When the directory is only the storage part, one extra character after it,
				// normally the space after ']', is skipped, so "[ds1] vm.vmx" gives "vm.vmx".
				// Otherwise every occurrence of the directory text is removed.
				if (!dirPath.EndsWith("/"))
				{
					if (filePath.Length <= dirPath.Length + 1)
						return string.Empty;

					return filePath.Substring(dirPath.Length + 1);
				}
				else
					return filePath.Replace(dirPath, string.Empty);
			}

			return filePath;
		}
	}
}

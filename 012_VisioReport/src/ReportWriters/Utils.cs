using System;
using System.IO;
using System.Reflection;

namespace ReportWriters
{
	public static partial class Utils
	{
		/// <summary>
		/// Returns the new progress value scaled to max, raised only when it grows by at least one
		/// whole step. For example count 200, i 50, max 100 gives 25. A count of zero throws, and i
		/// times max must fit in an int.
		/// </summary>
		public static int IncRate(int count, int i, int rate, int max)
		{
			if (rate + 1 <= i * max / count)
				rate = i * max / count;
			return rate;
		}

        /// <summary>
        /// Converts a string to the not null string
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string StrToNotNullStr(string str)
        {
            if (str == null)
            {
                return string.Empty;
            }
            return str;
        }

        /// <summary>
        /// Returns the folder path of the invoking .dll
        /// </summary>
        /// <returns>Current folder path</returns>
        public static string GetCurrentPath()
		{
			// Uses the calling assembly, not this one, so the result depends on which assembly
			// calls in.
			return Path.GetDirectoryName(Assembly.GetCallingAssembly().ManifestModule.FullyQualifiedName).TrimEnd(Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Returns assembly codebase folder
		/// </summary>
		public static string GetOriginalAssemblyFolder()
		{
			// CodeBase is a URI, so it is turned into a local path before taking its folder.
			return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath).TrimEnd(Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Returns assembly codebase path
		/// </summary>
		public static string GetOriginalAssemblyName()
		{
			return Assembly.GetExecutingAssembly().CodeBase;
		}

		/// <summary>
		/// Returns assembly location when shadow copying
		/// </summary>
		public static string GetShadowAssemblyName()
		{
			// Under shadow copying this is the copied location, not the CodeBase.
			return Assembly.GetExecutingAssembly().Location;
		}

        /// <summary>
        /// Retrieves storage identifier from the path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetStorageFromPath(string path)
        {
            string sStorageId = string.Empty;
            //Update name to get storage id if present
            path = path.TrimStart();
            // An empty or whitespace-only path throws here, because path[0] is read with no length
            // check.
            if (path[0] == '[')
            {
                // LastIndexOf means that with several closing brackets everything up to the last
                // one counts as the storage id.
                int end = path.LastIndexOf(']');
                if (end > 0)
                {
                    sStorageId = path.Substring(0, end + 1);
                }
            }
            return sStorageId;
        }

        /// <summary>
        /// Retrieves directory path from file path
        /// </summary>
        /// <param name="path">Name of a file to analyze</param>
        /// <returns>Directory path</returns>
        public static string GetDirFromPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            //Skip storage identifier
            int nEnd = path.LastIndexOf('/');
            // No slash, or only a leading one, means there is no directory part, so only a storage
            // prefix like "[id]" can be returned.
            if (nEnd <= 0)
            {
                return GetStorageFromPath(path);
            }
            return path.Substring(0, nEnd + 1);
        }

        /// <summary>
        /// Retrieves file name from file path
        /// </summary>
        /// <param name="filePath">Name of a file to analyze</param>
        /// <returns>Name of a file</returns>
        public static string GetFileName(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return filePath;
            }
            string sDirPath = GetDirFromPath(filePath);
            // A non-empty result here is either a slash-ended directory or a bare storage id.
            if (!string.IsNullOrEmpty(sDirPath))
            {
                //If it's just storage name return empty
                if (sDirPath.EndsWith("/") == false)
                {
                    //Storage id without name
                    if (filePath.Length <= sDirPath.Length + 1)
                    {
                        return string.Empty;
                    }
                    return filePath.Substring(sDirPath.Length + 1);
                }
                // Replace removes every occurrence of the directory text, not only the leading
                // one.
                return filePath.Replace(sDirPath, string.Empty);
            }
            return filePath;
        }

    }
}

/*
 * Prepares and applies SQL update scripts. DoUpdate finds an update folder and an archive folder
 * under the common application data folder. It runs <name>.sql from the update folder against a
 * chosen database, then moves the script into the archive folder under the next free numbered
 * name. Script text is split into batches at GO lines, and the batches run in order on one
 * connection; a failure is rethrown as an ApplicationException carrying every nested message. Path
 * helpers turn separators into backslashes so that concatenated paths and stripped directory
 * prefixes line up, and GetFileIndex and NumberedFileSorter share the rule that a name's number
 * follows a fixed base name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using Microsoft.Data.SqlClient;
using Utilities;
using DBReporter.DataAdapters;

namespace MelneRio.SettingsTool
{
    public static class DBUpdate
    {
        

        // helper functions to operate on paths
        private static string CorrectPath(string path_)
        {
            // Forward slashes become backslashes, then runs of backslashes are collapsed by
            // repeating the replace until it changes nothing, because one pass only shortens a
            // run: "C:/a///b" becomes "C:\a\\\b", then "C:\a\\b", then "C:\a\b", and the next pass
            // is unchanged so the loop stops. An empty input skips the loop and returns empty.
            string path = path_.Replace('/', '\\');
            string pathTmp = "";
            while (pathTmp != path)
            {
                // pathTmp is empty only before the first pass, so from the second pass on path
                // takes the previous result.
                if (!string.IsNullOrEmpty(pathTmp))
                {
                    path = pathTmp;
                }

                pathTmp = path.Replace("\\\\", "\\");
            }
            return pathTmp;
        }
        private static string CorrectDirPath(string path_)
        {
            string pathTmp = CorrectPath(path_);
            // Guarantees a trailing backslash because callers build file paths by plain
            // concatenation, e.g. "C:/x" gives "C:\x\".
            if (!pathTmp.EndsWith("\\"))
            {
                pathTmp = pathTmp + "\\";
            }

            return pathTmp;
        }
        private static bool WinIsFile(string filePath)
        {
            // Null or empty paths throw instead of returning false.
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("Path is null or empty.");
            }

            string pathTmp = CorrectPath(filePath);
            return File.Exists(pathTmp);
        }
        private static bool WinIsDirectory(string dirPath)
        {
            if (string.IsNullOrEmpty(dirPath))
            {
                throw new ArgumentNullException("Path is null or empty.");
            }

            string pathTmp = CorrectPath(dirPath);
            if (Directory.Exists(pathTmp))
            {
                return true;
            }

            return false;
        }
        private static string WinGetDirectory(string path)
        {
            if (string.IsNullOrEmpty(path))
                return "";

            string tmpPath = CorrectPath(path);
            // Only a path naming an existing file is reduced to its folder; any other path is
            // returned normalized and treated as a folder, so a nonexistent path passes through
            // and WinEnumerateFiles then rejects it.
            if (File.Exists(tmpPath))
            {
                // if dirPath is really file path then make folder path from it
                tmpPath = Path.GetDirectoryName(tmpPath);
            }

            return CorrectPath(tmpPath);
        }


        private static List<string> WinEnumerateFiles(string path_)
        {
            string dirPath = WinGetDirectory(path_);
            if (!WinIsDirectory(dirPath))
            {
                throw new InvalidOperationException("Failed in enumerating files: invalid source path: '" + dirPath + "'.");
            }
            // Searches all subfolders, so nested files are returned and counted in numbering too;
            // each result is normalized so it matches prefixes built with CorrectDirPath.
            string[] fileNames = Directory.GetFiles(dirPath, "*.*", System.IO.SearchOption.AllDirectories);
            for (int i = 0; i < fileNames.Length; i++)
                fileNames[i] = CorrectPath(fileNames[i]);
            var result = new List<string>();
            foreach (string fileName in fileNames)
                result.Add(fileName);
            return result;
        }

        #region nested class - COMPARER
        /// <summary>
        /// Orders paths by the integer that follows mFileBase in the file name, e.g. with base
        /// "fds" the names fds3.sql and fds10.sql compare as 3 &lt; 10 rather than as text. Only
        /// the constructor sets state and it leaves mSortOrder at its default Asc, so sorting is
        /// ascending and the last element has the highest number.
        /// </summary>
        private class NumberedFileSorter : IComparer<string>
        {
            #region Private members
            private enum SortOrder
            {
                Asc = 0,
                Desc = 1
            }

            private SortOrder mSortOrder;
            private string mFileBase;
            #endregion

            /// <summary>
            /// Throws when either name has no parsable suffix, and GetFileIndex itself throws when
            /// a name lacks the base, so lists must be filtered as AnalyzeFileName does before
            /// sorting.
            /// </summary>
            public int Compare(string o1, string o2)
            {
                int i1 = GetFileIndex(o1, mFileBase);
                int i2 = GetFileIndex(o2, mFileBase);
                if (i1 < 0)
                {
                    throw new InvalidOperationException(string.Format("Failed in compare " +
                                                        "s1='{0}' and s2='{1}' because " +
                                                        "object '{0}' format isn't numbered.",
                                                        o1, o2));
                }
                if (i2 < 0)
                {
                    throw new InvalidOperationException(string.Format("Failed in compare " +
                                                        "s1='{0}' and s2='{1}' because " +
                                                        "object '{1}' format isn't numbered.",
                                                        o1, o2));
                }

                int cmp = 0;
                if (i1 < i2)
                {
                    cmp = -1;
                }
                else if (i1 > i2)
                {
                    cmp = 1;
                }

                if (mSortOrder == SortOrder.Asc)
                {
                    return cmp;
                }
                else
                {
                    return -cmp;
                }
            }
            public NumberedFileSorter(string fileBase)
            {
                mFileBase = fileBase;
            }
        }
        #endregion

        #region source code for SQL script running solution
        /// <summary>
        /// Splits the script into batches at lines whose whole text, ignoring case, is GO; a line
        /// with spaces around GO stays in the SQL. Lines are rejoined with newlines and text after
        /// the last GO becomes a final batch, so "A\nGO\nB" yields "A\n" and "B\n\n".
        /// </summary>
        static private StringCollection ReadTSQLScript(StreamReader reader)
        {
            StringCollection strCol = new StringCollection();
            // get each command, that is delimited by GO command
            string commandString = string.Empty;
            // for safety keep all commands
            StringBuilder allScript = new StringBuilder("\n");
            while (!reader.EndOfStream)
            {
                string str = reader.ReadLine();
                // save command for log purposes
                allScript.AppendFormat("{0}\n", str);
                if (str.ToUpper() == "GO")
                {
                    strCol.Add(commandString);
                    commandString = string.Empty;
                }
                else
                {
                    commandString += str + "\n";
                }
            }
            if (!string.IsNullOrEmpty(commandString))
            {
                commandString += "\n";
                strCol.Add(commandString);
            }
            return strCol;
        }

        // execute sql script that is applied to database specified in connection string
        private static void ExecuteSQLScript(SqlConnection sqlConn, string scriptFilename)
        {
            if (File.Exists(scriptFilename))
            {
                using (StreamReader reader = new StreamReader(scriptFilename))
                {
                    // An empty file is rejected before the try block, so this exception reaches
                    // the caller as-is instead of being wrapped by RaiseDBUpdateError.
                    if (reader.EndOfStream)
                    {
                        throw new Exception("Update script is empty: '" + scriptFilename + "'.");
                    }

                    SqlCommand sqlCmd = null;
                    try
                    {
                        var cmdCol = ReadTSQLScript(reader);
                        // Batches run one by one on the caller's connection with no transaction
                        // here, so when one fails the earlier ones stay applied and the rest are
                        // skipped.
                        foreach (var cmdStr in cmdCol)
                        {
                            sqlCmd = new SqlCommand(cmdStr, sqlConn);
                            sqlCmd.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exc)
                    {
                        // Always throws, so the success message below is not written after a
                        // failed batch.
                        RaiseDBUpdateError(exc, scriptFilename);
                    }
                }
            }
            Console.WriteLine("SQL Script '" + scriptFilename + "' executed successfully.");
        }

        // raise exception in the case of sql error or other error
        private static void RaiseDBUpdateError(Exception exc, string scriptFilename)
        {
            // Builds a heading naming the script followed by every message in the exception chain,
            // keeping the original exception as the inner exception.
            StringBuilder msgBldr = new StringBuilder();
            msgBldr.AppendLine("ERROR OCCURRED IN EXECUTING SQL SCRIPT '" + scriptFilename + "':");
            CreateMessage(exc, msgBldr);

            throw new ApplicationException(msgBldr.ToString(), exc);
        }

        // read all sql error messages
        private static void CreateMessage(Exception exc, StringBuilder sbMsg)
        {
            // Appends the outermost message first, then recurses into inner exceptions, one line
            // per level.
            sbMsg.AppendLine(exc.Message);

            if (exc.InnerException != null)
            {
                CreateMessage(exc.InnerException, sbMsg);
            }
        }

        // gets number part of file
        private static int GetFileIndex(string filePath, string fileBase)
        {
            // Works on the bare file name without extension and compares the base ignoring case,
            // e.g. base "fds" and "C:\arc\FDS12.sql" give "FDS12", then "12", returning 12. A name
            // equal to the base, such as fds.sql, leaves an empty suffix that fails to parse and
            // yields -1; "fds-2" parses to -2, which callers also treat as unnumbered because they
            // test for negative values.
            string filename = Path.GetFileNameWithoutExtension(filePath);
            if (!filename.StartsWith(fileBase, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException($"Failed in getting file index because filename='{filename}' doesn't start with '{fileBase}'.");
            }

            filename = filename.Remove(0, fileBase.Length);
            int fileNumber = 0;
            try
            {
                {
                    // A failed parse is turned into -1 through the catch below.
                    if (!int.TryParse(filename, out fileNumber))
                    {
                        throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }

            return fileNumber;
        }

        // analyze file name if destination file is exist then increment its number
        private static bool AnalyzeFileName(string updatePath, string updateFile_, out string correctFileName)
        {
            correctFileName = "";

            string updatePathRestored = updatePath;
            // The folder must already exist; MoveToFolder creates it before calling here.
            if (!WinIsDirectory(updatePath))
            {
                throw new InvalidOperationException("Failed in trying update sql scripts because folder '" + updatePathRestored + "' does not exist.");
            }

            // Only the base name is matched; the extension of existing files is not compared, so
            // fds4.txt also counts when numbering fds.sql.
            string fileExtention = Path.GetExtension(updateFile_);
            string fileBaseName = Path.GetFileNameWithoutExtension(updateFile_);

            var files = WinEnumerateFiles(updatePathRestored);
            var matchedFiles = new List<string>();
            foreach (string file in files)
            {
                // Holds the file's directory with a trailing backslash; removing it from the
                // normalized path leaves the bare file name, which must be checked for the base
                // before GetFileIndex because that call throws on a mismatch.
                string filename = $"{CorrectDirPath(Path.GetDirectoryName(file))}";
                if (file.Replace(filename, "").StartsWith(fileBaseName, StringComparison.OrdinalIgnoreCase))
                {
                    if (GetFileIndex(file, fileBaseName) >= 0)
                    {
                        matchedFiles.Add(file);
                    }
                }
            }

            // Every added file has a non-negative index, so the comparer cannot throw here.
            matchedFiles.Sort(new NumberedFileSorter(fileBaseName));

            int fileIdex = 0;
            // With no numbered files the new name gets index 0; otherwise it is one above the
            // highest, e.g. existing fds3.sql and fds10.sql give fds11.sql.
            if (matchedFiles.Count > 0)
            {
                string lastFile = matchedFiles[matchedFiles.Count - 1];
                fileIdex = GetFileIndex(lastFile, fileBaseName);
                if (fileIdex < 0)
                {
                    throw new InvalidOperationException("Failed in getting file index for file '" + lastFile + "'.");
                }

                fileIdex++;
            }

            // updatePath is concatenated directly, so it must end with a backslash for the result
            // to land inside the folder.
            string newFileName = updatePathRestored + $"{fileBaseName}{fileIdex}{fileExtention}";

            correctFileName = newFileName;
            return true;
        }

        /// <summary>
        /// Moves srcFolder+updateFile to the numbered name chosen by AnalyzeFileName; both folders
        /// are joined by concatenation and must end with a separator.
        /// </summary>
        private static void MoveToFolder(string updateFile, string srcFolder, string dstFolder)
        {
            //--- check input parameters
            if (string.IsNullOrEmpty(updateFile))
            {
                throw new InvalidOperationException($"Failed in move update file '{updateFile}' from src folder '{srcFolder}' to dst folder '{dstFolder}' because update file is null or empty.");
            }
            if (string.IsNullOrEmpty(srcFolder))
            {
                throw new InvalidOperationException($"Failed in move update file '{updateFile}' from src folder '{srcFolder}' to dst folder '{dstFolder}' because src folder is null or empty.");
            }
            if (string.IsNullOrEmpty(dstFolder))
            {
                throw new InvalidOperationException($"Failed in move update file '{updateFile}' from src folder '{srcFolder}' to dst folder '{dstFolder}' because dst folder is null or empty.");
            }

            // Creates the destination folder, including missing parent folders, when it does not
            // exist yet.
            if(!WinIsDirectory(dstFolder))
            {
                var dstDirInfo = Directory.CreateDirectory(dstFolder);
                if (dstDirInfo == null || !dstDirInfo.Exists)
                {
                    throw new InvalidOperationException(string.Format("Failed in move update file '{0}' from src folder '{1}' to dst folder '{2}' because unable to create folder '{2}'",
                                                                      updateFile, srcFolder, dstFolder));
                }
            }

            string dstStorageFullPathFile = "";
            if (AnalyzeFileName(dstFolder, updateFile, out dstStorageFullPathFile))
            {
                Directory.Move(srcFolder + updateFile, dstStorageFullPathFile);
            }
            else
            {
                throw new InvalidOperationException($"Failed in move update file '{updateFile}' from src folder '{srcFolder}' to dst folder '{dstFolder}' because unable get destination filename.");
            }
        }

        // update database dbName using file sqlScriptFileName
        private static void UpdateDb(string connectionString, string dbName, string sqlScriptFileName)
        {
            // Checks the script first so a missing file fails before any connection object is
            // created.
            if (!WinIsFile(sqlScriptFileName))
            {
                throw new InvalidOperationException($"Failed in update database {dbName}, because sql update script file {sqlScriptFileName} isn't exist.");
            }
            using (SqlConnectionExt sqlConn = new SqlConnectionExt(connectionString))
            {
                // Switches to dbName before the script runs, so batches execute in that database
                // unless they switch it themselves.
                sqlConn.Connection.ChangeDatabase(dbName);
                ExecuteSQLScript(sqlConn.Connection, sqlScriptFileName);
            }
        }
        #endregion

        // calls from installer: update database default name
        public static bool DoUpdate(string connStr, string dbName, string updatePath, string updateFile, string executedPath, out string executedFile)
        {
            // executedFile stays empty whenever the method returns false or throws.
            executedFile = "";

            // Every required argument is checked before any file system or database work.
            if (string.IsNullOrEmpty(connStr))
            {
                throw new ArgumentNullException("Failed in doing update because sql connection string is null or empty.");
            }
            if (string.IsNullOrEmpty(dbName))
            {
                throw new ArgumentNullException("Failed in doing update because sql database name is null or empty.");
            }
            if (string.IsNullOrEmpty(updatePath))
            {
                throw new ArgumentNullException("Failed in doing update because sql update path is null or empty.");
            }
            if (string.IsNullOrEmpty(updateFile))
            {
                throw new ArgumentNullException("Failed in doing update because sql update script filename is null or empty.");
            }
            if (string.IsNullOrEmpty(executedPath))
            {
                throw new ArgumentNullException("Failed in doing update because sql executed path is null or empty.");
            }

            // Both updatePath and executedPath are relative to the common application data folder
            // and each gets a trailing backslash, e.g. updatePath "App/Updates" gives <common
            // data>\App\Updates\.
            var bundlePath = $"{CorrectDirPath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData))}{CorrectDirPath(updatePath)}";
            var uiBundlePath = $"{CorrectDirPath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData))}{CorrectDirPath(executedPath)}";

            // A missing update folder is logged and reported as false rather than thrown.
            if (!WinIsDirectory(bundlePath))
            {
                BaseLog.WriteError("Failed in trying update sql scripts because folder '{0}' does not exist.", bundlePath);
                return false;
            }

            // updateFile is a name without extension; ".sql" is appended, so "fds" looks for
            // fds.sql.
            string sqlBundleFds = updateFile + ".sql";

            var filePath = $"{bundlePath}{sqlBundleFds}";
            // The script is moved only after UpdateDb returns, so a failing script throws and
            // stays in the update folder. executedFile receives the path it ran from, which no
            // longer holds the file after the move. A missing script returns false without error.
            if (WinIsFile(filePath))
            {
                UpdateDb(connStr, dbName, filePath);
                MoveToFolder(sqlBundleFds, bundlePath, uiBundlePath);
                executedFile = filePath;
                return true;
            }

            return false;
        }
    }
}

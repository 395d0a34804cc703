/*
 * Lists the file extensions accepted as runnable scripts and maps a file name to its
 * ExecutableType by a case-insensitive extension match. The same ten extension constants feed both
 * the "*.bat, *.cmd, ..." filter text and the type lookup, so a new extension needs a constant, an
 * array entry, an ExecutableType member and a branch in GetScriptType together.
 */
using System;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// Hold script extensions (need for configuration pre/post scripts)
    /// </summary>
    public static class ScriptExtensions
    {
        public const string Bat = ".bat";
        public const string Cmd = ".cmd";
        public const string Vbs = ".vbs";
        public const string Js = ".js";
        public const string Wsf = ".wsf";
        public const string Exe = ".exe";
        public const string Vbe = ".vbe";
        public const string Jse = ".jse";
        public const string Wsh = ".wsh";
        public const string Psc1 = ".psc1";

        const char asterisk = '*';

        /// <summary>
        /// Order here is the order of the filter text.
        /// </summary>
        static string[] m_ScriptExtensions = new[]
        {
            Bat, Cmd,
            Vbs, Js, Wsf,
            Exe, Vbe, Jse,
            Wsh, Psc1
        };

        /// <summary>
        /// Returns the shared array itself, so a caller writing into it changes what
        /// GetScriptExtensionsString prints afterwards.
        /// </summary>
        public static string[] _ScriptExtensions 
        {
            get { return m_ScriptExtensions; }
        }

        public static string GetScriptExtensionsString()
        {
            var extensionString = string.Empty;

            foreach (var extension in m_ScriptExtensions)
            {
                extensionString += asterisk + extension + ", ";
            }

            // Builds "*.bat, *.cmd, ..., *.psc1"; TrimEnd removes the final comma and space.
            return extensionString.TrimEnd(',', ' ');
        }

        public static ExecutableType GetScriptType(string scriptFileName)
        {
            // Path.GetExtension returns the last extension with its dot, so "run.backup.cmd" maps
            // to Cmd; a name with no extension gives an empty string and ends at Unknown.
            var extension = Path.GetExtension(scriptFileName);
            // OrdinalIgnoreCase means "SETUP.EXE" is Exe.
            if (extension.Equals(Bat, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Bat;
            }
            else if (extension.Equals(Cmd, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Cmd;
            }
            else if (extension.Equals(Vbs, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Vbs;
            }
            else if (extension.Equals(Js, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Js;
            }
            else if (extension.Equals(Wsf, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Wsf;
            }
            else if (extension.Equals(Exe, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Exe;
            }
            else if (extension.Equals(Vbe, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Vbe;
            }
            else if (extension.Equals(Jse, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Jse;
            }
            else if (extension.Equals(Wsh, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Wsh;
            }
            else if (extension.Equals(Psc1, StringComparison.OrdinalIgnoreCase))
            {
                return ExecutableType.Psc1;
            }
            else
            {
                return ExecutableType.Unknown;
            }
        }
    }
}

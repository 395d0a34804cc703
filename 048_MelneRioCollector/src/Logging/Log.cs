/*
 * Declares internal style choices for log blocks and lines, and a COM-visible interface for
 * configuring logging. Every member of that interface is write-only: base path, level, file size
 * limit in bytes, and limits on the number of files and archives.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.Collector.Logging
{
    internal enum BlockStyle
    {
        Default             ,Report
    }

    internal enum LineStyle
    {
        Default             ,Index              ,Caption
    }

    [ComVisible(true), Guid("9367491F-0632-410B-A736-D2BD1CD219A6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IComLogSettingsManager
    {
        string BasePath
        {
            set;
        }
        int Level
        {
            set;
        }
        Int64 FileSizeLimitBytes
        {
            set;
        }
        int FilesCountLimit
        {
            set;
        }
        int ArchivesCountLimit
        {
            set;
        }
    }
}

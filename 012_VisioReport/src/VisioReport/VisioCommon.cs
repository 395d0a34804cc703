/*
 * Holds the add-in folder path as process-wide static state; it must be assigned before anything
 * reads it, because reading it while it is still null throws InvalidOperationException.
 */
using System;
using System.Security.Permissions;
using Microsoft.Office.Interop.Visio;
using Utilities;
using Cyleno.Common;
using ReportWriters;

namespace VisioReport
{
    public static class VisioCommon
    {
        private static string m_AddinFolder;
        public static string AddinFolder
        {
            get
            {
                if (m_AddinFolder == null)
                {
                    throw new InvalidOperationException("Addin Folder was not initialized");
                }
                return m_AddinFolder;
            }
            set
            {
                m_AddinFolder = value;
            }
        }

    }
}

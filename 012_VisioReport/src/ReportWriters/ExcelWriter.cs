/*
 * Copies an in-memory report stream to a temporary file, has Excel convert it into an .xls file in
 * the target's folder, then either shows Excel or saves and closes the workbook, depending on
 * Utils.Hidden. If Excel cannot be started or the conversion fails, the raw temporary file is
 * copied under the .xls name and opened through the shell instead. Results go to the Notificator
 * as success, warning or error, and an oversized report is rethrown as a WarningException. After
 * one WriteReport the stream sits at its end, so a later call copies nothing unless the stream is
 * rewound.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Excel;
using ReportWriters.ReportFormatters.Reporter.Visio;
using _Excel = Microsoft.Office.Interop.Excel;

namespace ReportWriters
{
    /// <summary>
    /// Smart excel application
    /// </summary>
    internal class ExcelWriter
    {
        /// <summary>
        /// In memory stream
        /// </summary>
        private MemoryStream m_stream;

        /// <summary>
        /// Copy buffer
        /// </summary>
        private readonly byte[] i_Buffer = new byte[2 * 1024 * 1024];

        /// <summary>
        /// Parameters constructor
        /// <param name="stream"></param>
        /// </summary>
        public ExcelWriter(MemoryStream stream)
        {
            m_stream = stream;
            // Rewinds the stream so the copy loop starts at the first byte, even if the caller
            // left the position at the end after writing it.
            m_stream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Do actual job, writing into the folder of the target file name
        /// </summary>
        /// <param name="notificator"></param> 
        /// <param name="i_TargetFileName"></param>
        /// <param name="maxRowsSheet"></param>
        public void WriteReport(Notificator notificator, string i_TargetFileName, int maxRowsSheet)
        {
            // Only the folder of i_TargetFileName is used; the file name itself is replaced by a
            // fixed base name with the xls extension.
            string targetFileName = Utils.GenerateUniqueFileName(Path.GetDirectoryName(i_TargetFileName),
                "Multipath Report (Microsoft Excel)", "xls");
            string tempFileName = Path.GetTempFileName();

            using (FileStream fileStream = new FileStream(tempFileName, FileMode.Create, FileAccess.Write))
            {
                int read;
                // Copies in 2 MiB chunks until Read returns 0; for example, a 5 MiB stream takes
                // reads of 2, 2 and 1 MiB, then a fourth read returns 0.
                while ((read = m_stream.Read(i_Buffer, 0, i_Buffer.Length)) > 0)
                {
                    fileStream.Write(i_Buffer, 0, read);
                }
            }

            if (File.Exists(tempFileName))
            {
                Application excelApplication = null;
                try
                {
                    excelApplication = ExcelObjectModelEngine.CreateExcel2007();

                    // The row limit is checked only when Excel reports the 2007 version; the throw
                    // lands in the catch below, which copies the raw file, then rethrows the
                    // warning.
                    if ((ExcelObjectModelEngine.GetVersion(excelApplication) == ExcelObjectModelEngine.Excel2007Version) &&
                        (maxRowsSheet > ExcelObjectModelEngine.MaxAvailableRowsPerSheetForExcel2007))
                    {
                        throw new WarningException("Report is too large to be opened.");
                    }

                    var wb = ExcelObjectModelEngine.ConvertXmlFileToXlsAndGetWorkbook(excelApplication, tempFileName, targetFileName);

                    // When visible, the workbook stays open for the user and the Excel instance is
                    // not destroyed here.
                    if (!Utils.Hidden)
					{
                        excelApplication.Visible = true;
					}
                    else
                    {
                        ExcelObjectModelEngine.SaveAndCloseWorkbook(wb);
                        ExcelObjectModelEngine.DestroyExcelApplication(excelApplication);
                    }

                }
                catch (Exception exception)
                {
                    // Fallback: the unconverted temporary file is placed under the target name.
                    File.Copy(tempFileName, targetFileName);
                    if (excelApplication != null)
                    {
                        ExcelObjectModelEngine.DestroyExcelApplication(excelApplication);
                    }
                    // Warnings propagate to the caller; finally still deletes the temp file and
                    // FireSuccess is skipped.
                    if (exception is WarningException) throw;
                    // When the Excel version is wrong and the row count exceeds the 2003 limit,
                    // the report is reported as too large rather than opened.
                    if ((exception is WrongExcelVersionException) && (maxRowsSheet > ExcelObjectModelEngine.MaxAvailableRowsPerSheetForExcel2003)) throw new WarningException("Report is too large to be opened.");
                    try
                    {
                        if (!Utils.Hidden)
						{
                            System.Diagnostics.Process.Start(targetFileName);
						}
                    }
                    catch (System.ComponentModel.Win32Exception e)
                    {
                        // A failed shell launch becomes a warning; return skips FireSuccess, but
                        // finally still runs.
                        notificator.FireWarning(e.Message);
                        return;
                    }
                }
                finally
                {
                    File.Delete(tempFileName);
                }
                notificator.FireSuccess();
                return;
            }

            // Reached only when the temporary file does not exist after the copy.
            notificator.FireError("File not found.");
        }
    }
}

/*
 * Generates one Excel file per extend read for the first report id: each extend's stream is copied
 * to a temporary file, converted by Excel into an .xls named after the extend, and left open in a
 * visible Excel. If conversion fails, the raw file is copied under that name and opened through
 * the shell. Progress and results are sent to the Notificator for each extend, so FireSuccess can
 * fire several times in one run. GetFormatterType returns this class's own Guid, which hides the
 * base static field.
 */
using System;
using System.IO;
using static DataSetLib.Vmr.VmrReader;
using ReportWriters.ReportFormatters.Reporter.Visio;
using System.Collections.Generic;
using _Excel = Microsoft.Office.Interop.Excel;

namespace ReportWriters
{
    /// <summary>
    /// Configurator excel report formatter
    /// </summary>
    internal class ReportConfiguratorExcel : ReportFormatterBase
    {
        /// <summary>
        /// Report formatter guid
        /// </summary>
#pragma warning disable CA1802
        protected new static Guid m_Type = new Guid(0x5FAE8E29, 0x89A3, 0x4120, 0x81, 0xA1, 0x8B, 0xC7, 0x8F, 0x63, 0x1E, 0x35);
#pragma warning restore CA1802

        /// <summary>
        /// Copy buffer size
        /// </summary>
        protected const long m_cBufferSize = 2 * 1024 * 1024;

        /// <summary>
        /// Indicates, whether this report formatter is supported or not.
        /// </summary>
        public override bool Supported
        {
            get
            {
                // This formatter reports itself supported unconditionally.
                return true;
            }
        }

        /// <summary>
        /// Main report generation function
        /// </summary>
        /// <param name="notificator"></param>
        /// <param name="reportName"></param>
        /// <param name="targetFileName"></param>
        protected override void GenerateImpl(Notificator notificator, string reportName, string targetFileName)
        {
            //precondition
            if ((ReportIds == null) || (ReportIds.Count == 0))
            {
                // A null or empty id list stops generation before any file is touched.
                throw new System.InvalidOperationException(@"Failed in generating report " + 
                                                            @"because report ids array is null or empty.");
            }

			// Fixed value passed to OpenExtends together with the report id.
			const long id = 1;
            // Only the first report id is used; any further ids are ignored.
            string vmrId = ReportIds[0];

            notificator.FireRunning("Opening extends.", "Opening extends.", 0);
            
            IList<Extend> extends = VmrFile.OpenExtends(vmrId, id);

            // One copy buffer is allocated once and reused for every extend.
            var buffer = new byte[m_cBufferSize];

            foreach (Extend extend in extends)
            {
                string message = "Start generating " + extend.Name + @" report";
                notificator.FireRunning(message, message, 0);                

                // A unique name per extend keeps one extend's file from overwriting another's;
                // only the folder of targetFileName is used.
                string actualFileName = Utils.GenerateUniqueFileName(Path.GetDirectoryName(targetFileName),
                        extend.Name, "xls");

                string tempFileName = Path.GetTempFileName();

                using (FileStream fileStream = new FileStream(tempFileName, FileMode.Create, FileAccess.Write))
                {
                    int read;
                    // Copies from the extend stream's current position to its end; nothing here
                    // rewinds it first.
                    while ((read = extend.Stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileStream.Write(buffer, 0, read);
                    }
                }

                if (File.Exists(tempFileName))
                {
                    _Excel.Application excelApplication = null;
                    try
                    {
                        excelApplication = ExcelObjectModelEngine.CreateExcel2007();

                        ExcelObjectModelEngine.ConvertXmlFileToXlsAndGetWorkbook(excelApplication, tempFileName, actualFileName);

                        // Setting Visible marks this instance as one to keep; the finally block
                        // checks this flag.
                        excelApplication.Visible = true;
                    }
                    catch (Exception)
                    {
                        File.Copy(tempFileName, actualFileName);
                        // Exceptions from this launch are not caught, so they leave GenerateImpl
                        // after finally runs, and later extends are not processed.
                        System.Diagnostics.Process.Start(actualFileName);
                    }
                    finally
                    {
                        // Runs on every path, including when the fallback throws.
                        File.Delete(tempFileName);
						// This runs only for an Excel instance that was not made visible, so an
						// instance left open and visible for the user is kept.
						if (excelApplication != null && !excelApplication.Visible)
						{
                            ExcelObjectModelEngine.DestroyExcelApplication(excelApplication);
                        }
					}
                    // Completion and success are reported per extend, also after the fallback
                    // path.
                    notificator.FireRunning("Generation complete", "Generation complete", 100);
                    notificator.FireSuccess();
                    continue;
                }
                // An extend whose temporary file is missing reports an error, and the loop moves
                // on to the next extend.
                notificator.FireError("File not found.");
            }
        }

        /// <summary>
        /// Get type for report formatter
        /// </summary>
        /// <returns></returns>
        public static new Guid GetFormatterType()
        {
            return m_Type;
        }

        /// <summary>
        /// Get File extension for formatter
        /// </summary>
        /// <returns></returns>
        protected override string GetFileExtension()
        {
            return "xls";
        }
    }
}

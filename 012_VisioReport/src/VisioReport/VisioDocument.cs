/*
 * Describes a Visio report as serializable data (name, target file, pages and the page to show)
 * and renders it through Visio interop. Generate requires FileName, creates a document from
 * configuration, draws each ReportPage onto a Visio page, selects the active page and saves.
 * Whatever the outcome, the finally block stops progress counting, closes the Visio document,
 * clears Pages and forces a garbage collection, so Pages is empty after Generate returns.
 * Repeatable Visio errors are written into the document and saved beside the log. Cancellation and
 * other errors discard the document.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.Text;
using ReportWriters;

namespace VisioReport
{
    [Serializable()]
    public class VisioDocument
    {
        /// <summary>
        /// Total progress steps are the fixed per-page step count times the number of pages, plus
        /// one. For example, 2 pages at 10 steps each give 21.
        /// </summary>
        public int StepCount => ReportPage.StepCount * Pages.Count + 1;
        public string Name { get; set; } = string.Empty;
        public string FileName { get; set; }
        /// <summary>
        /// -1 leaves the active window's page unchanged; any other value is a zero-based index into
        /// Pages.
        /// </summary>
        public int ActivePageIndex { get; set; } = -1;
        public List<ReportPage> Pages { get; set; } = new List<ReportPage>();
        /// <summary>
        /// A public parameterless constructor is what XmlSerializer needs to rebuild instances.
        /// </summary>
        public VisioDocument() { }
        public VisioDocument(string name, string fileName, int activePageIndex = -1)
        {
            Name = name;
            FileName = fileName;
            ActivePageIndex = activePageIndex;
        }
        public void SetHomeLinkToPages(string link)
        {
            foreach (ReportPage page in Pages)
            {
                page.LinkToHome = link;
            }
        }
        /// <summary>
        /// Throws for a null or empty FileName before any Visio document is created.
        /// </summary>
        public void Generate(Microsoft.Office.Interop.Visio.Application visApp)
        {
            if (string.IsNullOrEmpty(FileName))
            {
                throw new InvalidOperationException("FileName was not initialized");
            }
            this.Generate(visApp, FileName);
        }
        private void Generate(Microsoft.Office.Interop.Visio.Application visApp, string fileName)
        {
            Shared.Instance.UserNotificator.StartCounting();
            var doc = this.CreateDocument(visApp, this.Name);
            try
            {
                for (int i = 0; i < this.Pages.Count; i++)
                {
                    // Visio page collections are one-based. The first ReportPage reuses the page
                    // the new document already holds, and each later one appends a page.
                    Microsoft.Office.Interop.Visio.Page page = (i == 0) ? doc.Pages[1] : doc.Pages.Add();
                    this.Pages[i].Generate(page);
                }
                if (this.ActivePageIndex != -1)
                {
                    // Adding one converts the zero-based ActivePageIndex into Visio's one-based
                    // page index.
                    visApp.ActiveWindow.Page = doc.Pages[this.ActivePageIndex + 1];
                }

                this.SaveDocument(doc, fileName);
            }
            catch (RepeatableVisioException ex)
            {
                Shared.Instance.UserNotificator.StopCounting();
                // Unlike the other failures, this path keeps the document and saves a copy next to
                // the log.
                WorkUpRepeatableException(doc, ex, this.Name);
                Shared.Instance.UserNotificator.AddLog(ex.Message);
            }
            catch (ReportWriters.CancelException ex)
            {
                Shared.Instance.UserNotificator.StopCounting();
                Cyleno.Common.Log.Exception(ex);
                // Marking the document as saved lets the Close in finally discard it without a
                // save prompt.
                doc.Saved = true;
            }
            catch (Exception ex)
            {
                Shared.Instance.UserNotificator.StopCounting();
                Cyleno.Common.Log.Exception(ex);
                Shared.Instance.UserNotificator.AddLog(ex.Message);
                doc.Saved = true;
            }
            finally
            {
                Cyleno.Common.Log.Message("Stopping counting. Closing document. Clearing pages.");
                Shared.Instance.UserNotificator.StopCounting();
                doc.Close();
                // Pages are cleared on success too, so a second Generate would draw no pages.
                this.Pages.Clear();

                Cyleno.Common.Log.Message("Collecting garbage.");
                // Runs a full collection and waits for finalizers, so interop wrappers for the
                // closed document are finalized now rather than later.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Cyleno.Common.Log.Message(this.Name + " CurrentStep: " + Shared.Instance.UserNotificator.CurrentStep.ToString()
                    + " of " + Shared.Instance.UserNotificator.StepCount.ToString());
            }
        }
        private Microsoft.Office.Interop.Visio.Document CreateDocument(Microsoft.Office.Interop.Visio.Application visApp, string documentName)
        {
            Microsoft.Office.Interop.Visio.Document doc = Shared.CreateDocumentUsingConfig(visApp);
            doc.Company = "Cyleno Software";
            doc.AlternateNames = documentName;
            return doc;
        }
        /// <summary>
        /// First tries to write the confirmation code into the document. If that fails, the code
        /// and any special info are logged instead. It then saves a .vsd copy in the log's
        /// directory under a name built from the report name; if saving fails too, the document is
        /// marked saved so closing discards it.
        /// </summary>
        private void WorkUpRepeatableException(Microsoft.Office.Interop.Visio.Document doc, RepeatableVisioException repVisExc, string reportName)
        {
            Cyleno.Common.Log.Message("Proceeding repeatable exception.");
            try
            {
                repVisExc.WriteCodeToDocument(doc);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Confirmation code: " + repVisExc.ConfirmationCode);
                sb.AppendLine();
                if (!string.IsNullOrEmpty(repVisExc.SpecialInfo))
                {
                    sb.Append("Special Info: " + repVisExc.SpecialInfo);
                    sb.AppendLine();
                }
                Cyleno.Common.Log.Exception(ex, sb.ToString());
            }

            try
            {
                string fileName = ReportWriters.ReportFormatters.Reporter.Visio.Utils.GenerateFileName_(Path.GetDirectoryName(Cyleno.Common.Log.Storage.FullName), reportName, "vsd");
                doc.SaveAs(fileName);
            }
            catch (Exception ex)
            {
                Cyleno.Common.Log.Exception(ex);
                doc.Saved = true;
            }
        }

        /// <summary>
        /// Progress is set to 90 only after SaveAs returns, and FileName then records the path
        /// actually written.
        /// </summary>
        private void SaveDocument(Microsoft.Office.Interop.Visio.Document doc, string fileName)
        {
            Shared.Instance.UserNotificator.AddLog(ReportWriters.Properties.Resources.SavingDocument + " (" + fileName + ")");
            Cyleno.Common.Log.Message(ReportWriters.Properties.Resources.SavingDocument, fileName);
            doc.SaveAs(fileName);
            Shared.Instance.UserNotificator.SetProgress(90);
            Cyleno.Common.Log.Message("Saved.");
            this.FileName = fileName;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Cyleno.Reporter.Shared.Infos.Email;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// The e-mail of a report, folder or dashboard job, addressed as its settings say, with an HTML body made from
    /// the job's body document: the name and description of each report (of the job, or of the folder's reports),
    /// and for a dashboard its link (%LinkToDashboard%) and, unless the picture is attached, the rows of its
    /// inline picture (%DashboardImageTag%), which the dashboard job fills in.
    /// </summary>
    public class ReportEmailMessage : EmailMessage
    {
        public ReportEmailMessage(EmailMessageSetting settings)
        {
            To = settings?.To;
            Cc = settings?.Cc;
            Bcc = settings?.Bcc;
            Subject = settings?.Subject;
            Attachments = new List<EmailAttachment>();
        }

        public void ReplaceSubjectProperty(string property, string value) => Subject = Subject?.Replace(property, value);

        public void GenerateBody(XmlDocument document)
        {
            var job = document?.DocumentElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault()
                      ?? throw new ArgumentException("The body document has no job element", nameof(document));
            var body = new StringBuilder("<html><body style='font-family:Tahoma,Arial,sans-serif;font-size:10pt'>");
            var items = job.Name == "ReportingFolderJob" ? job.SelectNodes("Report")!.OfType<XmlElement>().ToList() : new List<XmlElement> { job };
            foreach (var item in items)
            {
                body.Append($"<h3>{Text(item, "Name")}</h3>");
                if (Text(item, "Description").Length > 0)
                    body.Append($"<p>{Text(item, "Description")}</p>");
            }

            if (Text(job, "ReportingJobType") == "Dashboard")
            {
                body.Append("<p>%LinkToDashboard%</p>");
                if (Text(job, "DashboardInAttach") != "1")
                    body.Append("<table cellspacing='0' cellpadding='0'>%DashboardImageTag%</table>");
            }

            Content = body.Append("</body></html>").ToString();
        }

        private static string Text(XmlElement element, string name) => WebUtility.HtmlEncode(element[name]?.InnerText ?? "");
    }
}

using System;
using System.Collections.Generic;
using System.Xml;
using Cyleno.Reporter.Shared.Infos.Email;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// The e-mail of a report, folder or dashboard job, addressed as its settings say. Sending report e-mails
    /// is not part of this build's jobs: the body is not generated.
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

        public void GenerateBody(XmlDocument document) => throw new NotSupportedException("not part of this build");
    }
}

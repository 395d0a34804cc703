/*
 * Builds one space-separated syslog audit line from key="value" parts, appending each part in call
 * order to a single StringBuilder and skipping parts whose input is null. Converting the builder
 * to a string, explicitly or implicitly, appends a final syslog_source_host part with the local
 * FQDN.
 */
using System.Collections.Generic;
using System.Security.Principal;
using System.Text;
using Utilities;
using static MelneRio.Audit.Audit;

namespace MelneRio.SettingsTool
{
    public class SyslogAuditMessageBuilder
    {
        private readonly StringBuilder _msgSb = new StringBuilder();

        /// <summary>
        /// Adds a space only between parts, so the text never starts with one; a null part is
        /// ignored entirely.
        /// </summary>
        private SyslogAuditMessageBuilder AddWithSpace(string str)
        {
            if (str != null)
            {
                if (_msgSb.Length > 0) _msgSb.Append(' ');

                _msgSb.Append(str);
            }
            return this;
        }

        private static string SidToString(byte[] sidBytes)
        {
            return new SecurityIdentifier(sidBytes, 0).ToString();
        }

        /// <summary>
        /// The postfix is written into the buffer itself, so each conversion of the same builder
        /// appends it again.
        /// </summary>
        private void AddPostfix()
            => AddWithSpace("syslog_source_host=\"" + DnsHelper.GetFqdn() + "\"");

        public override string ToString()
        {
            AddPostfix();
            return _msgSb.ToString();
        }

        public static implicit operator string(SyslogAuditMessageBuilder b)
        {
            b.AddPostfix();
            return b._msgSb.ToString();
        }

        public SyslogAuditMessageBuilder WithMessage(string message)
            => AddWithSpace(message);

        public SyslogAuditMessageBuilder WithSource(Source source)
        {
            if (source == null) return this;

            // With module "M", location "L" and then WithMessage("Saved"), the text reads
            // module_name="M" location="L" Saved, followed by the host part on conversion.
            return AddWithSpace($"module_name=\"{source.moduleName}\" " +
                                $"location=\"{source.location}\"");
        }

        public SyslogAuditMessageBuilder WithUserView(User user)
        {
            if (user == null) return this;

            // SecurityIdentifier reads the sid bytes from offset 0 and renders them in the usual
            // S-1-... string form.
            return AddWithSpace($"user_name=\"{user.name}\" " +
                                $"user_address=\"{user.address}\" " +
                                $"user_sid=\"{SidToString(user.sid)}\"");
        }

        /// <summary>
        /// Unlike the other With methods this has no null check; a null component concatenates as
        /// empty, giving component="".
        /// </summary>
        public SyslogAuditMessageBuilder WithComponent(string component)
            => AddWithSpace("component=\"" + component + "\"");

        public SyslogAuditMessageBuilder WithOperation(string operation)
        {
            if (operation == null) return this;
            return AddWithSpace("operation=\"" + operation + "\"");
        }

        public SyslogAuditMessageBuilder WithChanges(IEnumerable<NamedValueChange> changes)
        {
            if (changes == null) return this;
            // The changes are serialized by AuditChangeXmlFormater and placed inside the quotes as
            // returned.
            return AddWithSpace("changes=\"" + AuditChangeXmlFormater.ToXml(changes) + "\"");
        }

        public SyslogAuditMessageBuilder WithErrorMessage(string errorMessage)
        {
            if (errorMessage == null) return this;
            return AddWithSpace("error_message=\"" + errorMessage + "\"");
        }
    }
}

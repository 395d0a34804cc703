using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// E-mail recipients and subject. The address fields are limited to 500 characters each.
    /// </summary>
    public class EmailMessageSettingsRow : BaseDataObject
    {
        private string _to;
        /// <summary>
        /// Description: To
        /// System name: To
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 500
        /// </summary>
        public string To
        {
            get { return _to; }
            set
            {
                // Accepts up to 500 characters. Null throws NullReferenceException.
                if (value.Length > 500) throw new Exception("To length should be less than 500");
                _to = value;
            }
        }

        private string _subject;
        /// <summary>
        /// Description: Subject
        /// System name: Subject
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 300
        /// </summary>
        public string Subject
        {
            get { return _subject; }
            set
            {
                // Accepts up to 300 characters. Null throws.
                if (value.Length > 300) throw new Exception("Subject length should be less than 300");
                _subject = value;
            }
        }

        private string _cc;
        /// <summary>
        /// Description: CC addresses
        /// System name: Cc
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 500
        /// </summary>
        public string Cc
        {
            get { return _cc; }
            set
            {
                // Accepts up to 500 characters. Null throws, so an empty Cc must be passed as an
                // empty string.
                if (value.Length > 500) throw new Exception("Cc length should be less than 500");
                _cc = value;
            }
        }

        private string _bcc;
        /// <summary>
        /// Description: BCC addresses
        /// System name: Bcc
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 500
        /// </summary>
        public string Bcc
        {
            get { return _bcc; }
            set
            {
                // Same rule as Cc: up to 500 characters, and null throws.
                if (value.Length > 500) throw new Exception("Bcc length should be less than 500");
                _bcc = value;
            }
        }

        public EmailMessageSettingsRow()
        {
        }

        public EmailMessageSettingsRow(int _id, string _to, string _subject, string _cc, string _bcc)
        {
            this.ID = _id;
            this.To = _to;
            this.Subject = _subject;
            this.Cc = _cc;
            this.Bcc = _bcc;
        }
    }
}

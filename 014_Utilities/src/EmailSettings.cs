/*
 * Holds the addressing of an e-mail and turns it into a System.Net.Mail.MailMessage for a given
 * sender. To, Cc and Bcc are delimited strings, and there is a subject. EMailNotificationSettings
 * pairs such settings with flags for whether and on which outcomes a notification is wanted.
 * CreateMailMessage is the path from settings to a message: it checks the sender first, then
 * splits each address string into separate MailAddress entries.
 */
using System;
using System.Net.Mail;

namespace Utilities
{
    [Serializable]
    public class EMailMessageSettings : ICloneable
    {
        public EMailMessageSettings(string to, string subject) { To = to; Subject = subject; }
        public EMailMessageSettings(string to) : this(to, null)
        {
        }

        #region Public Properties

        public int ID { get; set; }

        public string To { get; set; }

        public string Subject { get; set; }

        public string Cc { get; set; }

        public string Bcc { get; set; }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone gives a shallow copy; since every field is a string or an int, changing
        /// a property on the copy leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        public MailMessage CreateMailMessage(string from)
        {
            // A null or empty sender stops the call before any message is built, and the error
            // text points to the SMTP settings in configuration.
            if (String.IsNullOrEmpty(from))
            {
                throw new InvalidOperationException(
                    "Unable to send email: SMTP server settings are not specified in the product’s configuration.");
            }

            MailMessage msg = new MailMessage();
            msg.From = new MailAddress(from);

            FillAddressCollection(To, msg.To);
            FillAddressCollection(Cc, msg.CC);
            FillAddressCollection(Bcc, msg.Bcc);

            msg.Subject = Subject;

            return msg;
        }

        private void FillAddressCollection(string addrString, MailAddressCollection addrCol)
        {
            if (String.IsNullOrEmpty(addrString))
            {
                return;
            }

            string[] addressStrings = addrString.Split(new char[] { ',', ';', ' ' });
            foreach (string curAddr in addressStrings)
            {
                if (!String.IsNullOrEmpty(curAddr))
                {
                    addrCol.Add(new MailAddress(curAddr));
                }
            }
        }
    }

    public class EMailNotificationSettings
    {
        public EMailNotificationSettings(EMailMessageSettings msgSettings) 
            : this(msgSettings, true) { }

        /// <summary>
        /// By default a notification is sent on failure and on warning but not on success.
        /// </summary>
        public EMailNotificationSettings(EMailMessageSettings msgSettings, bool Enabled) 
            : this(msgSettings, Enabled, true, true, false) { }

        public EMailNotificationSettings(EMailMessageSettings msgSettings, bool enabled,
            bool onFailure, bool onWarning, bool onSuccess)
        {
            MsgSettings = msgSettings;
            Enabled = enabled;
            m_Notify.OnFailure = onFailure;
            m_Notify.OnSuccess = onSuccess;
            m_Notify.OnWarning = onWarning;
        }

        #region Public Properties

        public bool Enabled { get; set; }

        private Reason m_Notify;

        /// <summary>
        /// Reason is a struct, so this getter returns a copy; to change one flag, read the value,
        /// modify it and assign it back.
        /// </summary>
        public Reason NotifyReasons
        {
            get { return m_Notify; }
            set { m_Notify = value; }
        }


        public EMailMessageSettings MsgSettings { get; set; }

        #endregion
        #region internal structs

        public struct Reason
        {
            public bool OnFailure
            {
                get { return m_OnFailure; }
                set { m_OnFailure = value; }
            }
            private bool m_OnFailure;

            public bool OnWarning
            {
                get { return m_OnWarning; }
                set { m_OnWarning = value; }
            }
            private bool m_OnWarning;

            public bool OnSuccess
            {
                get { return m_OnSuccess; }
                set { m_OnSuccess = value; }
            }
            private bool m_OnSuccess;
        }

        #endregion
    }
}

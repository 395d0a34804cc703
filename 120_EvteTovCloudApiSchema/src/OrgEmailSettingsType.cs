namespace EvteTo.vCloud.Api.Schema
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System;
    
    
    /// <remarks>
    ///0.9
    ///
    ///Represents the email settings for an organization.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.DescriptionAttribute("0.9 Represents the email settings for an organization.")]
    [System.Xml.Serialization.XmlTypeAttribute("OrgEmailSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("OrgEmailSettings", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class OrgEmailSettingsType : ResourceType
    {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private Collection<string> _alertEmailTo;
        
        /// <remarks>
        ///always
        ///
        ///True if this organization uses the system default SMTP server.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("IsDefaultSmtpServer")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always True if this organization uses the system default SMTP server. true")]
        public bool IsDefaultSmtpServer {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///True if this organization uses the system default email
        ///properties.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("IsDefaultOrgEmail")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always True if this organization uses the system default email properties. tr" +
            "ue")]
        public bool IsDefaultOrgEmail {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///If IsDefaultOrgEmail is false, specifies the sender's email
        ///              address that appears in email notifications.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("FromEmailAddress")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always If IsDefaultOrgEmail is false, specifies the sender\'s email" +
            " address that appears in email notifications. true")]
        public string FromEmailAddress {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///If IsDefaultOrgEmail is false, specifies a prefix for system
        ///              email notifications.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("DefaultSubjectPrefix")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always If IsDefaultOrgEmail is false, specifies a prefix for system" +
            " email notifications. true")]
        public string DefaultSubjectPrefix {
            get;
            set;
        }
        
        /// <remarks>
        ///always
        ///
        ///True if system email notifications should be sent to all
        ///              users who have the Administrator role.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("IsAlertEmailToAllAdmins")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always True if system email notifications should be sent to all" +
            " users who have the Administrator role. true")]
        public bool IsAlertEmailToAllAdmins {
            get;
            set;
        }
        
        /// <remarks>
        ///none
        ///
        ///If IsAlertEmailToAllAdmins is false, specifies a list of users to
        ///              receive system email notifications.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("AlertEmailTo")]
        [System.ComponentModel.DescriptionAttribute("none If IsAlertEmailToAllAdmins is false, specifies a list of users to" +
            " receive system email notifications. false")]
        public Collection<string> AlertEmailTo {
            get {
                return this._alertEmailTo;
            }
            set {
                this._alertEmailTo = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AlertEmailToSpecified {
            get {
                return ((this.AlertEmailTo != null) 
                            && (0 != this.AlertEmailTo.Count));
            }
        }
        
        public OrgEmailSettingsType()
        {
            this._alertEmailTo = new Collection<string>();
        }
        
        /// <remarks>
        ///always
        ///
        ///If IsDefaultSmtpServer is false, specifies connection details for an SMTP server
        ///              to use.</remarks>
        [System.Xml.Serialization.XmlElementAttribute("SmtpServerSettings")]
        [System.ComponentModel.DescriptionAttribute("always If IsDefaultSmtpServer is false, specifies connection details for an SM" +
            "TP server to use. false")]
        public SmtpServerSettingsType SmtpServerSettings {
            get;
            set;
        }
    }
}

namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("1.5 The SMTP server for email notifications and alerts.")]
    public class SmtpSettingsType : ResourceType {
        
        [Required(AllowEmptyStrings=true)]
        [XmlElement("UseAuthentication")]
        [Description("A flag to indicate if the SMTP requires login authentication. If this flag is set to true, caller must provide user name and password. true")]
        public bool UseAuthentication {
            get;
            set;
        }
        
        [XmlElement("SmtpServerName")]
        [Description("SMTP server hostname. false")]
        public string SmtpServerName {
            get;
            set;
        }
        
        [XmlElement("SmtpServerPort")]
        [Description("SMTP server port. false")]
        public int SmtpServerPort {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool SmtpServerPortSpecified {
            get;
            set;
        }
        
        [XmlElement("ssl")]
        [Description("True if the SMTP server requires an SSL connection. false 11.0 API_VERSION_POST9_1_UPDATE")]
        public bool ssl {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool sslSpecified {
            get;
            set;
        }
        
        [XmlElement("SmtpSecureMode")]
        [Description("11.0 always Security protocol to use when connecting to the SMTP server. One of:&lt;br&gt; startTls -- Use the STARTTLS protocol&lt;br&gt; ssl -- -Use the SSL/TLS protocol&lt;br&gt; none -- Do not use any security protocol false")]
        public SmtpSecureModeType SmtpSecureMode {
            get;
            set;
        }
        
        [XmlIgnore()]
        public bool SmtpSecureModeSpecified {
            get;
            set;
        }
        
        [XmlElement("SslTrustStore")]
        [Description("11.0 Custom truststore to use to trust peer certificates when establishing a secure connection using SSL/STARTTLS (when enabled). always false")]
        public string SslTrustStore {
            get;
            set;
        }
        
        [XmlElement("UserName")]
        [Description("SMTP admin user name. 128 characters or less. false")]
        public string UserName {
            get;
            set;
        }
        
        [XmlElement("Password")]
        [Description("SMTP admin password. 128 characters or less. false")]
        public string Password {
            get;
            set;
        }
        
        public SmtpSettingsType() : 
                base() {
        }
    }
}

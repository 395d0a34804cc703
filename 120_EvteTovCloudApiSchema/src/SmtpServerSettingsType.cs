namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SmtpServerSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 Defines connection details for the organization s SMTP server. If IsDefaultSmtpServer (in OrgE" +
        "mailSettings) is false, the SmtpServerSettings element is taken into account.")]
    public class SmtpServerSettingsType : VCloudExtensibleType {
        
        private bool isUseAuthenticationField;
        
        private string hostField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string usernameField;
        
        private string passwordField;
        
        private SmtpSecureModeType smtpSecureModeField;
        
        private bool smtpSecureModeFieldSpecified;
        
        private string sslTrustStoreField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("IsUseAuthentication")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always True if the SMTP server requires authentication. true")]
        public bool IsUseAuthentication {
            get {
                return this.isUseAuthenticationField;
            }
            set {
                this.isUseAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Host")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Hostname of the SMTP server. true")]
        public string Host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Port")]
        [System.ComponentModel.DescriptionAttribute("always Port number of the SMTP server. false")]
        public int Port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Username")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Username to use when logging in to the SMTP service. (Required if IsUseAuthentication is" +
            " True). true")]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Password")]
        [System.ComponentModel.DescriptionAttribute("always Password for the user identified by Username. This value is never returned by GET. It is" +
            " inspected on create and modify. On modify, the absence of this element indicates t" +
            "hat the password should not be changed. Required if IsUseAuthentication is true. false")]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("SmtpSecureMode")]
        [System.ComponentModel.DescriptionAttribute(@"11.0 always Security protocol to use when connecting to the SMTP server. One of:&lt;br&gt; startTls -- Use the STARTTLS protocol&lt;br&gt; ssl -- -Use the SSL/TLS protocol&lt;br&gt; none -- Do not use any security protocol false")]
        public SmtpSecureModeType SmtpSecureMode {
            get {
                return this.smtpSecureModeField;
            }
            set {
                this.smtpSecureModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SmtpSecureModeSpecified {
            get {
                return this.smtpSecureModeFieldSpecified;
            }
            set {
                this.smtpSecureModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("SslTrustStore")]
        [System.ComponentModel.DescriptionAttribute("11.0 Custom truststore to use to trust peer certificates when establishing a secure co" +
            "nnection using SSL/STARTTLS (when enabled). always false")]
        public string SslTrustStore {
            get {
                return this.sslTrustStoreField;
            }
            set {
                this.sslTrustStoreField = value;
            }
        }
    }
}

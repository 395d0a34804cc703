namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vsan", TypeName = "VsanVcKmipServersHealth")]
    public class VsanVcKmipServersHealth : DynamicData
    {
        
        private string healthField;
        
        private LocalizedMethodFault1 errorField;
        
        private string kmsProviderIdField;
        
        private VsanKmsHealth[] kmsHealthField;
        
        private string clientCertHealthField;
        
        private System.DateTime clientCertExpireDateField;
        
        private bool clientCertExpireDateFieldSpecified;
        
        private bool isAwsKmsField;
        
        private bool isAwsKmsFieldSpecified;
        
        private string cmkHealthField;
        
        private string kekExpireHealthField;
        
        private System.DateTime kekExpireDateField;
        
        private bool kekExpireDateFieldSpecified;
        
        private string hostKeyExpireHealthField;
        
        private System.DateTime hostKeyExpireDateField;
        
        private bool hostKeyExpireDateFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string health
        {
            get
            {
                return this.healthField;
            }
            set
            {
                this.healthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LocalizedMethodFault1 error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kmsProviderId
        {
            get
            {
                return this.kmsProviderIdField;
            }
            set
            {
                this.kmsProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kmsHealth", Order=3)]
        public VsanKmsHealth[] kmsHealth
        {
            get
            {
                return this.kmsHealthField;
            }
            set
            {
                this.kmsHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string clientCertHealth
        {
            get
            {
                return this.clientCertHealthField;
            }
            set
            {
                this.clientCertHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime clientCertExpireDate
        {
            get
            {
                return this.clientCertExpireDateField;
            }
            set
            {
                this.clientCertExpireDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clientCertExpireDateSpecified
        {
            get
            {
                return this.clientCertExpireDateFieldSpecified;
            }
            set
            {
                this.clientCertExpireDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool isAwsKms
        {
            get
            {
                return this.isAwsKmsField;
            }
            set
            {
                this.isAwsKmsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAwsKmsSpecified
        {
            get
            {
                return this.isAwsKmsFieldSpecified;
            }
            set
            {
                this.isAwsKmsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string cmkHealth
        {
            get
            {
                return this.cmkHealthField;
            }
            set
            {
                this.cmkHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string kekExpireHealth
        {
            get
            {
                return this.kekExpireHealthField;
            }
            set
            {
                this.kekExpireHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime kekExpireDate
        {
            get
            {
                return this.kekExpireDateField;
            }
            set
            {
                this.kekExpireDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kekExpireDateSpecified
        {
            get
            {
                return this.kekExpireDateFieldSpecified;
            }
            set
            {
                this.kekExpireDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string hostKeyExpireHealth
        {
            get
            {
                return this.hostKeyExpireHealthField;
            }
            set
            {
                this.hostKeyExpireHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public System.DateTime hostKeyExpireDate
        {
            get
            {
                return this.hostKeyExpireDateField;
            }
            set
            {
                this.hostKeyExpireDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostKeyExpireDateSpecified
        {
            get
            {
                return this.hostKeyExpireDateFieldSpecified;
            }
            set
            {
                this.hostKeyExpireDateFieldSpecified = value;
            }
        }
    }
}

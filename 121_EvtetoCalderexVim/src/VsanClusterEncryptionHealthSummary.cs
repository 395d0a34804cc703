namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vsan", TypeName = "VsanClusterEncryptionHealthSummary")]
    public class VsanClusterEncryptionHealthSummary : DynamicData
    {
        
        private string overallHealthField;
        
        private string configHealthField;
        
        private string kmsHealthField;

        private VsanVcKmipServersHealth vcKmsResultField;

        private VsanEncryptionHealthSummary[] hostResultsField;
        
        private string aesniHealthField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string overallHealth
        {
            get
            {
                return this.overallHealthField;
            }
            set
            {
                this.overallHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string configHealth
        {
            get
            {
                return this.configHealthField;
            }
            set
            {
                this.configHealthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string kmsHealth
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VsanVcKmipServersHealth vcKmsResult {
            get {
                return this.vcKmsResultField;
            }
            set {
                this.vcKmsResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostResults", Order=4)]
        public VsanEncryptionHealthSummary[] hostResults
        {
            get
            {
                return this.hostResultsField;
            }
            set
            {
                this.hostResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string aesniHealth
        {
            get
            {
                return this.aesniHealthField;
            }
            set
            {
                this.aesniHealthField = value;
            }
        }
    }
}

namespace Evteto.Calderex.Vim
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25", TypeName = "VsanQueryResultHostInfo")]
    public class VsanQueryResultHostInfo : DynamicData
    {
        
        private string uuidField;
        
        private string hostnameInCmmdsField;
        
        private string[] vsanIpv4AddressesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uuid
        {
            get
            {
                return this.uuidField;
            }
            set
            {
                this.uuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hostnameInCmmds
        {
            get
            {
                return this.hostnameInCmmdsField;
            }
            set
            {
                this.hostnameInCmmdsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vsanIpv4Addresses", Order=2)]
        public string[] vsanIpv4Addresses
        {
            get
            {
                return this.vsanIpv4AddressesField;
            }
            set
            {
                this.vsanIpv4AddressesField = value;
            }
        }
    }
}

namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SubnetParticipationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Allows to chose which subnets a gateway can be part of")]
    public class SubnetParticipationType : VCloudExtensibleType {
        
        private string gatewayField;
        
        private string netmaskField;
        
        private int subnetPrefixLengthField;
        
        private bool subnetPrefixLengthFieldSpecified;
        
        private string ipAddressField;
        
        private IpRangesType ipRangesField;
        
        private bool useForDefaultRouteField;
        
        private bool useForDefaultRouteFieldSpecified;
        
        private int totalIpCountField;
        
        private bool totalIpCountFieldSpecified;
        
        private bool autoAllocateIpRangesField;
        
        private bool autoAllocateIpRangesFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Gateway")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always Gateway for subnet true")]
        public string Gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Netmask")]
        [System.ComponentModel.DescriptionAttribute("always Nestmask for the subnet true")]
        public string Netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("SubnetPrefixLength")]
        [System.ComponentModel.DescriptionAttribute("always Subnet prefix length for IPv6 false")]
        public int SubnetPrefixLength {
            get {
                return this.subnetPrefixLengthField;
            }
            set {
                this.subnetPrefixLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubnetPrefixLengthSpecified {
            get {
                return this.subnetPrefixLengthFieldSpecified;
            }
            set {
                this.subnetPrefixLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("IpAddress")]
        [System.ComponentModel.DescriptionAttribute("always IP Address to be assigned. Keep empty or omit element for auto assignment fals" +
            "e")]
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("IpRanges")]
        [System.ComponentModel.DescriptionAttribute("always Range of IP addresses available for external interfaces. false")]
        public IpRangesType IpRanges {
            get {
                return this.ipRangesField;
            }
            set {
                this.ipRangesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("UseForDefaultRoute")]
        [System.ComponentModel.DescriptionAttribute("always True if this subnet is default route for the gateway. Defaults to True if this " +
            "is the only subnet for this gateway. Otherwise defaults to False if omitted or emp" +
            "ty. false")]
        public bool UseForDefaultRoute {
            get {
                return this.useForDefaultRouteField;
            }
            set {
                this.useForDefaultRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseForDefaultRouteSpecified {
            get {
                return this.useForDefaultRouteFieldSpecified;
            }
            set {
                this.useForDefaultRouteFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("TotalIpCount")]
        [System.ComponentModel.DescriptionAttribute("33.0 always Total count of IP addresses in IP ranges for the subnet. Can be used to auto s" +
            "et IP ranges for subnet if AutoAllocateIpRanges set to true. false")]
        public int TotalIpCount {
            get {
                return this.totalIpCountField;
            }
            set {
                this.totalIpCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalIpCountSpecified {
            get {
                return this.totalIpCountFieldSpecified;
            }
            set {
                this.totalIpCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("AutoAllocateIpRanges")]
        [System.ComponentModel.DescriptionAttribute("33.0 always Used for create and update api calls. If set to true, IP Ranges are automatica" +
            "lly generated based on totalIpCount. false")]
        public bool AutoAllocateIpRanges {
            get {
                return this.autoAllocateIpRangesField;
            }
            set {
                this.autoAllocateIpRangesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoAllocateIpRangesSpecified {
            get {
                return this.autoAllocateIpRangesFieldSpecified;
            }
            set {
                this.autoAllocateIpRangesFieldSpecified = value;
            }
        }
    }
}

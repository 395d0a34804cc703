namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("StaticRouteType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class StaticRouteType : VCloudExtensibleType {
        
        private string nameField;
        
        private string networkField;
        
        private string nextHopIpField;
        
        private string interfaceField;
        
        private ReferenceType gatewayInterfaceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Name")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("1.5 always Name for the static route. true")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Network")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("1.5 always Network specification in CIDR. true")]
        public string Network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("NextHopIp")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("1.5 always IP Address of Next Hop router/gateway. true")]
        public string NextHopIp {
            get {
                return this.nextHopIpField;
            }
            set {
                this.nextHopIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("Interface")]
        [System.ComponentModel.DescriptionAttribute("1.5 always Interface to use for static routing. Internal and External are the suppor" +
            "ted values. false")]
        public string Interface {
            get {
                return this.interfaceField;
            }
            set {
                this.interfaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("GatewayInterface")]
        [System.ComponentModel.DescriptionAttribute("always Gateway interface to which static route is bound. false")]
        public ReferenceType GatewayInterface {
            get {
                return this.gatewayInterfaceField;
            }
            set {
                this.gatewayInterfaceField = value;
            }
        }
    }
}

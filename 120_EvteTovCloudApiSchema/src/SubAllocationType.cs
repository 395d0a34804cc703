namespace EvteTo.vCloud.Api.Schema {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("SubAllocationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("IP range sub allocated to an edge gateway.")]
    public class SubAllocationType : VCloudExtensibleType {
        
        private ReferenceType edgeGatewayField;
        
        private IpRangesType ipRangesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("EdgeGateway")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("none Edge gateway that uses this sub allocation. false")]
        public ReferenceType EdgeGateway {
            get {
                return this.edgeGatewayField;
            }
            set {
                this.edgeGatewayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElement("IpRanges")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("always IP range sub allocated to the edge gateway. false")]
        public IpRangesType IpRanges {
            get {
                return this.ipRangesField;
            }
            set {
                this.ipRangesField = value;
            }
        }
    }
}

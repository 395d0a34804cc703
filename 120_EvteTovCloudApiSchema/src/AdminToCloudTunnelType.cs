namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AdminToCloudTunnelType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminToCloudTunnel", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.6 Describes the administrator view of a to-the-cloud tunnel")]
    public class AdminToCloudTunnelType : ToCloudTunnelType {
        
        private string destinationIpAddressField;
        
        private int destinationPortField;
        
        private bool useSslField;
        
        [System.Xml.Serialization.XmlElementAttribute("DestinationIpAddress")]
        [System.ComponentModel.DescriptionAttribute("5.6 none The IP address of the destination server in the cloud true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string DestinationIpAddress {
            get {
                return this.destinationIpAddressField;
            }
            set {
                this.destinationIpAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DestinationPort")]
        [System.ComponentModel.DescriptionAttribute("5.6 none The port number of the destination server in the cloud true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public int DestinationPort {
            get {
                return this.destinationPortField;
            }
            set {
                this.destinationPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("useSsl")]
        [System.ComponentModel.DescriptionAttribute("none Whether SSL protocol is used by the destination server in the cloud true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public bool useSsl {
            get {
                return this.useSslField;
            }
            set {
                this.useSslField = value;
            }
        }
    }
}

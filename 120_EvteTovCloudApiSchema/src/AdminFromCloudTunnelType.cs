namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AdminFromCloudTunnelType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminFromCloudTunnel", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("6.0 Describes the administrator view of a from-the-cloud tunnel")]
    public class AdminFromCloudTunnelType : FromCloudTunnelType {
        
        private string tunnelEndPointField;
        
        [System.Xml.Serialization.XmlElementAttribute("TunnelEndPoint")]
        [System.ComponentModel.DescriptionAttribute("6.0 none IP address and port to access the tunnel in the form of [ip-address]:[port]. true")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string TunnelEndPoint {
            get {
                return this.tunnelEndPointField;
            }
            set {
                this.tunnelEndPointField = value;
            }
        }
    }
}

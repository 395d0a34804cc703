using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.Description("5.7 Defines a gateway and NAT Routed organization VDC network to be created.")]
    public partial class VdcTemplateSpecificationGatewayConfigurationType : VCloudExtensibleType {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Gateway")]
        [System.ComponentModel.Description("none EdgeGateway configuration for the VDC cre" +
                "ated by this template. The following restrictions apply: &lt;ul&gt; &lt;li&gt; Y" +
                "ou may not specify a BackwardCompatibilityMode or an EdgeGatewayServiceConfigura" +
                "tion. &lt;/li&gt; &lt;li&gt; The GatewayInterfaces element must contain exactly" +
                " one GatewayInterface. That GatewayInterface must have an InterfaceType of uplin" +
                "k and must not contain a SubnetParticipation element. &lt;/li&gt; &lt;/ul&gt; true")]
        [Required(AllowEmptyStrings=true)]
        public GatewayType Gateway {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Network")]
        [System.ComponentModel.Description("none Org VDC network configuration created by" +
                " this template. The following restrictions apply: &lt;ul&gt; &lt;li&gt; You may" +
                " not specify a BackwardCompatibilityMode, EdgeGatewayServiceConfiguration, or Ne" +
                "tworkFeatures. &lt;/li&gt; &lt;li&gt; The NetworkConfiguration must specify a F" +
                "enceMode of natRouted. &lt;/li&gt; &lt;/ul&gt; true")]
        [Required(AllowEmptyStrings=true)]
        public OrgVdcNetworkType Network {
            get;
            set;
        }
    }
}

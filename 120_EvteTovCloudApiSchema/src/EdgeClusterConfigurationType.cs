using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;

namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("34.0 Used for specifying specific Edge Cluster(s) for a given Edge Gateway. Specification is only applicable for NSX-V Edges, and if specified this takes precedence over the Edge Cluster configuration on an Org vDC. For NSX-T Edges, this is only read-only and edge management must be done via Cloud API.")]
    public class EdgeClusterConfigurationType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlElementAttribute("PrimaryEdgeCluster")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("always This is the reference to the Primary Edge Cluster used for the gateway. This refers to a VCD Edge Cluster, which can be setup by the provider. This is required because if there is an Edge Cluster configuration, there must be some primary specified for deploying the Edge Gateway. For NSX-V Edges, this means the primary appliance for the gateway. For NSX-T, this means the Edge Cluster the Tier 1 SR resides on. true")]
        public ReferenceType PrimaryEdgeCluster { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SecondaryEdgeCluster")]
        [System.ComponentModel.Description("always This is the reference to the Secondary Edge Cluster used for the gateway. This refers to a VCD Edge Cluster, which can be setup by the provider. It is only applicable for NSX-V Edges when High Availability is enabled. If HA is enabled and no secondary edge cluster is specified, both appliances will be deployed on the primary edge cluster. If there is a specific secondary edge cluster, the standby/secondary appliance will be deployed on the secondary edge cluster. false")]
        public ReferenceType SecondaryEdgeCluster { get; set; }
    }
}

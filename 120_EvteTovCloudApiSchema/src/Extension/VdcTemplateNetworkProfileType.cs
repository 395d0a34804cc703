#pragma warning disable 1591

namespace EvteTo.vCloud.Api.Schema.Extension {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [Description("35.2 Network Profile configuration that is applied to VDC instantiated from a template. In NSX_V VDCs Primary and Secondary Edge Clusters can be configured and used for Edge Gateway deployments. In NSX_T VDC only Services Edge Cluster can be configured and used for deploying DHCP/VApp services Binding name from the binding names needs to specified as ReferenceType to PrimaryEdgeCluster SecondaryEdgeCluster and ServicesEdgeCluster properties When VDC is instantiated, based on PVDC and binding name appropriate binding value is selected to configure network profiles.")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VdcTemplateNetworkProfileType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
    public class VdcTemplateNetworkProfileType {
        
        private ReferenceType primaryEdgeClusterField;
        
        private ReferenceType secondaryEdgeClusterField;
        
        private ReferenceType servicesEdgeClusterField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PrimaryEdgeCluster")]
        public ReferenceType PrimaryEdgeCluster {
            get {
                return this.primaryEdgeClusterField;
            }
            set {
                this.primaryEdgeClusterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SecondaryEdgeCluster")]
        public ReferenceType SecondaryEdgeCluster {
            get {
                return this.secondaryEdgeClusterField;
            }
            set {
                this.secondaryEdgeClusterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServicesEdgeCluster")]
        public ReferenceType ServicesEdgeCluster {
            get {
                return this.servicesEdgeClusterField;
            }
            set {
                this.servicesEdgeClusterField = value;
            }
        }
    }
}

#pragma warning restore 1591

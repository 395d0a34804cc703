namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "ProviderVdcType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "ProviderVdc")]
    [System.Xml.Serialization.XmlInclude(typeof(Extension.VELLATROProviderVdcType))]
    [System.ComponentModel.Description("0.9 Represents a Provider vDC.")]
    public class ProviderVdcType : EntityType
    {

        [System.Xml.Serialization.XmlElement("ComputeCapacity")]
        [System.ComponentModel.Description("none Read-only indicator of CPU and memory capacity. false")]
        public RootComputeCapacityType ComputeCapacity
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("StorageCapacity")]
        [System.ComponentModel.Description("none Read-only indicator of datastore capacity. false")]
        public ProviderVdcCapacityType StorageCapacity
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("AvailableNetworks")]
        [System.ComponentModel.Description("none Read-only list of available networks. false")]
        public AvailableNetworksType AvailableNetworks
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("StorageProfiles")]
        [System.ComponentModel.Description("none Container for references to caldeRex storage profiles available to this Provider vDC. false")]
        public ProviderVdcStorageProfilesType StorageProfiles
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Capabilities")]
        [System.ComponentModel.Description("none Read-only list of virtual hardware versions supported by this Provider vDC. false")]
        public CapabilitiesType Capabilities
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Vdcs")]
        [System.ComponentModel.Description("38.0 39.0 Read-only list of organization vDCs backed by this Provider vDC. false")]
        public VdcsType Vdcs
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("IsEnabled")]
        [System.ComponentModel.Description("always True if this Provider vDC is enabled and can provide resources to organization vDCs. A Provider vDC is always enabled on creation. false")]
        public bool IsEnabled
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsEnabledSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("NetworkPoolReferences")]
        [System.ComponentModel.Description("none Read-only list of network pools used by this Provider vDC. false")]
        public NetworkPoolReferencesType NetworkPoolReferences
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "status")]
        [System.ComponentModel.Description("none Creation status of the provider VDC. One of:&lt;br&gt; -1 (creation failed)&lt;br&gt; 0 (not ready)&lt;br&gt; 1 (ready)&lt;br&gt; 2 (unknown)&lt;br&gt; 3 (unrecognized) false")]
        public System.Int32 status
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool statusSpecified
        {
            get;
            set;
        }
    }
}

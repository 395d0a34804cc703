namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "PublishExternalCatalogParamsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "PublishExternalCatalogParams")]
    [System.ComponentModel.Description("5.5 Configuration parameters for a catalog that is published externally.")]
    public class PublishExternalCatalogParamsType : VCloudExtensibleType
    {

        [System.Xml.Serialization.XmlElement("IsPublishedExternally")]
        [System.ComponentModel.Description("always True enables external publication as configured by these parameters. false")]
        public bool IsPublishedExternally
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsPublishedExternallySpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("catalogPublishedUrl")]
        [System.ComponentModel.Description("always Read-only endpoint URL supplied by the server. External subscribers can connect to the catalog at this URL. false")]
        public string catalogPublishedUrl
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("Password")]
        [System.ComponentModel.Description("always Password required when connecting to the endpoint. Passing in six asterisks '******' indicates to keep current password. Passing in null or empty string indicates to remove password. false")]
        public string Password
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("IsCacheEnabled")]
        [System.ComponentModel.Description("always True enables content caching for this catalog. All items in the catalog are created and stored in transfer storage. If false, items are not placed in transfer storage until they are requested by a subscriber. Note that access to this attribute is reserved to users with role that includes the right 'Catalog: VCSP Publish Subscribe Caching'. false")]
        public bool IsCacheEnabled
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsCacheEnabledSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("PreserveIdentityInfoFlag")]
        [System.ComponentModel.Description("always True includes BIOS UUIDs and MAC addresses in the downloaded OVF package. If false, those information will be excluded. false")]
        public bool PreserveIdentityInfoFlag
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool PreserveIdentityInfoFlagSpecified
        {
            get;
            set;
        }
    }
}

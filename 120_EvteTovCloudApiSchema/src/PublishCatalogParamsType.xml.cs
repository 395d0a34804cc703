namespace EvteTo.vCloud.Api.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "PublishCatalogParamsType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.evteto.com/vcloud/v1.5", ElementName = "PublishCatalogParams")]
    [System.ComponentModel.Description("0.9 Parameters required when sharing a catalog with other organizations. Only one of IsPublished, IsSharedWithManagedOrgs, or IsSharedWithPeersParentManagedOrgs can be set to true.")]
    public class PublishCatalogParamsType : VCloudExtensibleType
    {

        [System.Xml.Serialization.XmlElement("IsPublished")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.Description("always A value of true makes this catalog available to the administrators in all organizations in the system which are not managed by the organization the catalog belongs to. A value of false revokes that availability. To share this catalog in your own organization, use controlAccess. true")]
        public bool IsPublished
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("IsSharedWithManagedOrgs")]
        [System.ComponentModel.Description("39.0 always True if the catalog should be shared with all organizations which are managed by the organization the catalog belongs to. false")]
        public bool IsSharedWithManagedOrgs
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsSharedWithManagedOrgsSpecified
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElement("IsSharedWithPeersParentManagedOrgs")]
        [System.ComponentModel.Description("39.0 always True if the catalog is shared with all organizations which are managed by the organization the catalog belongs to and all the other sub-provider organizations and non sub-provider tenant organizations. false")]
        public bool IsSharedWithPeersParentManagedOrgs
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore()]
        public bool IsSharedWithPeersParentManagedOrgsSpecified
        {
            get;
            set;
        }
    }
}

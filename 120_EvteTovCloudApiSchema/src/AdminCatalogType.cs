namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("AdminCatalogType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("AdminCatalog", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("1.5 Represents the admin view of a catalog.")]
    public class AdminCatalogType : CatalogType {
        
        private CatalogStorageProfilesType catalogStorageProfilesField;
        
        private ExternalCatalogSubscriptionParamsType externalCatalogSubscriptionParamsField;

        private RemoteUriProbeResultType remoteUriProbeResultField;

        private PublishExternalCatalogParamsType publishExternalCatalogParamsField;
        
        [System.Xml.Serialization.XmlElementAttribute("CatalogStorageProfiles")]
        [System.ComponentModel.DescriptionAttribute("always Container for VdcStorageProfile elements that reference storage profiles used by this catalog. false")]
        public CatalogStorageProfilesType CatalogStorageProfiles {
            get {
                return this.catalogStorageProfilesField;
            }
            set {
                this.catalogStorageProfilesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ExternalCatalogSubscriptionParams")]
        [System.ComponentModel.DescriptionAttribute("always Configuration parameters for a catalog that has an external subscription. false")]
        public ExternalCatalogSubscriptionParamsType ExternalCatalogSubscriptionParams {
            get {
                return this.externalCatalogSubscriptionParamsField;
            }
            set {
                this.externalCatalogSubscriptionParamsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RemoteUriProbeResult")]
        [System.ComponentModel.DescriptionAttribute("always Result of probing remote URL false 31.0 35.0 35.0")]
        public RemoteUriProbeResultType RemoteUriProbeResult
        {
            get
            {
                return this.remoteUriProbeResultField;
            }
            set
            {
                this.remoteUriProbeResultField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PublishExternalCatalogParams")]
        [System.ComponentModel.DescriptionAttribute("always Configuration parameters for a catalog that is published externally. false")]
        public PublishExternalCatalogParamsType PublishExternalCatalogParams
        {
            get
            {
                return this.publishExternalCatalogParamsField;
            }
            set
            {
                this.publishExternalCatalogParamsField = value;
            }
        }
    }
}

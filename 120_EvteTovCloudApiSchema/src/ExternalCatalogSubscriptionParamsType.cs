using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlRootAttribute("ExternalCatalogSubscriptionParams", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("5.5 Configuration parameters for a catalog that has an external subscription.")]
    public class ExternalCatalogSubscriptionParamsType : VCloudExtensibleType {

        [System.Xml.Serialization.XmlElementAttribute("SubscribeToExternalFeeds")]
        [System.ComponentModel.Description("always True enables the external subscription configured by these parameters. false")]
        public bool SubscribeToExternalFeeds { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool SubscribeToExternalFeedsSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Location")]
        [System.ComponentModel.Description("always Endpoint URL to subscribe to. false")]
        public string Location { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Password")]
        [System.ComponentModel.Description("always Password required when connecting to the endpoint. Passing in six asterisks '******' indicates to keep current password. Passing in null or empty string indicates to remove password. false")]
        public string Password { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ExpectedSslThumbprint")]
        [System.ComponentModel.Description("This field, formerly used to communicate expected SSL thumbprint of the remote catalog, is no longer used as of EvteTo Cloud Director 10.2 (Api version 35.0). Supplied value will be ignored. false always 37.1 38.0")]
        public string ExpectedSslThumbprint { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LocalCopy")]
        [System.ComponentModel.Description("always If true, subcription to a catalog creates a local copy of all items. Defaults to false, which does not create a local copy of catalogItems unless sync operation is performed. false")]
        public bool LocalCopy { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public bool LocalCopySpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LibraryId")]
        [System.ComponentModel.Description("always When library exists locally, include library id false")]
        public string LibraryId { get; set; }
    }
}

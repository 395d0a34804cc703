namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("LicenseType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("License", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description("1.5 This is used by the API to update and retrieve site license specific information.")]
    public class LicenseType : ResourceType {
        /// <remarks/>
        [XmlElement("SerialNumber")]
        [Description("always The site wide serial number string. true")]
        public string SerialNumber { get; set; }

        /// <remarks/>
        [XmlElement("LicensedVMCount")]
        [Description("none The number of VMs this product is licensed for. false")]
        public int LicensedVMCount { get; set; }

        /// <remarks/>
        [XmlIgnore()]
        public bool LicensedVMCountSpecified { get; set; }

        /// <remarks/>
        [XmlElement("ExpirationDate", DataType = "dateTime")]
        [Description(
            "none The expiration date for this serial number. This is a read only field. for the API client. The license manager will set this field appropriately. false")]
        public DateTime ExpirationDate { get; set; }

        /// <remarks/>
        [XmlIgnore()]
        public bool ExpirationDateSpecified { get; set; }

        /// <remarks/>
        [XmlElement("ValidSerial")]
        [Description(
            "none Flag indicating whether the provided serial is valid. This is a read only field for the API client. The license manager will set this flag appropriately. false")]
        public bool ValidSerial { get; set; }

        /// <remarks/>
        [XmlIgnore()]
        public bool ValidSerialSpecified { get; set; }

        /// <remarks/>
        [XmlElement("Expired")]
        [Description(
            "none Flag indicating whether the provided serial number has expired. This is a read-only field for the API. The license manager will set this flag appropriately. false")]
        public bool Expired { get; set; }

        /// <remarks/>
        [XmlIgnore()]
        public bool ExpiredSpecified { get; set; }

        /// <remarks/>
        [XmlElement("Persisted")]
        [Description(
            "5.5 none Flag indicating whether this license element is persisted. Note that starting with vCloud 5.5 attempting to set an expired license key while the system is federated with component-manager will not persist the key in the CIS Licensing sub system. Otherwise, for compatibility reason, if the key is expired and the system is not federated with component manager then this key gets persisted in the vCloud local licensing system. false")]
        public bool Persisted { get; set; }

        /// <remarks/>
        [XmlIgnore()]
        public bool PersistedSpecified { get; set; }

        /// <remarks/>
        [XmlElement("PublishingToRemoteSitesFeature")]
        [Description(
            "5.5 none Flag indicating whether the provided serial number has feature 'publishing-to-remote-sites'. This is a read-only field for the API. The license manager will set this flag appropriately. false")]
        public bool PublishingToRemoteSitesFeature { get; set; }

        /// <remarks/>
        [XmlIgnore()]
        public bool PublishingToRemoteSitesFeatureSpecified { get; set; }

        /// <remarks/>
        [XmlElement("SubscribingToRemoteSitesFeature")]
        [Description(
            "5.5 none Flag indicating whether the provided serial number has feature 'subscribing-to-remote-sites'. This is a read-only field for the API. The license manager will set this flag appropriately. false")]
        public bool SubscribingToRemoteSitesFeature { get; set; }

        /// <remarks/>
        [XmlIgnore()]
        public bool SubscribingToRemoteSitesFeatureSpecified { get; set; }

        /// <remarks/>
        [XmlElement("LicenseMetricsInfo")]
        [Description("Report of License usage metrics. false")]
        public LicenseMetricsInfoType LicenseMetricsInfo { get; set; }
    }
}

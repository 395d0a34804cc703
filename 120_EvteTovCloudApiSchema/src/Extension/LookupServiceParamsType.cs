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
    [XmlType("LookupServiceParamsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("LookupServiceParams", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [Description(
        "5.1 34.0 36.0 Parameters for a register or unregister Lookup Service request. If LookupServiceUrl is present and not empty, the request registers a lookup service. If LookupServiceUrl is missing or empty, the request unregisters a lookup service.")]
    public class LookupServiceParamsType : LookupServiceSettingsType {
        /// <remarks/>
        [XmlElement("VCDUrl")]
        [Description(
            "always 5.6 API_VERSION_POST9_1_UPDATE The vCloud Director public login URL. This element is deprecated and should be left empty when using API version 5.6 and later, which obtain this address from SystemSettings:GeneralSettings:SystemExternalAddress. false")]
        public string VCDUrl { get; set; }

        /// <remarks/>
        [XmlAttribute()]
        [Description(
            "always The caldeRex SSO service user name of a user who has administrative privileges. true")]
        [Required(AllowEmptyStrings = true)]
        public string userName { get; set; }

        /// <remarks/>
        [XmlAttribute()]
        [Description(
            "always The caldeRex SSO service password for the user named in userName. true")]
        [Required(AllowEmptyStrings = true)]
        public string password { get; set; }
    }
}

namespace EvteTo.vCloud.Api.Schema.Extension
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlType("LookupServiceSettingsType", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("LookupServiceSettings", Namespace = "http://www.evteto.com/vcloud/extension/v1.5")]
    [XmlInclude(typeof(LookupServiceParamsType))]
    [Description(
        "5.1 34.0 36.0 Information that allows vCloud Director to connect to a caldeRex lookup service. This element is deprecated and no longer required or used.")]
    public class LookupServiceSettingsType : ResourceType {
        /// <remarks/>
        [XmlElement("LookupServiceUrl")]
        [Description(
            "The URL of the caldeRex Lookup Service. If empty or missing on PUT, any registered lookup service is unregistered. false")]
        public string LookupServiceUrl { get; set; }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  Represents an extension service API definition.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 Represents an extension service API definition.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AdminApiDefinitionType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "ApiDefinition")]
    public class AdminApiDefinitionType : EntityType
    {
        /// <summary>
        /// always  false The URL to which a client can send requests to this 
        ///     extension service API. URL string must be &lt;=255 characters. 
        ///     Can include the variable {baseUri}, which represents the 
        ///     vCloud Director REST API base URL.
        /// </summary>
        [Description("always false The URL to which a client can send requests to this extension service API. URL string must be &lt;=255 characters. Can include the variable {baseUri}, which represents the vCloud Director REST API base URL.")]
        [XmlElement("EntryPoint")]
        public string EntryPoint { get; set; }
        
        /// <summary>
        /// always  false The namespace of this external service API definition. 
        ///     Must be &lt;=255 characters.
        /// </summary>
        [Description("always false The namespace of this external service API definition. Must be &lt;=255 characters.")]
        [XmlElement("Namespace")]
        public string Namespace { get; set; }
        
        /// <summary>
        /// always  false The name of the external service API vendor. Not required to 
        ///     be the same as the vendor of the external service this 
        ///     API definition is associated with. Must be &lt;=255 characters.
        /// </summary>
        [Description("always false The name of the external service API vendor. Not required to be the same as the vendor of the external service this API definition is associated with. Must be &lt;=255 characters.")]
        [XmlElement("ApiVendor")]
        public string ApiVendor { get; set; }
        
        /// <summary>
        /// always  Supported extension service API versions. 
        ///     false
        /// </summary>
        [Description("always Supported extension service API versions. false")]
        [XmlElement("SupportedApiVersions")]
        public VersionsType SupportedApiVersions { get; set; }
        
        /// <summary>
        /// always  List of files associated with this extension service API definition. 
        ///     false
        /// </summary>
        [Description("always List of files associated with this extension service API definition. false")]
        [XmlElement("Files")]
        public AdminFileDescriptorsType Files { get; set; }
    }
}

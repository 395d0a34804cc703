using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  Represents a service link defined 
    /// by an extension service.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 Represents a service link defined by an extension service.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AdminServiceLinkType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "ServiceLink")]
    public class AdminServiceLinkType : IdentifiableResourceType {
        /// <summary>
        /// always  true The value of href attribute of 
        ///     this service Link. Can be any URI, and can 
        ///     include the variables {baseUri} and {resourceId}. 
        ///     When constructing the href value of the Link, 
        ///     vCloud Director replaces {baseUri} with the vCloud Director 
        ///     REST API base URL, and replaces {resourceId} 
        ///     with the UUID portion of the id attribute value 
        ///     of the resource in which the Link is inserted. 
        ///     Must be &lt;=255 characters.
        /// </summary>
        [Description("always true The value of href attribute of this service Link. Can be any URI, and can include the variables {baseUri} and {resourceId}. When constructing the href value of the Link, vCloud Director replaces {baseUri} with the vCloud Director REST API base URL, and replaces {resourceId} with the UUID portion of the id attribute value of the resource in which the Link is inserted. Must be &lt;=255 characters.")]
        [XmlElement("LinkHref")]
        public string LinkHref { get; set; }
        
        /// <summary>
        /// always  true The value,  specified as a MIME 
        ///     content type, of the type attribute 
        ///     of the Link. Must  be &lt;=255 
        ///     characters.
        /// </summary>
        [Description("always true The value, specified as a MIME content type, of the type attribute of the Link. Must be &lt;=255 characters.")]
        [XmlElement("MimeType")]
        public string MimeType { get; set; }
        
        /// <summary>
        /// always  true The value of the rel 
        ///     attribute of the Link. Must be 
        ///     &lt;=255 characters.
        /// </summary>
        [Description("always true The value of the rel attribute of the Link. Must be &lt;=255 characters.")]
        [XmlElement("Rel")]
        public string Rel { get; set; }
        
        /// <summary>
        /// always  true The object type, specified as 
        ///     a MIME content type, of the object 
        ///     in which the Link appears. Must 
        ///     be &lt;=255 characters.
        /// </summary>
        [Description("always true The object type, specified as a MIME content type, of the object in which the Link appears. Must be &lt;=255 characters.")]
        [XmlElement("ResourceType")]
        public string ResourceType { get; set; }
        
        /// <summary>
        /// always  false The id of the resource in 
        ///     which this Link appears. The 
        ///     resource must be of the type 
        ///     specified in ResourceType. 
        ///     If this element is missing or 
        ///     empty, the Link appears in all 
        ///     resources of the specified type. 
        ///     Must be &lt;=255 characters.
        /// </summary>
        [Description("always false The id of the resource in which this Link appears. The resource must be of the type specified in ResourceType. If this element is missing or empty, the Link appears in all resources of the specified type. Must be &lt;=255 characters.")]
        [XmlElement("ResourceId")]
        public string ResourceId { get; set; }
        
        /// <summary>
        /// always  false The id of an external resource 
        ///     managed by an extension. The 
        ///     value of this element will appear 
        ///     as the id attribute of the Link 
        ///     element. Must be &lt;=255 
        ///     characters.
        /// </summary>
        [Description("always false The id of an external resource managed by an extension. The value of this element will appear as the id attribute of the Link element. Must be &lt;=255 characters.")]
        [XmlElement("ExternalResourceId")]
        public string ExternalResourceId { get; set; }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  Represents an extension 
    /// service API filter as 
    /// a UrlPattern or 
    /// a ResponseContentType.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 Represents an extension service API filter as a UrlPattern or a ResponseContentType.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "ApiFilterType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "ApiFilter")]
    public class ApiFilterType : IdentifiableResourceType {
        /// <summary>
        /// always  Request URL pattern, written as 
        /// a regular expression pattern recognized by java.util.regex.Pattern. 
        /// Requests matching the pattern are sent to this extension service. 
        /// Element content cannot exceed 1024 characters. 
        /// UrlPattern is mutually exclusive with 
        /// ResponseContentType. 
        ///     false
        /// </summary>
        [Description("always Request URL pattern, written as a regular expression pattern recognized by java.util.regex.Pattern. Requests matching the pattern are sent to this extension service. Element content cannot exceed 1024 characters. UrlPattern is mutually exclusive with ResponseContentType. false")]
        [XmlElement("UrlPattern")]
        public string UrlPattern { get; set; }
        
        /// <summary>
        /// always  Response Content-Type, expressed 
        /// as a MIME Content-Type string. 
        /// Responses whose Content-Type attribute 
        /// has a value that matches this string 
        /// are routed to the service. 
        /// ResponseContentType 
        /// is mutually exclusive with 
        /// UrlPattern. 
        ///     false
        /// </summary>
        [Description("always Response Content-Type, expressed as a MIME Content-Type string. Responses whose Content-Type attribute has a value that matches this string are routed to the service. ResponseContentType is mutually exclusive with UrlPattern. false")]
        [XmlElement("ResponseContentType")]
        public string ResponseContentType { get; set; }
    }
}

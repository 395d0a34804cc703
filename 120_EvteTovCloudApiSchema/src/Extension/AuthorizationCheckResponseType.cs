using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  Response to an authorization check request.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 Response to an authorization check request.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AuthorizationCheckResponseType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "AuthorizationCheckResponse")]
    public class AuthorizationCheckResponseType : VCloudExtensibleType {
        /// <summary>
        /// none True if the referenced user is authorized to make the specified HTTP request to the specified URL. 
        ///     false
        /// </summary>
        [Description("none True if the referenced user is authorized to make the specified HTTP request to the specified URL. false")]
        [XmlElement("IsAuthorized")]
        public bool IsAuthorized { get; set; }
        
        [XmlIgnore]
        public bool IsAuthorizedSpecified { get; set; }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Extension
{
    /// <summary>
    /// 5.1  Parameters for an authorization check request.
    /// </summary>
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [Description("5.1 Parameters for an authorization check request.")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", TypeName = "AuthorizationCheckParamsType")]
    [XmlRoot(Namespace = "http://www.evteto.com/vcloud/extension/v1.5", ElementName = "AuthorizationCheckParams")]
    public class AuthorizationCheckParamsType : VCloudExtensibleType {
        /// <summary>
        /// none true The user for which an authorization check is requested.
        /// </summary>
        [Description("none true The user for which an authorization check is requested.")]
        [XmlElement("User")]
        public ReferenceType User { get; set; }
        
        /// <summary>
        /// none true One of: GET, PUT, POST, DELETE
        /// </summary>
        [Description("none true One of: GET, PUT, POST, DELETE")]
        [XmlElement("HttpMethod")]
        public string HttpMethod { get; set; }
        
        /// <summary>
        /// none true The relative URL which is to be checked. Examples: /backup/restore, /backup/restore/{id}, /api/admin/org/{id}.
        /// </summary>
        [Description("none true The relative URL which is to be checked. Examples: /backup/restore, /backup/restore/{id}, /api/admin/org/{id}.")]
        [XmlElement("URL")]
        public string URL { get; set; }
    }
}

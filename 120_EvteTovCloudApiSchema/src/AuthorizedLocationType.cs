namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlRoot("AuthorizedLocation", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [Description("MULTI_SITE Represents a vCloud Director server group that this session is authorized to access.")]
    [XmlType(TypeName="AuthorizedLocationType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class AuthorizedLocationType : EntityType
    {
        [Description("JWT_LOGIN_SUPPORT The id of the location. format: orgId@siteId false")]
        [XmlElement("LocationId")]
        [Required(AllowEmptyStrings=true)]
        public string LocationId
        {
            get ;
            set ;
        }
        [Description("MULTI_SITE JWT_LOGIN_SUPPORT The name of the location. create false")]
        [XmlElement("LocationName")]
        public string LocationName
        {
            get ;
            set ;
        }
        [Description("JWT_LOGIN_SUPPORT The name of the site. create false")]
        [XmlElement("SiteName")]
        public string SiteName
        {
            get ;
            set ;
        }
        [Description("JWT_LOGIN_SUPPORT The name of the organization. create false")]
        [XmlElement("OrgName")]
        public string OrgName
        {
            get ;
            set ;
        }
        [Description("MULTI_SITE The vCloud API endpoint (RestApiBaseUri) for the location. always true")]
        [XmlElement("RestApiEndpoint")]
        [Required(AllowEmptyStrings=true)]
        public string RestApiEndpoint
        {
            get ;
            set ;
        }
        [Description("MULTI_SITE The vCloud Director Web Console (SystemExternalHttpAddress) endpoint for the location. always false")]
        [XmlElement("UIEndpoint")]
        [Required(AllowEmptyStrings=true)]
        public string UIEndpoint
        {
            get ;
            set ;
        }
        [Description("MULTI_SITE JWT_LOGIN_SUPPORT True if the location accepts multisite x-vcloud-authorization token for this user. always false")]
        [XmlElement("UseMultisiteToken")]
        public bool UseMultisiteToken
        {
            get ;
            set ;
        }
        [XmlIgnore()]
        public bool UseMultisiteTokenSpecified
        {
            set ;
            get ;
        }
        [Description("JWT_LOGIN_SUPPORT The auth context for this org false")]
        [XmlElement("AuthContext")]
        public string AuthContext
        {
            get ;
            set ;
        }
        [Description("33.0 Highest API version supported by this location. false")]
        [XmlElement("ApiVersion")]
        public string ApiVersion
        {
            get ;
            set ;
        }
    }
}

namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("JWT_LOGIN_SUPPORT Container for MultisiteSessionUserInfoType JWT_LOGIN_SUPPORT")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MultisiteSessionUserInfoType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("MultisiteSessionUserInfo", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MultisiteSessionUserInfoType
    {

        [Description("none Username of the session's user true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Username")]
        public string Username { get; set; }

        [Description("none Full name of the session's user true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("FullName")]
        public string FullName { get; set; }

        [Description("none Email address for the session's user true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("Email")]
        public string Email { get; set; }

        [Description("none Provider type of the user true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("MemberProviderType")]
        public string MemberProviderType { get; set; }

        [Description("none Role recommended by the IDP true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("IdpRecommendedRoles")]
        public IdpRecommendedRolesType IdpRecommendedRoles { get; set; }

        [Description("none Groups obtained from the IDP true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("IdpGroups")]
        public IdpGroupsType IdpGroups { get; set; }

        [Description("none Software ID of Service Account true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("SoftwareId")]
        public string SoftwareId { get; set; }
    }
}

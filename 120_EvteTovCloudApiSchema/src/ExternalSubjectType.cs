using System.CodeDom.Compiler;
using System.Diagnostics;
	
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.Description("VDC_PERMISSIONS A reference to a user or group managed by an identity provider configured for use in this organization.")]
    public class ExternalSubjectType : VCloudExtensibleType {
        [System.Xml.Serialization.XmlElementAttribute("SubjectId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("always The primary key that your identity provider uses to uniquely identify the user or group referenced in SubjectId. true")]
        public string SubjectId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("IsUser")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("always If true, SubjectID is a reference to a user defined by this organization's identity provider. If false or empty, SubjectID is a reference to a group defined by this organization's identity provider. true")]
        public bool IsUser { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("IdpType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.Description("always The type of identity provider for example: OAUTH, SAML, LDAP etc for this SubjectID. true")]
        public string IdpType { get; set; }
    }
}

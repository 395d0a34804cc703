using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema
{
    [GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [XmlRootAttribute("OAuthKeyConfiguration", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("9.0 OAuth Key Configuration 9.0")]
    public class OAuthKeyConfigurationType : ResourceType
    {
        [XmlElementAttribute("KeyId")]
        [Description("always Identifier for the key used by the Identity Provider. This key id is expected to be present in the header portion of OAuth tokens issued by by the Identity provider. false")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string KeyId
        {
            get;
            set;
        }

        [XmlElementAttribute("Algorithm")]
        [Description("always Identifies the cryptographic algorithm family of the key. Supported values are RSA and EC for asymmetric keys. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Algorithm
        {
            get;
            set;
        }

        [XmlElementAttribute("Key")]
        [Description("always PEM formatted key body. Key is used during validation of OAuth tokens for this Org. true")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string Key
        {
            get;
            set;
        }

        [XmlElementAttribute("ExpirationDate", DataType = "dateTime")]
        [Description("always Expiration date for this key. If specified, tokens signed with this key should be considered invalid after this time. true")]
        public System.DateTime ExpirationDate
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool ExpirationDateSpecified
        {
            get;
            set;
        }
    }
}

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
    [XmlRootAttribute("OAuthKeyConfigurations", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [Description("9.0 Contains a list of OAuth Key configurations. 5.11")]
    public class OAuthKeyConfigurationsListType : ResourceType
    {
        [XmlElementAttribute("OAuthKeyConfiguration")]
        [Description("none OAuth key configuration. false")]
        public System.Collections.ObjectModel.Collection<OAuthKeyConfigurationType> OAuthKeyConfiguration
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool OAuthKeyConfigurationSpecified
        {
            get
            {
                return OAuthKeyConfiguration != null && OAuthKeyConfiguration.Count > 0;
            }
        }

        public OAuthKeyConfigurationsListType()
        {
            OAuthKeyConfiguration = new System.Collections.ObjectModel.Collection<OAuthKeyConfigurationType>();
        }
    }
}

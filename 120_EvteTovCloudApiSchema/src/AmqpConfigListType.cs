namespace EvteTo.vCloud.Api.Schema
{
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;


    [Description("5.8 Represents an AMQP Configuration key value pair list 5.8")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Serializable]
    [XmlRoot("AmqpConfigList", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [XmlType(TypeName="AmqpConfigListType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    public class AmqpConfigListType : ResourceType
    {

        [XmlIgnore]
        Collection<AmqpConfigEntryType> _configEntry;

        [Description("none Reference to an AMQP Configuration item. false")]
        [XmlElement("ConfigEntry")]
        public Collection<AmqpConfigEntryType> ConfigEntry
        {
            get
            {
                return _configEntry ;
            }
            set
            {
                _configEntry = value ;
            }
        }

        [XmlIgnore()]
        public bool ConfigEntrySpecified
        {
            get { return ConfigEntry != null && ConfigEntry.Count != 0; }
        }

        public AmqpConfigListType()
        {
            this._configEntry = new Collection<AmqpConfigEntryType>();
        }
    }
}

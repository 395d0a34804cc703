namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common
{
    using System.Collections.ObjectModel;
    using System;
    using System.Xml;
    using System.ComponentModel;
    using Xschema = EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_ResourceAllocationSettingData;
    using System.Xml.Serialization;
    using EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.dmtf.org/wbem/wscim/1/common")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Xschema::ConsumerVisibility))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Xschema::MappingBehavior))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Xschema::ResourceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AutomaticRecoveryAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AutomaticShutdownAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AutomaticStartupAction))]
    public class cimAnySimpleType
    {
        private System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> _anyAttribute;

        public cimAnySimpleType()
        {
            this._anyAttribute = new System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute>();
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Collections.ObjectModel.Collection<System.Xml.XmlAttribute> AnyAttribute
        {
            get
            {
                return this._anyAttribute;
            }
            set
            {
                this._anyAttribute = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified
        {
            get
            {
                return this.AnyAttribute != null && this.AnyAttribute.Count != 0;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get;
            set;
        }
    }
}

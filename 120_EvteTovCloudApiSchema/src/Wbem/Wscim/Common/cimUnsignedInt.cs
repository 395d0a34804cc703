using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Wbem.Wscim.Common
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute("cimUnsignedInt", Namespace="http://schemas.dmtf.org/wbem/wscim/1/common")]
    [XmlRootAttribute("Weight", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData")]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Ovf.CoresPerSocket_Type))]
    [XmlIncludeAttribute(typeof(qualifierUInt32))]
    public class cimUnsignedInt
    {
        [XmlTextAttribute()]
        public uint Value
        {
            get;
            set;
        }

        [XmlIgnore()]
        Collection<XmlAttribute> _anyAttribute;

        [XmlAnyAttributeAttribute()]
        public Collection<XmlAttribute> AnyAttribute
        {
            get { return this._anyAttribute; }
            set { this._anyAttribute = value; }
        }

        [XmlIgnore()]
        public bool AnyAttributeSpecified
        {
            get { return this.AnyAttribute != null && this.AnyAttribute.Count != 0; }
        }

        public cimUnsignedInt()
        {
            this._anyAttribute = new Collection<XmlAttribute>();
        }
    }
}

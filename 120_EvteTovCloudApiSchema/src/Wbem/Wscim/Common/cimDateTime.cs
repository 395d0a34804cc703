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
    [XmlTypeAttribute("cimDateTime", Namespace="http://schemas.dmtf.org/wbem/wscim/1/common")]
    [XmlIncludeAttribute(typeof(EvteTo.vCloud.Api.Schema.Wbem.Wscim.CIM_VirtualSystemSettingData.AutomaticStartupActionDelay))]
    [XmlIncludeAttribute(typeof(CreationTime))]
    public class cimDateTime
    {
        [XmlElementAttribute("CIM_DateTime", IsNullable=true)]
        public string CIM_DateTime
        {
            get;
            set;
        }

        [XmlElementAttribute("Interval")]
        public string Interval
        {
            get;
            set;
        }

        [XmlElementAttribute("Date", DataType="date")]
        public DateTime Date
        {
            get;
            set;
        }

        [XmlIgnore()]
        public bool DateSpecified
        {
            get;
            set;
        }

        [XmlElementAttribute("Time", DataType="time")]
        public DateTime Time
        {
            get;
            set;
        }

        [XmlIgnore()]
        public bool TimeSpecified
        {
            get;
            set;
        }

        [XmlElementAttribute("Datetime", DataType="dateTime")]
        public DateTime Datetime
        {
            get;
            set;
        }

        [XmlIgnore()]
        public bool DatetimeSpecified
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

        public cimDateTime()
        {
            this._anyAttribute = new Collection<XmlAttribute>();
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EvteTo.vCloud.Api.Schema.Ovf { 

    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [Description("Specifies the boot device for this VirtualSystem Element substitutable for Section since BootOrderSection_Type is a derivation of Section_Type")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "BootOrderSection_Type", Namespace = "http://www.evteto.com/schema/ovf")]
    [XmlRoot("BootOrderSection", Namespace = "http://www.evteto.com/schema/ovf")]
    public class BootOrderSection_Type : EvteTo.vCloud.Api.Schema.Ovf.Envelope.Section_Type      {

        [DefaultValue("")]
        [Description("Type of bootable device. Supported values are: cdrom, floppy, net, or disk")]
        [XmlAttribute("type", Form = XmlSchemaForm.Qualified, Namespace = "http://www.evteto.com/schema/ovf")]
        public string type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }

        [Description("Instance ID of ethernet card if boot device type is net.")]
        [XmlAttribute("instanceId", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.evteto.com/schema/ovf")]
        public int instanceId
        {
            get;
            set;
        }
        [XmlIgnore]
        public bool instanceIdSpecified
        {
            get;
            set;
        }



        [XmlIgnore]
        private string _type = "";
    }
}

namespace EvteTo.vCloud.Api.Schema
{
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Vms", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("5.1 Represents a list of virtual machines.")]
    public class VmsType : ResourceType
    {
        private System.Collections.ObjectModel.Collection<ReferenceType> _vmReference;

        public VmsType()
        {
            this._vmReference = new System.Collections.ObjectModel.Collection<ReferenceType>();
        }

        [System.Xml.Serialization.XmlElementAttribute("VmReference")]
        [System.ComponentModel.DescriptionAttribute("none A reference to a virtual machine. false")]
        public System.Collections.ObjectModel.Collection<ReferenceType> VmReference
        {
            get
            {
                return this._vmReference;
            }
            set
            {
                this._vmReference = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VmReferenceSpecified
        {
            get
            {
                return this.VmReference != null && this.VmReference.Count != 0;
            }
        }
    }
}

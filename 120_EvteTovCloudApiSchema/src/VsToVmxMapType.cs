namespace EvteTo.vCloud.Api.Schema
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("always Map from OVF Virtual Systems via the BIOS UUID to the datastore location of th" +
        "e replicated VM\'s files on the destination site.")]
    public class VsToVmxMapType
    {
        private System.Collections.ObjectModel.Collection<VsToVmxMapTypeEntry> _entry;

        public VsToVmxMapType()
        {
            this._entry = new System.Collections.ObjectModel.Collection<VsToVmxMapTypeEntry>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Entry")]
        [System.ComponentModel.DescriptionAttribute("confirm")]
        public System.Collections.ObjectModel.Collection<VsToVmxMapTypeEntry> Entry
        {
            get
            {
                return this._entry;
            }
            set
            {
                this._entry = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntrySpecified
        {
            get
            {
                return this.Entry != null && this.Entry.Count != 0;
            }
        }
    }
}

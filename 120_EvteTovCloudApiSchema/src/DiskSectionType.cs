namespace EvteTo.vCloud.Api.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// The section of the VM representation that has to do with the VM's disks.
    /// </summary>
    [Serializable]
    [Description("CREATE_BLANK_VM The section of the VM representation that has to do with the VM's disks.")]
    [GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
    [XmlType("DiskSectionType", Namespace = "http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DiskSectionType : VCloudExtensibleType
    {
        [XmlIgnore]
        private Collection<DiskSettingsType> _diskSettings;

        public DiskSectionType()
        {
            _diskSettings = new Collection<DiskSettingsType>();
        }

        /// <summary>
        /// Gets or sets the DiskSettings property of the object.
        /// A description of a virtual disk of a VM.
        /// </summary>
        [Description("always A description of a virtual disk of a VM. true")]
        [XmlElement("DiskSettings")]
        public Collection<DiskSettingsType> DiskSettings
        {
            get { return _diskSettings; }
            set { _diskSettings = value; }
        }

        [XmlIgnore]
        public bool DiskSettingsSpecified
        {
            get { return DiskSettings != null && DiskSettings.Count != 0; }
        }
    }
}

namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("CREATE_BLANK_VM The section of the VM representation that has to do with the VM's media devices (floppies and CDROM)")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MediaSectionType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MediaSectionType : VCloudExtensibleType
    {
        [XmlIgnore]
        private Collection<MediaSettingsType> _mediaSettings;

        [Description("always Describes a media in a VM device and what media is attached to it. true")]
        [System.Xml.Serialization.XmlElementAttribute("MediaSettings")]
        public Collection<MediaSettingsType> MediaSettings
        {
            get { return _mediaSettings; }
            set { _mediaSettings = value; }
        }
    	
    	[XmlIgnore]
        public bool MediaSettingsSpecified { get { return MediaSettings != null && MediaSettings.Count != 0; } }

        public MediaSectionType()
            : base()
        {
            this._mediaSettings = new Collection<MediaSettingsType>();
        }
    }
}

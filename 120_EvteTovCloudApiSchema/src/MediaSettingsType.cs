namespace EvteTo.vCloud.Api.Schema
{
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;

    [Description("CREATE_BLANK_VM Describes a media in a VM device and what media is attached to it.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("MediaSettingsType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class MediaSettingsType : VCloudExtensibleType
    {
        [Description("none Describes the media device whose media mount is being specified here. This deviceId must match the RASD.InstanceID attribute in the VirtualHardwareSection of the vApp's OVF description. false")]
        [System.Xml.Serialization.XmlElementAttribute("DeviceId")]
        public string DeviceId { get; set; }

        [Description("none The media image that is mounted onto the device. This property can be 'null' which represents that no media is mounted on the device. false")]
        [System.Xml.Serialization.XmlElementAttribute("MediaImage")]
        public ReferenceType MediaImage { get; set; }
    	
    	[Description("none Specified the type of media that is mounted onto the device. false")]
        [System.Xml.Serialization.XmlElementAttribute("MediaType")]
        public MediaTypeType MediaType { get; set; }
    	
    	[XmlIgnore]
        public bool MediaTypeSpecified { get; set; }
    	
    	[Description("none Specifies the state of the media device. false")]
        [System.Xml.Serialization.XmlElementAttribute("MediaState")]
        public MediaStateType MediaState { get; set; }
    	
    	[XmlIgnore]
        public bool MediaStateSpecified { get; set; }

        [Description("always The device number on the controller of the media device. true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("UnitNumber")]
        public int UnitNumber { get; set; }

        [Description("always The bus number of the media device controller. true")]
        [RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("BusNumber")]
        public int BusNumber { get; set; }

        [Description("none The type of controller, e.g. IDE vs SCSI and if SCSI bus-logic vs LSI logic. false")]
        [System.Xml.Serialization.XmlElementAttribute("AdapterType")]
        public string AdapterType { get; set; }
    }
}

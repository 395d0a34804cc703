using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace EvteTo.vCloud.Api.Schema.Extension
{
	/// <summary>
	/// Represents a virtual disk of the VM. 5.6
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.Xml.Serialization.XmlType("ImportedDiskType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
	[Description("5.6 Represents a virtual disk of the VM. false")]
	public class ImportedDiskType : VCloudExtensibleType {
		[System.Xml.Serialization.XmlElement("VdcStorageProfile")]
		[Description("always Reference to a vDC storage profile to associate with this virtual disk. true")]
		public ReferenceType VdcStorageProfile { get; set; }

		[System.Xml.Serialization.XmlAttribute("instanceId")]
		[Description("always The instance ID of the disk as specified in the VM's settings in Virtual Center Server, or the VM's configuration file. true")]
		public System.String instanceId { get; set; }

		[System.Xml.Serialization.XmlAttribute("iops")]
		[Description("none IOPS request for the imported disk false")]
		public System.Int64 iops { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean iopsSpecified { get; set; }
	}
}

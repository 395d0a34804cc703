using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace EvteTo.vCloud.Api.Schema.Extension
{
	/// <summary>
	/// Read only representation of one host in a caldeRex server. 1.0
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.Xml.Serialization.XmlType("HostType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
	[System.Xml.Serialization.XmlRoot("Host", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
	[Description("1.0 Read only representation of one host in a caldeRex server.")]
	public class HostType : EntityType {
		[System.Xml.Serialization.XmlElement("Ready")]
		[Description("none Indicates whether the host is ready for use. false DEPRECATED_HOST_FEATURES")]
		public System.Boolean Ready { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean ReadySpecified { get; set; }

		[System.Xml.Serialization.XmlElement("Available")]
		[Description("none Indicates whether the host is available. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Boolean Available { get; set; }

		[System.Xml.Serialization.XmlElement("Enabled")]
		[Description("none Indicated whether the host is enabled for use. false DEPRECATED_HOST_FEATURES")]
		public System.Boolean Enabled { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean EnabledSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("Busy")]
		[Description("none Indicates whether the host is busy. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Boolean Busy { get; set; }

		[System.Xml.Serialization.XmlElement("EnableHostForHostSpanning")]
		[Description("none Indicates whether the host is enabled for host spanning. false DEPRECATED_HOST_FEATURES")]
		public System.Boolean EnableHostForHostSpanning { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean EnableHostForHostSpanningSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("CpuType")]
		[Description("none The CPU type of the host. false")]
		public System.String CpuType { get; set; }

		[System.Xml.Serialization.XmlElement("NumOfCpuCoresPhysical")]
		[Description("none How many physical CPU cores the host has. false")]
		public System.Int32 NumOfCpuCoresPhysical { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean NumOfCpuCoresPhysicalSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("NumOfCpuCoresLogical")]
		[Description("none How many logical CPU cores the host has. false")]
		public System.Int32 NumOfCpuCoresLogical { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean NumOfCpuCoresLogicalSpecified { get; set; }

		[System.Xml.Serialization.XmlElement("NumOfCpusPackages")]
		[Description("none How many hardware CPUs the host has. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 NumOfCpusPackages { get; set; }

		[System.Xml.Serialization.XmlElement("NumOfCpusLogical")]
		[Description("none 35.2 How many physical CPU cores the host has. Note that this field is deprecated. Use NumOfCpuCoresPhysical and NumOfCpuCoresLogical instead. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int32 NumOfCpusLogical { get; set; }

		[System.Xml.Serialization.XmlElement("CpuTotal")]
		[Description("none The total CPU power measured in MHz. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Int64 CpuTotal { get; set; }

		[System.Xml.Serialization.XmlElement("MemUsed")]
		[Description("none The used memory in the host. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Double MemUsed { get; set; }

		[System.Xml.Serialization.XmlElement("MemTotal")]
		[Description("none The total memory in the host. true")]
		[Required(AllowEmptyStrings=true)]
		public System.Double MemTotal { get; set; }

		[System.Xml.Serialization.XmlElement("HostOsName")]
		[Description("none OS name of the host. false")]
		public System.String HostOsName { get; set; }

		[System.Xml.Serialization.XmlElement("HostOsVersion")]
		[Description("none OS version of the host. false")]
		public System.String HostOsVersion { get; set; }

		[System.Xml.Serialization.XmlElement("SystemMessages")]
		[Description("none System messages of the host. false")]
		public System.String SystemMessages { get; set; }

		[System.Xml.Serialization.XmlElement("VimPropertyPageUrl")]
		[Description("none URL to the VIM property page of the host. false")]
		public System.String VimPropertyPageUrl { get; set; }

		[System.Xml.Serialization.XmlElement("VmMoRef")]
		[Description("none The host moref. true")]
		[Required(AllowEmptyStrings=true)]
		public System.String VmMoRef { get; set; }
	}
}

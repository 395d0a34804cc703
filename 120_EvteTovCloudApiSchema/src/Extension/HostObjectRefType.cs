using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace EvteTo.vCloud.Api.Schema.Extension
{
	/// <summary>
	/// A reference to a host in vCenter inventory.
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.Xml.Serialization.XmlType("HostObjectRefType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
	[Description("A reference to a host in vCenter inventory.")]
	public class HostObjectRefType : VimObjectRefType {
		[System.Xml.Serialization.XmlElement("Username")]
		[Description("always Username of the ESX/ESXi host Administrator. true")]
		public System.String Username { get; set; }

		[System.Xml.Serialization.XmlElement("Password")]
		[Description("always Password of the ESX/ESXi host Administrator, in cleartext. true")]
		public System.String Password { get; set; }
	}
}

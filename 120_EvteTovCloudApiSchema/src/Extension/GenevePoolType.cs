using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace EvteTo.vCloud.Api.Schema.Extension
{
	/// <summary>
	/// NSXT_ROUTER_IMPORT Represents a network pool using Geneve technology.
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.Xml.Serialization.XmlType("GenevePoolType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
	[Description("NSXT_ROUTER_IMPORT Represents a network pool using Geneve technology.")]
	public class GenevePoolType : VMWNetworkPoolType {
		[System.Xml.Serialization.XmlElement("TransportZonePath")]
		[Description("NSXT_ROUTER_IMPORT create Transport Zone Path of Geneve Network Pool.")]
		public System.String TransportZonePath { get; set; }

		[System.Xml.Serialization.XmlElement("NsxTManagerRef")]
		[Description("NSXT_ROUTER_IMPORT create The NSX-T Manager that contains the transport zone. false")]
		public ReferenceType NsxTManagerRef { get; set; }

		[System.Xml.Serialization.XmlElement("UsedNetworksCount")]
		[Description("NSXT_ROUTER_IMPORT none This is a read-only indication of how many networks in this pool are in use. false")]
		public System.Int32 UsedNetworksCount { get; set; }

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean UsedNetworksCountSpecified { get; set; }

	}
}

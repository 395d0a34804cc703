using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace EvteTo.vCloud.Api.Schema.Extension
{
	/// <summary>
	/// List of HostObjectRefType elements.
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("XmlSchemaClassGenerator", "1.0.0.0")]
	[DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough()]
	[System.Xml.Serialization.XmlType("HostObjectRefsType", Namespace="http://www.evteto.com/vcloud/extension/v1.5")]
	[Description("List of HostObjectRefType elements.")]
	public class HostObjectRefsType {
		[System.Xml.Serialization.XmlIgnore()]
		private Collection<HostObjectRefType> _hostObjectRef;

		[System.Xml.Serialization.XmlElement("HostObjectRef")]
		[Description("none A reference to an ESX/ESXi host. false")]
		public Collection<HostObjectRefType> HostObjectRef {
			get { return _hostObjectRef; }
			set { _hostObjectRef = value; }
		}

		[System.Xml.Serialization.XmlIgnore()]
		public System.Boolean HostObjectRefSpecified {
			get { return HostObjectRef != null && HostObjectRef.Count != 0; }
		}

		public HostObjectRefsType() {
			this._hostObjectRef = new Collection<HostObjectRefType>();
		}
	}
}

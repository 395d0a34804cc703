// Schema types that the generated files of this part use and no file declares (base types, attribute-group
// interfaces and records of http://www.evteto.com/vcloud/v1.5), written in the generator's form with the members
// that the schema's other types and its callers use.
namespace EvteTo.vCloud.Api.Schema {
    using System.Collections.ObjectModel;
    using System.Xml;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("VCloudExtensibleType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 A base abstract type for all complex types that support extensions.")]
    public abstract class VCloudExtensibleType {
        private Collection<VCloudExtensionType> _vCloudExtension = new Collection<VCloudExtensionType>();

        private Collection<XmlAttribute> _anyAttribute = new Collection<XmlAttribute>();

        [System.Xml.Serialization.XmlElementAttribute("VCloudExtension")]
        [System.ComponentModel.DescriptionAttribute("none An optional extension element that can contain an arbitrary number of elements and attributes. Not related to extension services. false")]
        public Collection<VCloudExtensionType> VCloudExtension {
            get {
                return this._vCloudExtension;
            }
            set {
                this._vCloudExtension = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VCloudExtensionSpecified => this.VCloudExtension != null && this.VCloudExtension.Count != 0;

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public Collection<XmlAttribute> AnyAttribute {
            get {
                return this._anyAttribute;
            }
            set {
                this._anyAttribute = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnyAttributeSpecified => this.AnyAttribute != null && this.AnyAttribute.Count != 0;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "1.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ResourceType", Namespace="http://www.evteto.com/vcloud/v1.5")]
    [System.ComponentModel.DescriptionAttribute("0.9 The base type for all objects in the vCloud model. Has an optional list of links and href and type attributes.")]
    public class ResourceType : VCloudExtensibleType {
        private Collection<LinkType> _link = new Collection<LinkType>();

        [System.Xml.Serialization.XmlElementAttribute("Link")]
        [System.ComponentModel.DescriptionAttribute("none A reference to an entity or operation associated with this object. false")]
        public Collection<LinkType> Link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinkSpecified => this.Link != null && this.Link.Count != 0;

        [System.Xml.Serialization.XmlAttributeAttribute("href")]
        [System.ComponentModel.DescriptionAttribute("always The URI of the entity. false")]
        public string href { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        [System.ComponentModel.DescriptionAttribute("always The MIME type of the entity. false")]
        public string type { get; set; }
    }

    public interface ICommonErrorAttributes {
    }

    public interface IVdcSpecificationGroup {
    }

    public interface IAllocationVAppVdcSpecificationGroup {
    }

    public interface IAllocationPoolVdcSpecificationGroup {
    }

    public interface IReservationPoolVdcSpecificationGroup {
    }

    public interface IFromCloudTunnelListenerProperties {
    }
}

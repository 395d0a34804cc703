/*
 * Reads and writes an XML document whose root holds a list of resource elements, using one shared
 * serializer bound to the collector namespace for both directions. Load deserializes a file and
 * rejects any result that is not this root type, Append adds resources through the owner-aware
 * children list, and Save overwrites the target file with indented output.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace MelneRio.Collector.Resource.Element
{
  [XmlType("resources", Namespace = "urn:cyleno.one:collector")]
  public class Volume : Element, IRoot<Resource>
  {
    #region Static

    private static readonly XmlSerializer _Serializer = new XmlSerializer(typeof(Volume), "urn:cyleno.one:collector");
    private static readonly XmlWriterSettings _WriterSettings = new XmlWriterSettings
      {
        Indent = true
      , NamespaceHandling = NamespaceHandling.OmitDuplicates
      , NewLineOnAttributes = true
      };

    private static readonly XmlReaderSettings _ReaderSettings = new XmlReaderSettings
      {
        CloseInput = true
      };

    public static Volume Load(string file)
    {
      using (var xs = File.OpenRead(file))
      using (var xr = XmlReader.Create(xs, _ReaderSettings, "urn:cyleno.one:collector"))
      {
        // Throws instead of returning null when deserialization yields anything other than a
        // Volume, so callers always receive an instance.
        if (!(_Serializer.Deserialize(xr) is Volume v))
          throw new System.InvalidOperationException();

        return v;
      }
    }

    #endregion

    #region Constructor

    public Volume()
      {
      // The list is built with this volume as its owner, which ties added resources to it.
      this.Resource = new ChildrenList<Volume, Resource>(this);
      }

    #endregion

    #region Element overrides

    protected override IEnumerable<Resource> Index => this.Resource;

    /// <summary>
    /// As the root, a volume points at nothing, so it reports an empty sequence.
    /// </summary>
    protected override IEnumerable<Reference> GetReferences()
    {
      return Enumerable.Empty<Reference>();
    }

    #endregion

    #region IRoot interface implementation

    IList<Resource> IRoot<Resource>.Index => this.Resource;

    [XmlIgnore]
    public IRoot<Resource> Root => this;

    #endregion

    #region Properties

    [XmlAttribute("version")]
    public string Version { get; set; } = string.Empty;

    [XmlAttribute("name")]
    public string Name { get; set; } = string.Empty;

    [XmlElement("resource")]
    public ChildrenList<Volume, Resource> Resource { get; set; }
    #endregion

    #region Append

    public Volume Append(string name, System.Guid id, string body)
    {
      this.Resource.Add(new Resource(body) { Name = name, Uid = id });
      // Returning this lets calls chain, such as v.Append(a, idA, x).Append(b, idB, y).
      return this;
    }

    #endregion

    #region Save

    public void Save(string file)
    {
      // FileMode.Create truncates an existing file, so each save replaces the old content
      // completely.
      using (var xs = new FileStream(file, FileMode.Create, FileAccess.Write))
      using (var xr = XmlWriter.Create(xs, _WriterSettings))
      {
        _Serializer.Serialize(xr, this, _Nss);
      }
    }

    #endregion
  }
}

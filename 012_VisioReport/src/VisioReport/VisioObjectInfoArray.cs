/*
 * Wraps a list of VisioObjInfo. The XmlElement attribute makes XmlSerializer write each item as a
 * repeated ObjInfoArray element, with no wrapping container element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VisioReport
{
  [System.Serializable]
  public class VisioObjectInfoArray
  {
    [XmlElement]
    public List<VisioObjInfo> ObjInfoArray { get; set; }

    public VisioObjectInfoArray()
    {
      ObjInfoArray = new List<VisioObjInfo>();
    }

    public VisioObjectInfoArray(List<VisioObjInfo> array)
    {
      this.ObjInfoArray = array;
    }
  }
}

using System.Xml;

namespace Cyleno.Visoap
{
   /// <summary>
   /// Reads the inventory service's XML answers: elements are matched by local name, so the
   /// answer's namespaces do not matter.
   /// </summary>
   internal static class CXmlHelper2
   {
      /// <summary>
      /// The first element named name below node (depth first), or null.
      /// </summary>
      public static XmlNode FindSingleNode(XmlNode node, string name)
      {
         foreach (XmlNode child in node.ChildNodes)
         {
            if (child.NodeType != XmlNodeType.Element)
            {
               continue;
            }
            if (child.LocalName == name)
            {
               return child;
            }
            XmlNode found = FindSingleNode(child, name);
            if (found != null)
            {
               return found;
            }
         }
         return null;
      }

      public static string FindInnerText(XmlNode node, string name, string defaultValue)
      {
         XmlNode found = FindSingleNode(node, name);
         return found == null ? defaultValue : found.InnerText;
      }

      public static string FindAttrAsString(XmlNode node, string name, string defaultValue)
      {
         XmlAttribute attribute = node.Attributes?[name];
         return attribute == null ? defaultValue : attribute.Value;
      }
   }
}

/*
 * Turns "tag" elements of an inventory query result into read-only tag records holding a parsed id
 * and the name, description and category texts. UnserialArray maps every "tag" child through
 * Unserial. CInvSvcTagAssignmentInfo also calls Unserial for tags nested inside entities. As with
 * categories, an id without the query service prefix makes Unserial throw.
 */
using System.Collections.Generic;

namespace Cyleno.Visoap
{
   public class CInvSvcTagInfo
   {
      private const string XML_NODE_TAG_ROOT = "tag";
      private const string XML_NODE_ID = "id";
      private const string XML_NODE_NAME = "name";
      private const string XML_NODE_DESCRIPTION = "description";
      private const string XML_NODE_CATEGORY = "category";

      public CInvSvcQueryServiceId Id { get; private set; }
      public string Name { get; private set; }
      public string Description { get; private set; }
      public string Category { get; private set; }

      public CInvSvcTagInfo(CInvSvcQueryServiceId id, string name, string description, string category)
      {
         Id = id;
         Name = name;
         Description = description;
         Category = category;
      }

      /// <summary>
      /// Built from type and reference only, so for an id "urn:vmomi:InventoryServiceTag:t1:g" the
      /// key is "InventoryServiceTag-t1". The same tag reported under two server guids therefore
      /// yields equal keys.
      /// </summary>
      public string Key
      {
         get { return Id.Type + "-" + Id.Reference; }
      }

      public static CInvSvcTagInfo[] UnserialArray(System.Xml.XmlNode node)
      {
         var result = new List<CInvSvcTagInfo>();
         var list = node.SelectNodes(XML_NODE_TAG_ROOT);
         if (list != null)
         {
            foreach (System.Xml.XmlNode item in list)
            {
               var cTagInfo = Unserial(item);
               result.Add(cTagInfo);
            }
         }
         // Returns an empty array when there are no tag children.
         return result.ToArray();
      }

      public static CInvSvcTagInfo Unserial(System.Xml.XmlNode node)
      {
         var id = CInvSvcQueryServiceId.CreateFromQueryServerId(CXmlHelper2.FindAttrAsString(node, XML_NODE_ID, string.Empty));
         var name = CXmlHelper2.FindInnerText(node, XML_NODE_NAME, string.Empty);
         var description = CXmlHelper2.FindInnerText(node, XML_NODE_DESCRIPTION, string.Empty);
         // Holds the text of the category child, which the query templates fill with the
         // category's name rather than its id.
         var category = CXmlHelper2.FindInnerText(node, XML_NODE_CATEGORY, string.Empty);
         return new CInvSvcTagInfo(id, name, description, category);
      }

      public override string ToString()
      {
         return string.Format("Id: '{0}', Name: '{1}', Description: '{2}', Category: '{3}'", Id, Name, Description, Category);
      }
   }
}

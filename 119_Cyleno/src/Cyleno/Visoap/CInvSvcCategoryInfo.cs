/*
 * Turns the "category" elements of an inventory query result into read-only category records.
 * UnserialArray selects each "category" child of the given node in document order and passes it to
 * Unserial. Unserial parses the id attribute into a CInvSvcQueryServiceId, reads the name and
 * description texts, and flattens the associableEntityTypes children into one string. If the id
 * comes back without the query service prefix, CreateFromQueryServerId throws, so one bad element
 * stops the whole array.
 */
using System.Collections.Generic;

namespace Cyleno.Visoap
{
   public class CInvSvcCategoryInfo
   {
      private const string XML_NODE_CATEGORY_ROOT = "category";
      private const string XML_NODE_ID = "id";
      private const string XML_NODE_NAME = "name";
      private const string XML_NODE_DESCRIPTION = "description";
      private const string XML_NODE_ASSOCIABLE_ENTITY_TYPES = "associableEntityTypes";
      private const string XML_NODE_LOCAL_PART = "localPart";

      public CInvSvcQueryServiceId Id { get; private set; }
      public string Name { get; private set; }
      public string Description { get; private set; }
      public string AssociableEntityTypes { get; private set; }

      public CInvSvcCategoryInfo(CInvSvcQueryServiceId id, string name, string description, string associableEntityTypes)
      {
         Id = id;
         Name = name;
         Description = description;
         AssociableEntityTypes = associableEntityTypes;
      }

      /// <summary>
      /// Returns an empty array, not null, when no category children are found.
      /// </summary>
      public static CInvSvcCategoryInfo[] UnserialArray(System.Xml.XmlNode node)
      {
         var result = new List<CInvSvcCategoryInfo>();
         var list = node.SelectNodes(XML_NODE_CATEGORY_ROOT);
         if (list != null)
         {
            foreach (System.Xml.XmlNode item in list)
            {
               var cid = Unserial(item);
               result.Add(cid);
            }
         }
         return result.ToArray();
      }

      public static CInvSvcCategoryInfo Unserial(System.Xml.XmlNode node)
      {
         var id = CInvSvcQueryServiceId.CreateFromQueryServerId(CXmlHelper2.FindAttrAsString(node, XML_NODE_ID, string.Empty));
         var name = CXmlHelper2.FindInnerText(node, XML_NODE_NAME, string.Empty);
         var description = CXmlHelper2.FindInnerText(node, XML_NODE_DESCRIPTION, string.Empty);
         var associableEntityTypes = CXmlHelper2.FindSingleNode(node, XML_NODE_ASSOCIABLE_ENTITY_TYPES);

         var cTypes = string.Empty;
         // Each child's text goes through GetValidType and is appended with a trailing ';'. For
         // two children mapped to A and B the string grows to "A;B;", and TrimEnd then yields
         // "A;B". With no children the result is an empty string.
         foreach (System.Xml.XmlNode item in associableEntityTypes.ChildNodes)
         {
            var validType = VISoap.TagsRetriever.AssociableEntityTypes.GetValidType(item.InnerText);
            cTypes += validType + ';';
         }

         return new CInvSvcCategoryInfo(id, name, description, cTypes.TrimEnd(';'));
      }

      public override string ToString()
      {
         return string.Format("Id: '{0}', Name: '{1}'", Id, Name);
      }
   }
}

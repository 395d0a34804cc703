/*
 * Turns the "entity" elements of a tag-assignment query result into records that pair an entity's
 * parsed id and name with the tags found under it. UnserialArray walks each "entity" child and
 * keeps only the records Unserial returns. Unserial returns null for an entity with an empty id;
 * otherwise it parses each nested "tag" child with CInvSvcTagInfo.Unserial. Unlike tags and
 * categories, the entity name is read from an attribute, which matches the entity elements built
 * by CInventoryServiceXQueriesHelper.
 */
using System.Collections.Generic;

namespace Cyleno.Visoap
{
   public class CInvSvcTagAssignmentInfo
   {
      private const string XML_NODE_ENTITY_ROOT = "entity";
      private const string XML_NODE_ID = "id";
      private const string XML_NODE_NAME = "name";
      private const string XML_NODE_TAG = "tag";

      public CInvSvcQueryServiceId EntityId { get; private set; }
      public string EntityName { get; private set; }
      public CInvSvcTagInfo[] Tags { get; private set; }

      public CInvSvcTagAssignmentInfo(CInvSvcQueryServiceId id, string name, CInvSvcTagInfo[] tags)
      {
         EntityId = id;
         EntityName = name;
         Tags = tags;
      }

      public static CInvSvcTagAssignmentInfo[] UnserialArray(System.Xml.XmlNode node)
      {
         var result = new List<CInvSvcTagAssignmentInfo>();
         var list = node.SelectNodes(XML_NODE_ENTITY_ROOT);
         if (list != null)
         {
            foreach (System.Xml.XmlNode item in list)
            {
               var tags = Unserial(item);
               if (tags != null)
               {
                  result.Add(tags);
               }
            }
         }
         return result.ToArray();
      }

      public static CInvSvcTagAssignmentInfo Unserial(System.Xml.XmlNode node)
      {
         var xmlValue = CXmlHelper2.FindAttrAsString(node, XML_NODE_ID, string.Empty);
         // Checked before parsing because CreateFromQueryServerId throws on a string without the
         // prefix. Returning null here drops such entities instead of failing the whole array.
         if (string.IsNullOrEmpty(xmlValue))
         {
            return null;
         }
         var entityId = CInvSvcQueryServiceId.CreateFromQueryServerId(xmlValue);
         var entityName = CXmlHelper2.FindAttrAsString(node, XML_NODE_NAME, string.Empty);
         // Only direct "tag" children count, and an entity with none gets an empty Tags array
         // rather than null.
         var tagRoots = node.SelectNodes(XML_NODE_TAG);
         var tagList = new List<CInvSvcTagInfo>();
         if (tagRoots != null)
         {
            foreach (System.Xml.XmlNode item in tagRoots)
            {
               var cTagInfo = CInvSvcTagInfo.Unserial(item);
               tagList.Add(cTagInfo);
            }
         }
         return new CInvSvcTagAssignmentInfo(entityId, entityName, tagList.ToArray());
      }

      public override string ToString()
      {
         // Each tag contributes its own ToString, and the tags are joined with "; ".
         return string.Format("Id: '{0}', Name: '{1}', Tags:'{2}'", EntityId, EntityName, string.Join("; ", Tags));
      }
   }
}

/*
 * Holds the XQuery texts sent to the inventory query service and the code that fills them in and
 * parses the responses. Templates that take parameters go through string.Format: their XQuery
 * enclosed expressions use doubled braces, and their {0} and {1} slots receive values passed
 * through EscapeLiteral. ALL_CATEGORIES and ALL_TAGS are returned as they are and keep single
 * braces. The element shapes these queries build are the ones CInvSvcCategoryInfo, CInvSvcTagInfo
 * and CInvSvcTagAssignmentInfo parse, starting from the resultSet node that GetRootNode extracts.
 */
namespace Cyleno.Visoap
{
   internal static class CInventoryServiceXQueriesHelper
   {
      /// <summary>
      /// Emits one category element per InventoryServiceCategory, with its qs:id as the id
      /// attribute. The localPart elements are copied into associableEntityTypes and become the
      /// children CInvSvcCategoryInfo.Unserial iterates. Passing this text to string.Format would
      /// fail, because its single braces would be read as format items.
      /// </summary>
      private const string ALL_CATEGORIES = @"
declare namespace qs = 'urn:evteto:queryservice';
declare namespace is = 'urn:inventoryservice';

import module namespace tagging = 'urn:evteto:queryservice:tagging' at '/builtin-functions/tagging';

let $categories := /is:InventoryServiceCategory
for $category in $categories
   return
      <category id='{$category/@qs:id}'>         
         <name>{$category/is:info/is:name/text()}</name>
      <description>{$category/is:info/is:description/text()}</description>
      <associableEntityTypes>{$category/is:info/is:associableEntityType/is:localPart}</associableEntityTypes>
</category>
";

      /// <summary>
      /// Used when apiVersion.Is60orHigher() is false; {0} is the server guid, matched as the
      /// suffix of each tagged document's qs:id. The default element namespace is urn:vim25, so
      /// every constructed element sets xmlns='' to let the C# side select "entity" and "tag"
      /// without a namespace. A Network yields one entity per host it lists, each with the
      /// portgroup and vswitch keys for that host, so a network on three hosts gives three entities
      /// with the same id. A VirtualMachine entity also carries isTemplate.
      /// </summary>
      private const string ALL_TAG_ASSIGNMENTS = @"
declare namespace qs = 'urn:evteto:queryservice';
declare namespace is = 'urn:inventoryservice';
declare namespace vim25='urn:vim25';
declare default element namespace 'urn:vim25';
declare namespace xlink='http://www.w3.org/1999/xlink';

import module namespace tagging = 'urn:evteto:queryservice:tagging' at '/builtin-functions/tagging';

declare function local:GetTagByObject($objId) {{
   let $tags := /is:InventoryServiceTag[@qs:id = tagging:tagsOnDoc($objId)]
   for $tag in $tags
      let $category := /is:InventoryServiceCategory[@qs:id = $tag/is:category/@xlink:href]
      return
         <tag id='{{$tag/@qs:id}}' xmlns=''>
            <category>{{$category/is:info/is:name/text()}}</category>
            <name>{{$tag/is:info/is:name/text()}}</name>
            <description>{{$tag/is:info/is:description/text()}}</description>
         </tag>
}};

declare function local:GetPortGroupInfoByNetwork($networkName, $hostLink) {{
   let $host := //HostSystem[@qs:id = $hostLink]
   let $portgroup := $host/config/network/portgroup[spec/name = $networkName]
   let $vswitch := $host/config/network/vswitch[fn:ends-with($portgroup/vswitch/@xlink:href, @qs:id)]
   return
      <additionalInfo xmlns=''>
         <portgroup>
            <key>{{$portgroup/vim25:key/text()}}</key>
            <hostId>{{data($host/@qs:id)}}</hostId>
            <vSwitchKey>{{$vswitch/vim25:key/text()}}</vSwitchKey>
         </portgroup>
      </additionalInfo>
}};

let $docs := doc('.')[xhive:metadata(., 'tags') and fn:ends-with(*/@qs:id, '{0}')]
for $doc in $docs
   return
   if ($doc/fn:local-name(/*) = 'Network') then
      let $networkName := data($doc/*/name)
      for $host in $doc/*/host
         return
            <entity id='{{$doc/*/@qs:id}}' name='{{$doc/*/vim25:name/text()}}' xmlns=''>
               {{local:GetPortGroupInfoByNetwork($networkName, $host/@xlink:href)}}
               {{local:GetTagByObject($doc/*/@qs:id)}}
            </entity>
   else if ($doc/fn:local-name(/*) = 'VirtualMachine') then
      <entity id='{{$doc/*/@qs:id}}' name='{{$doc/*/vim25:name/text()}}' xmlns=''>
         <additionalInfo xmlns=''>
            <isTemplate>{{$doc/*/vim25:config/vim25:template/text()}}</isTemplate>
         </additionalInfo>
         {{local:GetTagByObject($doc/*/@qs:id)}}
      </entity>
   else
      <entity id='{{$doc/*/@qs:id}}' name='{{$doc/*/vim25:name/text()}}' xmlns=''>
         {{local:GetTagByObject($doc/*/@qs:id)}}
      </entity>
";

      /// <summary>
      /// Used when Is60orHigher is true; it is driven by TagAssociation documents under /tagging
      /// that have no 'deleted' metadata. The tagged document is found by matching the
      /// association's object link against its qs:id or qs:resource. Entities are emitted once per
      /// association and each lists all tags on the object, so an object with two associations
      /// appears twice. When no document matches, the else branch builds an entity with an empty
      /// id, which CInvSvcTagAssignmentInfo.Unserial drops. Tag elements here carry the category as
      /// an element with an id attribute and a nested name.
      /// </summary>
      private const string ALL_TAG_ASSIGNMENTS_60 = @"
declare namespace qs = 'urn:evteto:queryservice';
declare namespace is = 'urn:inventoryservice';
declare namespace vim25='urn:vim25';
declare default element namespace 'urn:vim25';
declare namespace xlink='http://www.w3.org/1999/xlink';

import module namespace tagging = 'urn:evteto:queryservice:tagging' at '/builtin-functions/tagging';

declare function local:GetTagByObject($objId) {{
   let $tags := /is:InventoryServiceTag[@qs:id = tagging:tagsOnDoc($objId)]
   for $tag in $tags
      let $category := /is:InventoryServiceCategory[@qs:id = $tag/is:category/@xlink:href]
      return
         <tag id='{{$tag/@qs:id}}' xmlns=''>
            <category id='{{$category/@qs:id}}'>                      
               <name>{{$category/is:info/is:name/text()}}</name>
            </category>
            <name>{{$tag/is:info/is:name/text()}}</name>
            <description>{{$tag/is:info/is:description/text()}}</description>
         </tag>
}};

declare function local:GetPortGroupInfoByNetwork($networkName, $hostLink) {{
   let $host := //HostSystem[@qs:id = $hostLink]
   let $portgroup := $host/config/network/portgroup[spec/name = $networkName]
   let $vswitch := $host/config/network/vswitch[fn:ends-with($portgroup/vswitch/@xlink:href, @qs:id)]
   return
      <additionalInfo xmlns=''>
         <portgroup>
            <key>{{$portgroup/vim25:key/text()}}</key>
            <hostId>{{data($host/@qs:id)}}</hostId>
            <vSwitchKey>{{$vswitch/vim25:key/text()}}</vSwitchKey>
         </portgroup>
      </additionalInfo>
}};


for $tagAssociation in doc('/tagging')//is:TagAssociation[fn:empty(xhive:metadata(., 'deleted'))]
let $objectUriId := $tagAssociation/is:object/@xlink:href
let $doc := doc('/')[(*/@qs:id=$objectUriId or */@qs:resource=$objectUriId) and fn:ends-with(*/@qs:id, '{0}')]
   return

   if ($doc/fn:local-name(/*) = 'Network') then
      let $networkName := data($doc/*/name)
      for $host in $doc/*/host
         return
            <entity id='{{$doc/*/@qs:id}}' name='{{$doc/*/vim25:name/text()}}' xmlns=''>
               {{local:GetPortGroupInfoByNetwork($networkName, $host/@xlink:href)}}
               {{local:GetTagByObject($doc/*/@qs:id)}}
            </entity>
   else if ($doc/fn:local-name(/*) = 'VirtualMachine') then
      <entity id='{{$doc/*/@qs:id}}' name='{{$doc/*/vim25:name/text()}}' xmlns=''>
         <additionalInfo xmlns=''>
            <isTemplate>{{$doc/*/vim25:config/vim25:template/text()}}</isTemplate>
         </additionalInfo>
         {{local:GetTagByObject($doc/*/@qs:id)}}
      </entity>
   else
      <entity id='{{$doc/*/@qs:id}}' name='{{$doc/*/vim25:name/text()}}' xmlns=''>
         {{local:GetTagByObject($doc/*/@qs:id)}}
      </entity>
";

      /// <summary>
      /// Emits one tag element per InventoryServiceTag, with the name of the category its
      /// xlink:href points to. The shape is the same as TAGS_BY_CATEGORY, so
      /// CInvSvcTagInfo.UnserialArray reads either result.
      /// </summary>
      private const string ALL_TAGS = @"
declare namespace qs = 'urn:evteto:queryservice';
declare namespace is = 'urn:inventoryservice';
declare namespace xlink = 'http://www.w3.org/1999/xlink';

import module namespace tagging = 'urn:evteto:queryservice:tagging' at '/builtin-functions/tagging';

let $tags := /is:InventoryServiceTag
for $tag in $tags
let $category := /is:InventoryServiceCategory[@qs:id = $tag/is:category/@xlink:href]
   return
      <tag id='{$tag/@qs:id}'>
         <category>{$category/is:info/is:name/text()}</category>
         <name>{$tag/is:info/is:name/text()}</name>
         <description>{$tag/is:info/is:description/text()}</description>
      </tag>
";

      /// <summary>
      /// {0} is a tag id and {1} a server guid. fn:contains is a substring test on the 'tags'
      /// metadata. The result is bare qs:id attributes of Datastore roots rather than wrapped
      /// elements.
      /// </summary>
      private const string DATASTORES_BY_TAG = @"
declare namespace qs = 'urn:evteto:queryservice';
declare namespace is = 'urn:inventoryservice';
declare namespace vim25='urn:vim25';
declare default element namespace 'urn:vim25';
declare namespace xlink='http://www.w3.org/1999/xlink';

import module namespace tagging = 'urn:evteto:queryservice:tagging' at '/builtin-functions/tagging';

let $tags := ('{0}')
let $docs := doc('.')[xhive:metadata(., 'tags') and fn:ends-with(*/@qs:id, '{1}')]

for $tag in $tags
for $datastore in $docs[fn:contains(./xhive:metadata(., 'tags'),$tag)]/Datastore
   return $datastore/@qs:id
";

      /// <summary>
      /// {0} is a category qs:id, and that category's name is repeated in every tag element
      /// returned.
      /// </summary>
      private const string TAGS_BY_CATEGORY = @"
declare namespace qs = 'urn:evteto:queryservice';
declare namespace is = 'urn:inventoryservice';
declare namespace xlink = 'http://www.w3.org/1999/xlink';

import module namespace tagging = 'urn:evteto:queryservice:tagging' at '/builtin-functions/tagging';

let $category := /is:InventoryServiceCategory[@qs:id = '{0}']
let $tags := /is:InventoryServiceTag[is:category/@xlink:href = $category/@qs:id]
for $tag in $tags
   return
      <tag id='{{$tag/@qs:id}}'>
         <category>{{$category/is:info/is:name/text()}}</category>
         <name>{{$tag/is:info/is:name/text()}}</name>
         <description>{{$tag/is:info/is:description/text()}}</description>
      </tag>
";

      /// <summary>
      /// The element that wraps the results in a query service response.
      /// </summary>
      private const string RESULT_SET_ELEMENT_NAME = "resultSet";

      public static string GetAllTagsXQuery()
      {
         return ALL_TAGS;
      }

      public static string GetAllCategoryXQuery()
      {
         return ALL_CATEGORIES;
      }

      /// <summary>
      /// The guid is matched as the suffix of qs:id values, which is where
      /// CInvSvcQueryServiceId.GetQsId places the server guid.
      /// </summary>
      public static string GetAllTagAssignmentsXQuery(string serverGuid, CApiVersion apiVersion)
      {
         return string.Format(apiVersion.Is60orHigher() ? ALL_TAG_ASSIGNMENTS_60 : ALL_TAG_ASSIGNMENTS, EscapeLiteral(serverGuid));
      }

      public static string GetTagsByCategoryXQuery(string categoryId)
      {
         return string.Format(TAGS_BY_CATEGORY, EscapeLiteral(categoryId));
      }

      public static string GetDatastoresByTagXQuery(string tagId, string serverGuid)
      {
         return string.Format(DATASTORES_BY_TAG, EscapeLiteral(tagId), EscapeLiteral(serverGuid));
      }

      /// <summary>
      /// The value lands inside an apostrophe-quoted XQuery string literal. There a single
      /// apostrophe must be written as two, and a bare ampersand would start a reference, so "a'b
      /// &amp; c" becomes "a''b &amp;amp; c". Null passes through, and string.Format then inserts
      /// an empty string.
      /// </summary>
      private static string EscapeLiteral(string value)
      {
         return value == null ? null : value.Replace("&", "&amp;").Replace("'", "''");
      }

      /// <summary>
      /// LoadXml throws XmlException on malformed text. A well-formed response without resultSet
      /// throws with the whole response in the message.
      /// </summary>
      public static System.Xml.XmlNode GetRootNode(string response)
      {
         var xml = new System.Xml.XmlDocument();
         xml.LoadXml(response);

         var result = CXmlHelper2.FindSingleNode(xml, RESULT_SET_ELEMENT_NAME);
         if (result == null)
         {
            throw new System.Exception(string.Format("Unable to find root node: '{0}' in soap answer: '{1}'", RESULT_SET_ELEMENT_NAME, response));
         }
         return result;
      }
   }
}

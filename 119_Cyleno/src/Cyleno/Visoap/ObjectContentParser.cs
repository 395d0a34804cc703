/*
 * Turns property-collector results, where each ObjectContent pairs an object reference with a list
 * of named property values, into lists, dictionaries and typed values. GetADDomainList and
 * ParseContentToHostProfiles filter contents by object type and read selected property names. The
 * ParseObjectContent overloads build a map from reference to property map, and the
 * RetrievePropertyForObject lookups are built on those maps. The Get...byDynamicProperty helpers
 * read only the first property's value, cast it, and fall back to null or an empty value. All
 * members are static and share no state.
 */
using System;
using System.Collections.Generic;

using Evteto.Calderex.Vim;

namespace Cyleno.Visoap
{
   public static class ObjectContentParser
   {
      /// <summary>
      /// Gathers the domainList values of every content that VITypeHelper reports as a user
      /// directory and skips all other objects. Domains repeated across directories are kept. A
      /// null value under domainList makes AddRange throw ArgumentNullException.
      /// </summary>
      public static List<string> GetADDomainList(ObjectContent[] contents)
      {
         var domainList = new List<string>();

         foreach (ObjectContent oc in contents)
         {
            if (VITypeHelper.IsUserDirectory(oc.obj))
            {
               foreach (DynamicProperty dp in oc.propSet)
               {
                  if (dp.name == "domainList")
                     domainList.AddRange((String[])dp.val);
               }
            }
         }

         return domainList;
      }

      /// <summary>
      /// Parses ObjectContent to HostProfile
      /// </summary>
      /// <param name="content">ObjecContent array to be parsed</param>
      /// <returns>List of parsed HostProfile objects</returns>
      public static List<HostProfile> ParseContentToHostProfiles(ObjectContent[] content)
      {
         List<HostProfile> hps = new List<HostProfile>();

         // These defaults are reset for each profile, so a profile lacking a property gets
         // the default value.
         ManagedObjectReference mor = new ManagedObjectReference();
         DateTime created = new DateTime();
         DateTime modified = new DateTime();
         string name = String.Empty;
         HostProfileConfigInfo profile = new HostProfileConfigInfo();
         ManagedObjectReference referenceHost = new ManagedObjectReference();
         ManagedObjectReference[] entity = new ManagedObjectReference[0];
         ProfileDescription description = new ProfileDescription();
         
         // Only contents whose reference type is exactly "HostProfile" produce a profile, so the
         // result can be shorter than the input.
         foreach (ObjectContent oc in content)
         {
            mor = oc.obj;
            if ("HostProfile" == mor.type)
            {
               // Resetting here stops values read for the previous profile from carrying over into
               // a profile whose property set lacks them.
               created = new DateTime();
               modified = new DateTime();
               name = String.Empty;
               profile = new HostProfileConfigInfo();
               referenceHost = new ManagedObjectReference();
               entity = new ManagedObjectReference[0];
               description = new ProfileDescription();
               foreach (DynamicProperty dp in oc.propSet)
               {
                  // Property names not listed below are ignored, and if a name appears twice the
                  // later value wins.
                  switch (dp.name)
                  {
                     case "name":
                     {
                        name = (String)dp.val;
                        break;
                     }
                     case "config":
                     {
                        profile = (HostProfileConfigInfo)dp.val;
                        break;
                     }
                     case "referenceHost":
                     {
                        referenceHost = (ManagedObjectReference)dp.val;
                        break;
                     }
                     case "createdTime":
                     {
                        created = (DateTime)dp.val;
                        break;
                     }
                     case "modifiedTime":
                     {
                        modified = (DateTime)dp.val;
                        break;
                     }
                     case "entity":
                     {
                        entity = (ManagedObjectReference[])dp.val;
                        break;
                     }
                     case "description":
                     {
                        description = (ProfileDescription)dp.val;
                        break;
                     }
                  }
               }
               // A property that never arrived reaches the constructor as its default: an empty
               // name, DateTime.MinValue for the times, or an empty entity array.
               hps.Add(new HostProfile(mor,name,created,modified,referenceHost,profile,entity));
            }
         }

         return hps;
      }

      public static UserSearchResult[] AddDomainToPrincipals(UserSearchResult[] userList,string domain)
      {
         foreach (UserSearchResult item in userList)
         {
            item.principal = domain.ToUpper() + "\\" + item.principal;

         }
         return userList;
      }

      /// <summary>
      /// Looks only at props[0]. It returns null when the array is null or empty or the first value
      /// is null, and ignores any later entries.
      /// </summary>
      public static Object GetObjectByDynamicProperty(DynamicProperty[] props)
      {
         if (props != null &&
             props.Length > 0 &&
             props[0].val != null)
         {
            return props[0].val;
         }
         return null;
      }

      /// <summary>
      /// When there is a value it must be a reference array, or the cast throws
      /// InvalidCastException. When there is no value it returns an empty array, not null.
      /// </summary>
      public static ManagedObjectReference[] GetMORArraybyDynamicProperty(this DynamicProperty[] props)
      {
         Object o = null;
         if ((o = GetObjectByDynamicProperty(props)) != null)
         {
            return (ManagedObjectReference[])o;
         }
         return new ManagedObjectReference[0];
      }

      /// <summary>
      /// Same first-property rule as above, but it returns null when there is no value.
      /// </summary>
      public static ManagedObjectReference GetMORbyDynamicProperty(DynamicProperty[] props)
      {
         Object o = null;
         if ((o = GetObjectByDynamicProperty(props)) != null)
         {
            return (ManagedObjectReference)o;
         }
         return null;
      }

      /// <summary>
      /// Maps each content's reference to its property map. Dictionary.Add throws ArgumentException
      /// if two contents yield keys the dictionary treats as equal.
      /// </summary>
      public static Dictionary<ManagedObjectReference, Dictionary<string, object>> ParseObjectContent(IEnumerable<ObjectContent> contents)
      {
         var parsedContent = new Dictionary<ManagedObjectReference, Dictionary<string, object>>();
         foreach (var content in contents)
         {
            parsedContent.Add(content.obj, ParseObjectContent(content.propSet));
         }
         return parsedContent;
      }

      /// <summary>
      /// Null props give an empty map. A property name that occurs twice makes Add throw
      /// ArgumentException.
      /// </summary>
      public static Dictionary<string, object> ParseObjectContent(IEnumerable<DynamicProperty> props)
      {
         var parsedContent = new Dictionary<string, object>();
         if (props != null)
         {
            foreach (var p in props)
            {
               parsedContent.Add(p.name, p.val);
            }
         }
         return parsedContent;
      }

      /// <summary>
      /// Builds the whole map only to read one entry. A missing name and a name whose value is null
      /// both return null.
      /// </summary>
      public static Object RetrievePropertyForObject(string propertyName, IEnumerable<DynamicProperty> props)
      {
         var p = ParseObjectContent(props);
         if (p.ContainsKey(propertyName))
         {
            return p[propertyName];
         }
         return null;
      }

      /// <summary>
      /// Unlike the overload above, this one throws rather than returning null. It raises
      /// InvalidOperationException when mor is absent and KeyNotFoundException when the property is
      /// absent.
      /// </summary>
      public static Object RetrievePropertyForObject(ManagedObjectReference mor, string propertyName, IEnumerable<ObjectContent> contents)
      {
         var parsedContent = ParseObjectContent(mor, contents);
         return parsedContent[propertyName];
      }

      /// <summary>
      /// Parses every content, then scans the keys linearly with VITypeHelper.IsEqualMoRef. The
      /// match therefore follows that comparison, not dictionary key equality, and the first
      /// matching key wins.
      /// </summary>
      public static Dictionary<string, object> ParseObjectContent(ManagedObjectReference iMor, IEnumerable<ObjectContent> contents)
      {
         var parsedContent = ParseObjectContent(contents);
         foreach (var mor in parsedContent.Keys)
         {
            if (VITypeHelper.IsEqualMoRef(mor, iMor))
            {
               return parsedContent[mor];
            }
         }

         throw new InvalidOperationException(string.Format("No moref {0}:{1} in supplied content", iMor.type, iMor.Value));
      }

      /// <summary>
      /// Returns String.Empty when there is no value. A non-string first value throws
      /// InvalidCastException.
      /// </summary>
      public static string GetStringbyDynamicProperty(this DynamicProperty[] props)
      {
         Object o = null;
         if ((o = GetObjectByDynamicProperty(props)) != null)
         {
            return (String)o;
         }
         return String.Empty;
      }

      /// <summary>
      /// Keeps input order and duplicates.
      /// </summary>
      public static List<ManagedObjectReference> GetMORs(IEnumerable<ObjectContent> objectContent)
      {
         var result = new List<ManagedObjectReference>();
         foreach (var objContent in objectContent)
         {
            result.Add(objContent.obj);
         }
         return result;
      }
   }
}
